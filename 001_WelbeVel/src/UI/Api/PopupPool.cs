/*
 * Simple object pool. The constructor pre-spawns capacity clones of the prefab, Dequeue hands out
 * a queued instance or spawns a new one when the queue is empty, and Enqueue takes instances back
 * without checking for duplicates or where they came from.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WelbeVel.UI.Api
{
    public class PopupPool<T> where T : MonoBehaviour
    {
        /// <summary>
        /// With the default capacity one instance is spawned up front; more are created on demand.
        /// </summary>
        public const int DefaultCapacity = 1;

        private T prefab;
        private Queue<T> queue;

        public PopupPool(T prefab)
            : this(prefab, DefaultCapacity)
        {
        }

        public PopupPool(T prefab, int capacity)
        {
            this.prefab = prefab;
            queue = new Queue<T>(capacity);
            for (int i = 0; i < capacity; i++)
            {
                var popup = Spawn();
                Enqueue(popup);
            }
        }

        public void Enqueue(T popup)
        {
            queue.Enqueue(popup);
        }

        /// <summary>
        /// Never fails on an empty queue. Example: a capacity-1 pool asked for three labels returns
        /// the pre-spawned one and then two new clones.
        /// </summary>
        public T Dequeue()
        {
            var isAble = queue.Count > 0;
            T popup = null;
            if (isAble)
            {
                popup = queue.Dequeue();
            }

            if (!isAble)
            {
                popup = Spawn();
            }

            return popup;
        }

        T Spawn()
        {
            return MonoBehaviour.Instantiate(prefab);
        }
    }
}
