/*
 * Pooled image that applies a PopupImageData to its Image component and resets its local scale
 * after reparenting.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace WelbeVel.UI.Api
{
    public class PopupImage : ImageBase
    {
        private PopupImageData data = new PopupImageData();

        public void Init(PopupImageData data)
        {
            this.data = data;
            UpdateImage();
        }

        protected override void Awake()
        {
            base.Awake();
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// The Image component is fetched lazily on first use. A null sprite leaves the previous
        /// sprite in place, so a reused image keeps its last sprite, while its color is always
        /// overwritten.
        /// </summary>
        void UpdateImage()
        {
            if (_image == null)
            {
                _image = GetComponent<Image>();
            }

            if (data.Sprite != null)
            {
                _image.sprite = data.Sprite;
            }
            _image.color = data.Color;

            gameObject.GetComponent<RectTransform>().localScale = Vector3.one;
        }
    }
}
