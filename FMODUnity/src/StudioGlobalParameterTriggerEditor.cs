/*
 * Inspector for StudioGlobalParameterTrigger that draws a separator, then the default fields, then
 * parameter help boxes worked out from the trigger's own GameObject alone.
 */
using UnityEngine;
using UnityEditor;

namespace FMODUnity
{
    [CustomEditor(typeof(StudioGlobalParameterTrigger))]
    public class StudioGlobalParameterTriggerEditor : Editor
    {
        #region Editor Events
        public override void OnInspectorGUI()
        {
            StudioGlobalParameterTrigger parameterTrigger = target as StudioGlobalParameterTrigger;

            EditorGUILayout.Separator();

            base.OnInspectorGUI();

            EditorUtils.DrawParameterHelpBoxes(new GameObject[] {parameterTrigger.gameObject});
        }
        #endregion
    }
}
