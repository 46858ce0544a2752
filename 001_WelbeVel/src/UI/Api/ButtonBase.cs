/*
 * Base of pooled popup buttons: a click that reaches the engine's pointer-click handler is passed
 * on to OnClick, which the derived button implements. Awake is where the derived button finds its
 * parts.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace WelbeVel.UI.Api
{
    public abstract class ButtonBase : MonoBehaviour, IPointerClickHandler
    {
        public void OnPointerClick(PointerEventData eventData)
        {
            OnClick();
        }

        protected abstract void OnClick();

        protected virtual void Awake()
        {
        }
    }
}
