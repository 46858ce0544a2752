/*
 * Immutable label description: a type, a message and a color. PopupBase puts Title labels in the
 * title container and all other types in the description container.
 */
using System;
using UnityEngine;

namespace WelbeVel.UI.Api
{
    [Serializable]
    public class PopupLabelData
    {
        /// <summary>
        /// Preset button labels in black and in white. They are static readonly instances, so every
        /// default button built from them shares the same object, and the readonly fields keep that
        /// sharing harmless.
        /// </summary>
        public static readonly PopupLabelData DefaultButtonBlackYesLabel = new PopupLabelData(PopupLabelType.Button, "YES", Color.black);
        public static readonly PopupLabelData DefaultButtonBlackNoLabel = new PopupLabelData(PopupLabelType.Button, "NO", Color.black);
        public static readonly PopupLabelData DefaultButtonBlackCloseLabel = new PopupLabelData(PopupLabelType.Button, "X", Color.black);
        public static readonly PopupLabelData DefaultButtonBlackOkLabel = new PopupLabelData(PopupLabelType.Button, "OK", Color.black);

        public static readonly PopupLabelData DefaultButtonWhiteYesLabel = new PopupLabelData(PopupLabelType.Button, "YES", Color.white);
        public static readonly PopupLabelData DefaultButtonWhiteNoLabel = new PopupLabelData(PopupLabelType.Button, "NO", Color.white);
        public static readonly PopupLabelData DefaultButtonWhiteCloseLabel = new PopupLabelData(PopupLabelType.Button, "X", Color.white);
        public static readonly PopupLabelData DefaultButtonWhiteOkLabel = new PopupLabelData(PopupLabelType.Button, "OK", Color.white);

        public readonly PopupLabelType LabelType;
        public readonly string Message;
        public readonly Color Color;

        /// <summary>
        /// Parameterless form: Title type, empty message, black text. The two-argument constructor
        /// instead uses white text, so a label built without a color is white.
        /// </summary>
        public PopupLabelData()
            : this(PopupLabelType.Title, string.Empty, Color.black)
        {
        }

        public PopupLabelData(PopupLabelType labelType, string message)
            : this(labelType, message, Color.white)
        {
        }

        public PopupLabelData(PopupLabelType labelType, string message, Color color)
        {
            LabelType = labelType;
            Message = message;
            Color = color;
        }
    }
}
