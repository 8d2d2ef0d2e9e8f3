/*
 * Inspector for StudioListener with multi-object editing; it exposes a public attenuationObject
 * property field and draws nothing.
 */
using UnityEngine;
using UnityEditor;

namespace FMODUnity
{
    [CustomEditor(typeof(StudioListener))]
    [CanEditMultipleObjects]
    public class StudioListenerEditor : Editor
    {
        #region Serialized Variables
        public SerializedProperty attenuationObject;
        #endregion
        #region Editor Inspector
        public override void OnInspectorGUI()
        {
        }
        #endregion
    }
}
