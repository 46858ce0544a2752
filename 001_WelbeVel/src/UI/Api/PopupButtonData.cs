/*
 * Describes one popup button: its name, type, result, image, icon and label data, an optional
 * plain callback, and an event that PopupBase hooks. OnClick runs ButtonCallback and then raises
 * OnButtonPressed with the stored type and result, which is how a press reaches the popup. Every
 * constructor funnels into the seven-argument one. Forms without a name use the button type's
 * ToString, and static factories build the stock YES, NO, X and OK buttons.
 */
using System;

namespace WelbeVel.UI.Api
{
    [Serializable]
    public class PopupButtonData
    {
        public readonly string ButtonName;
        public readonly PopupButtonType ButtonType;
        public readonly PopupResultType ResultType;
        public readonly PopupImageData ButtonImage;
        public readonly PopupImageData ButtonIcon;
        public readonly PopupLabelData ButtonText;

        /// <summary>
        /// Public and assignable, unlike the readonly fields, so it can be replaced after
        /// construction.
        /// </summary>
        public Action ButtonCallback;

        /// <summary>
        /// PopupBase.Init subscribes to this event and its cleanup unsubscribes. The copy
        /// constructor does not copy it.
        /// </summary>
        public event Action<PopupButtonType, PopupResultType> OnButtonPressed;

        /// <summary>
        /// Example: new PopupButtonData() goes through DefaultOkButton(null) and the copy
        /// constructor. It yields name OK, type Oke, result Succes and no callback.
        /// </summary>
        public PopupButtonData()
            : this(DefaultOkButton(null))
        {
        }

        public PopupButtonData(Action callback)
            : this(DefaultOkButton(callback))
        {
        }

        public PopupButtonData(string name, PopupButtonType buttonType, PopupResultType resultType,
            PopupImageData buttonImage, PopupLabelData buttonText, PopupImageData buttonIcon)
            : this(name, buttonType, resultType, null, buttonImage, buttonText, buttonIcon)
        {
        }

        /// <summary>
        /// Example: passing PopupButtonType.Yes makes the name "Yes", the enum member's ToString.
        /// </summary>
        public PopupButtonData(PopupButtonType buttonType, PopupResultType resultType,
            PopupImageData buttonImage, PopupLabelData buttonText, PopupImageData buttonIcon)
            : this(buttonType.ToString(), buttonType, resultType, null, buttonImage, buttonText, buttonIcon)
        {
        }

        public PopupButtonData(string name, PopupButtonType buttonType, PopupResultType resultType,
            PopupImageData buttonImage, PopupLabelData buttonText)
            : this(name, buttonType, resultType, null, buttonImage, buttonText, null)
        {
        }

        public PopupButtonData(PopupButtonType buttonType, PopupResultType resultType,
            PopupImageData buttonImage, PopupLabelData buttonText)
            : this(buttonType.ToString(), buttonType, resultType, null, buttonImage, buttonText, null)
        {
        }

        public PopupButtonData(string name, PopupButtonType buttonType, PopupResultType resultType,
            Action callback, PopupImageData buttonImage, PopupLabelData buttonText)
            : this(name, buttonType, resultType, callback, buttonImage, buttonText, null)
        {
        }

        public PopupButtonData(PopupButtonType buttonType, PopupResultType resultType,
            Action callback, PopupImageData buttonImage, PopupLabelData buttonText)
            : this(buttonType.ToString(), buttonType, resultType, callback, buttonImage, buttonText, null)
        {
        }

        public PopupButtonData(string name, PopupButtonType buttonType, PopupResultType resultType,
            Action callback, PopupImageData buttonImage, PopupLabelData buttonText, PopupImageData buttonIcon)
        {
            ButtonName = name;
            ButtonType = buttonType;
            ResultType = resultType;
            ButtonCallback = callback;
            ButtonImage = buttonImage;
            ButtonIcon = buttonIcon;
            ButtonText = buttonText;
        }

        /// <summary>
        /// A null source leaves every field at its default: null references and zero enum values.
        /// </summary>
        public PopupButtonData(PopupButtonData data)
        {
            if (data == null)
            {
                return;
            }

            ButtonName = data.ButtonName;
            ButtonType = data.ButtonType;
            ResultType = data.ResultType;
            ButtonCallback = data.ButtonCallback;
            ButtonImage = data.ButtonImage;
            ButtonIcon = data.ButtonIcon;
            ButtonText = data.ButtonText;
        }

        /// <summary>
        /// ButtonCallback runs first. If it throws, OnButtonPressed is not raised and the popup is
        /// not told of the press.
        /// </summary>
        public void OnClick()
        {
            if (ButtonCallback != null)
            {
                ButtonCallback();
            }

            if (OnButtonPressed != null)
            {
                UnityEngine.Debug.Log("Hello?");

                OnButtonPressed(ButtonType, ResultType);
            }
        }

        /// <summary>
        /// Yes and No get a button image with no sprite, tinted green and red. Close and OK use
        /// default image data: Body type, white, no sprite. Each call creates new image data, but
        /// the label is a shared static instance.
        /// </summary>
        public static PopupButtonData DefaultYesButton(Action callback)
        {
            return new PopupButtonData("YES", PopupButtonType.Yes, PopupResultType.Succes, callback,
                new PopupImageData(PopupImageType.Button, null, UnityEngine.Color.green), PopupLabelData.DefaultButtonBlackYesLabel, new PopupImageData());
        }

        public static PopupButtonData DefaultNoButton(Action callback)
        {
            return new PopupButtonData("NO", PopupButtonType.No, PopupResultType.Unsucces, callback,
                new PopupImageData(PopupImageType.Button, null, UnityEngine.Color.red), PopupLabelData.DefaultButtonBlackNoLabel, new PopupImageData());
        }

        public static PopupButtonData DefaultCloseButton(Action callback)
        {
            return new PopupButtonData("X", PopupButtonType.Close, PopupResultType.Unsucces, callback,
                new PopupImageData(), PopupLabelData.DefaultButtonBlackCloseLabel, new PopupImageData());
        }

        public static PopupButtonData DefaultOkButton(Action callback)
        {
            return new PopupButtonData("OK", PopupButtonType.Oke, PopupResultType.Succes, callback,
                new PopupImageData(), PopupLabelData.DefaultButtonBlackOkLabel, new PopupImageData());
        }
    }
}
