/*
 * Inspector for StudioBankLoader that allows multi-object editing and draws one empty vertical
 * group inside the default inspector margins.
 */
using UnityEngine;
using UnityEditor;

namespace FMODUnity
{
    [CustomEditor(typeof(StudioBankLoader))]
    [CanEditMultipleObjects]
    public class StudioBankLoaderEditor : Editor
    {
        #region Editor Inspector
        public override void OnInspectorGUI()
        {
            using (new GUILayout.VerticalScope(EditorStyles.inspectorDefaultMargins))
            {
            }
        }
        #endregion
    }
}
