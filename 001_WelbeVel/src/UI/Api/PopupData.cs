/*
 * Immutable bundle of what one popup shows: a name and arrays of button, image and label data, any
 * of which may be null or empty. It also holds a settable callback that PopupQueue passes to Show.
 */
using System;

namespace WelbeVel.UI.Api
{
    public class PopupData
    {
        public readonly PopupButtonData[] Buttons;
        public readonly PopupImageData[] Images;
        public readonly PopupLabelData[] Labels;

        public readonly string PopupName;

        public Action<PopupButtonType, PopupResultType> Callback;

        public PopupData(string popupName, PopupButtonData[] buttons, PopupImageData[] images, PopupLabelData[] labels)
        {
            PopupName = popupName;
            Buttons = buttons;
            Images = images;
            Labels = labels;
        }

        public void SetCallback(Action<PopupButtonType, PopupResultType> callback)
        {
            Callback = callback;
        }
    }
}
