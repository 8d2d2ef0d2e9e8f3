/*
 * Inspector and scene-view hooks for StudioEventEmitter with multi-object editing; the inspector
 * draws only a blank space.
 */
using System.Collections.Generic;
using FMOD.Studio;
using UnityEditor;
using UnityEditorInternal;
using UnityEngine;

namespace FMODUnity
{
    [CustomEditor(typeof(StudioEventEmitter))]
    [CanEditMultipleObjects]
    public class StudioEventEmitterEditor : Editor
    {
        private class ParameterValueView
        {
            /// <summary>
            /// Pairs one parameter asset with a list of serialized value properties.
            /// </summary>
            private class PropertyRecord
            {
                /// <summary>
                /// The name is read through paramRef, so paramRef must be assigned before name is
                /// used.
                /// </summary>
                public string name { get { return paramRef.Name; } }

                public EditorParamRef paramRef;
                public List<SerializedProperty> valueProperties;
            }

        }

        #region Scene View

        public void OnSceneGUI()
        {
        }

        #endregion Scene View

        #region Inspector
        public override void OnInspectorGUI()
        {
            EditorGUILayout.Space();
        }
        #endregion
    }
}
