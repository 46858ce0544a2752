/*
 * First-in, first-out queue of PopupData that turns each entry into a shown popup. Dequeue takes a
 * PopupBase from its pool, fills it with the next data using the shared part pools, and shows it
 * with that data's callback. All four pools are required and are shared by every popup it
 * prepares.
 */
using System;
using System.Collections.Generic;
using WelbeVel.UI.Impl;

namespace WelbeVel.UI.Api
{
    public class PopupQueue
    {
        private PopupPool<PopupBase> popupPool;
        private PopupPool<PopupButton> popupButtonPool;
        private PopupPool<PopupImage> popupImagePool;
        private PopupPool<PopupLabel> popupLabelPool;

        private Queue<PopupData> queue;

        public PopupQueue(PopupPool<PopupBase> popupPool, PopupPool<PopupButton> popupButtonPool,
            PopupPool<PopupImage> popupImagePool, PopupPool<PopupLabel> popupLabelPool)
        {
            if (popupPool == null)
            {
                throw new ArgumentNullException("popupPool");
            }

            if (popupButtonPool == null)
            {
                throw new ArgumentNullException("popupButtonPool");
            }

            if (popupImagePool == null)
            {
                throw new ArgumentNullException("popupImagePool");
            }

            if (popupLabelPool == null)
            {
                throw new ArgumentNullException("popupLabelPool");
            }

            this.popupPool = popupPool;
            this.popupButtonPool = popupButtonPool;
            this.popupImagePool = popupImagePool;
            this.popupLabelPool = popupLabelPool;

            queue = new Queue<PopupData>();
        }

        public void Enqueue(PopupBuilder popupBuilder)
        {
            if (popupBuilder == null)
            {
                throw new ArgumentNullException("popupBuilder");
            }

            Enqueue(popupBuilder.Build());
        }

        public void Enqueue(PopupData popupData)
        {
            if (popupData == null)
            {
                throw new ArgumentNullException("popupData");
            }

            // Data comes out in the order it was enqueued; duplicates are allowed and shown once
            // per entry.
            queue.Enqueue(popupData);
        }

        /// <summary>
        /// A popup is taken from the pool even when no data is waiting; it is then returned without
        /// Init or Show. PopupRunner calls HasData first to avoid that case.
        /// </summary>
        public PopupBase Dequeue()
        {
            var popup = popupPool.Dequeue();
            if (HasData())
            {
                var data = queue.Dequeue();
                popup.Init(data, popupButtonPool, popupImagePool, popupLabelPool);
                // Show replaces the popup's listeners with data.Callback, so extra listeners must
                // subscribe after this call.
                popup.Show(data.Callback);
            }
            return popup;
        }

        public bool HasData()
        {
            return queue.Count > 0;
        }
    }
}
