/*
 * Immutable image description: where the image goes (ImageType), an optional sprite and a tint.
 * The defaults are Body type, no sprite and white; the two-argument form also uses white.
 */
using System;
using UnityEngine;

namespace WelbeVel.UI.Api
{
    [Serializable]
    public class PopupImageData
    {
        public readonly PopupImageType ImageType;
        public readonly Sprite Sprite;
        public readonly Color Color;

        public PopupImageData()
            : this(PopupImageType.Body, null, Color.white)
        {
        }

        public PopupImageData(PopupImageType imageType, Sprite sprite)
            : this(imageType, sprite, Color.white)
        {
        }

        public PopupImageData(PopupImageType imageType, Sprite sprite, Color color)
        {
            ImageType = imageType;
            Sprite = sprite;
            Color = color;
        }
    }
}
