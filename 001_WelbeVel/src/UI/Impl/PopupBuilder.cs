/*
 * Collects what one popup shows, its name, labels, images, buttons and callback, and turns it into
 * a PopupData with Build. Entries keep the order they were added in, and each call returns the
 * builder so that calls can be chained.
 */
using System;
using System.Collections.Generic;
using WelbeVel.UI.Api;

namespace WelbeVel.UI.Impl
{
    public class PopupBuilder
    {
        private readonly string popupName;
        private readonly List<PopupButtonData> buttons = new List<PopupButtonData>();
        private readonly List<PopupImageData> images = new List<PopupImageData>();
        private readonly List<PopupLabelData> labels = new List<PopupLabelData>();
        private Action<PopupButtonType, PopupResultType> callback;

        public PopupBuilder(string popupName)
        {
            this.popupName = popupName;
        }

        public PopupBuilder AddLabel(PopupLabelData label)
        {
            labels.Add(label);
            return this;
        }

        public PopupBuilder AddImage(PopupImageData image)
        {
            images.Add(image);
            return this;
        }

        public PopupBuilder AddButton(PopupButtonData button)
        {
            buttons.Add(button);
            return this;
        }

        public PopupBuilder SetCallback(Action<PopupButtonType, PopupResultType> callback)
        {
            this.callback = callback;
            return this;
        }

        /// <summary>
        /// Each call returns a new PopupData holding what was added so far.
        /// </summary>
        public PopupData Build()
        {
            var data = new PopupData(popupName, buttons.ToArray(), images.ToArray(), labels.ToArray());
            data.SetCallback(callback);
            return data;
        }
    }
}
