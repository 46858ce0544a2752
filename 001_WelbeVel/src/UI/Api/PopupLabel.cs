/*
 * Pooled text element that writes a PopupLabelData's message and color into the base class's text
 * component and resets its local scale after reparenting.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.UI.Api
{
    public class PopupLabel : TextBase
    {
        /// <summary>
        /// Holds an empty black Title until Init supplies real data.
        /// </summary>
        private PopupLabelData data = new PopupLabelData();
        

        public void Init(PopupLabelData data)
        {
            this.data = data;
            UpdateText();
        }

        protected override void Awake()
        {
            base.Awake();
            DontDestroyOnLoad(gameObject);
        }

        void UpdateText()
        {
            _text.text = data.Message;
            _text.color = data.Color;

			gameObject.GetComponent<RectTransform>().localScale = Vector3.one;
        }
    }
}
