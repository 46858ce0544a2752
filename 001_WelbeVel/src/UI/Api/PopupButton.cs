/*
 * Pooled UI button that displays a PopupButtonData. Awake finds its label and images once, Init
 * swaps in new data and redraws them, and a click forwards to the data's OnClick, which leads
 * PopupBase to report and close the popup.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace WelbeVel.UI.Api
{
    public class PopupButton : ButtonBase
    {
        private PopupImage buttonImage;
        private PopupImage buttonIcon;
        private PopupLabel buttonText;
        /// <summary>
        /// Starts with the default OK data, so a click before Init still has data to forward.
        /// </summary>
        private PopupButtonData data = new PopupButtonData();

        public void Init(PopupButtonData data)
        {
            this.data = data;
            UpdateButton();
        }

        protected override void OnClick()
        {
            if (data == null)
            {
                return;
            }

            data.OnClick();
        }

        /// <summary>
        /// The PopupImage on this GameObject becomes the button image, and one on a direct child
        /// becomes the icon. With several such children the last one found wins, and deeper images
        /// are ignored. The label is the first PopupLabel found, this object included.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            DontDestroyOnLoad(gameObject);
            buttonText = GetComponentInChildren<PopupLabel>();
            var images = GetComponentsInChildren<PopupImage>();
            if (images != null && images.Length > 0)
            {
                for (int i = 0; i < images.Length; i++)
                {
                    var image = images[i];

                    if (image != null)
                    {
                        if (image.transform.Equals(transform))
                        {
                            buttonImage = image;
                        }

                        if (image.transform.parent != null && image.transform.parent.Equals(transform))
                        {
                            buttonIcon = image;
                        }
                    }
                }
            }
        }

        void UpdateButton()
        {
            if (buttonText != null)
            {
                buttonText.Init(data.ButtonText);
            }

            if (buttonImage != null)
            {
                buttonImage.Init(data.ButtonImage);
            }

            if (buttonIcon != null)
            {
                buttonIcon.Init(data.ButtonIcon);
            }

            // Resets scale after PopupBase reparents the button. SetParent keeps world scale by
            // default, which would leave a local scale that depends on the container.
            gameObject.GetComponent<RectTransform>().localScale = Vector3.one;
        }
    }
}
