/*
 * Base of pooled popup images: holds the object's Image component for the derived image to draw
 * into. Awake takes it from the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.UI.Api
{
    public class ImageBase : MonoBehaviour
    {
        protected Image _image;

        protected virtual void Awake()
        {
            _image = GetComponent<Image>();
        }
    }
}
