/*
 * Coroutine loop that shows queued popups one at a time. On each frame with no popup open, it
 * takes the next one from PopupQueue and listens for its close. When the queue is empty and
 * nothing is open, the loop ends. Init must run before StartRunning, and StartRunning is needed
 * again for popups enqueued after the loop has stopped.
 */
using System.Collections;
using UnityEngine;

namespace WelbeVel.UI.Api
{
    public class PopupRunner : MonoBehaviour
    {
        private PopupQueue queue;
        private PopupPool<PopupBase> pool;
        private bool isEnabled;
        private bool isProcessing;

        private PopupBase current;

        public void Init(PopupQueue queue, PopupPool<PopupBase> pool)
        {
            this.queue = queue;
            this.pool = pool;
        }

        public void StartRunning()
        {
            // Repeat calls while running are ignored, so only one Run coroutine exists at a time.
            if (isEnabled)
            {
                return;
            }
            isEnabled = true;
            StartCoroutine(Run());
        }

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        IEnumerator Run()
        {
            while (isEnabled)
            {
                if (!isProcessing)
                {
                    if (queue.HasData())
                    {
                        isProcessing = true;
                        current = queue.Dequeue();
                        current.Subscribe(OnPopupClosed);
                    }
                    else
                    {
                        isEnabled = false;
                    }
                }

                // Waits one frame between checks, so the next popup opens on a frame after the
                // previous close.
                yield return 0;
            }

            StopCoroutine(Run());
        }

        /// <summary>
        /// Reached through the popup's callback from ButtonPressed, before the popup hides. The
        /// popup goes back into the pool given to Init, and a later frame dequeues the next data.
        /// </summary>
        void OnPopupClosed(PopupButtonType buttonType, PopupResultType resultType)
        {
            current.UnSubscribe(OnPopupClosed);
            pool.Enqueue(current);
            isProcessing = false;
        }
    }
}
