/*
 * Saves typed objects to files and loads them back from a file path or a bundled text asset.
 */
using UnityEngine;

namespace WelbeVel.Common.Api
{
    public interface IModifiable
    {
        void Write<T>(string filePath, T objectToWrite, bool append = false) where T : new();

        T Read<T>(string filePath) where T : new();

        /// <summary>
        /// The type is chosen at runtime here and returned as object.
        /// </summary>
        object Read(string filePath, System.Type type);

        T Read<T>(TextAsset txt) where T : new();

        object Read(TextAsset txt, System.Type type);
    }
}
