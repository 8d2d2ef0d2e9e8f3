using System.Collections.Generic;
using UnityEngine;

namespace FMODUnity
{
    public static class EditorAssetQuery<T> where T : Object
    {
        /// <summary>
        /// Every loaded asset of type T.
        /// </summary>
        public static IEnumerable<T> All
        {
            get { return Resources.FindObjectsOfTypeAll<T>(); }
        }
    }
}
