/*
 * Inspector for StudioParameterTrigger. When DisplayError is set, it first shows the trigger's
 * error text in a help box of the trigger's own message type. It then draws a separator, the
 * default fields, and parameter help boxes for the trigger's GameObject.
 */
using FMOD.Studio;
using UnityEditor;
using UnityEditorInternal;
using UnityEngine;

namespace FMODUnity
{
    [CustomEditor(typeof(StudioParameterTrigger))]
    public class StudioParameterTriggerEditor : Editor
    {
        #region Editor Events
        public override void OnInspectorGUI()
        {
            StudioParameterTrigger parameterTrigger = (StudioParameterTrigger)target;

            if (parameterTrigger.DisplayError)
                EditorGUILayout.HelpBox(parameterTrigger.ErrorText, parameterTrigger.ErrorType);

            EditorGUILayout.Separator();

            base.OnInspectorGUI();

            EditorUtils.DrawParameterHelpBoxes(new GameObject[] {parameterTrigger.gameObject});
        }
        #endregion
    }
}
