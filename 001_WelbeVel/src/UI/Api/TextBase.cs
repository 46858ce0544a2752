/*
 * Base of pooled popup labels: holds the object's Text component for the derived label to write
 * into. Awake takes it from the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.UI.Api
{
    public class TextBase : MonoBehaviour
    {
        protected Text _text;

        protected virtual void Awake()
        {
            _text = GetComponent<Text>();
        }
    }
}
