/*
 * Draws a string field marked with ParamRefAttribute as a text box that turns red when its text
 * names no parameter asset. While the mouse is over the box, OnGUI passes the current event to
 * MouseDrag, which starts a new parameter drag when the previous one ends there.
 */
using System.Linq;
using FMOD.Studio;
using UnityEditor;
using UnityEngine;

namespace FMODUnity
{
    [CustomPropertyDrawer(typeof(ParamRefAttribute))]
    public class ParamRefDrawer : PropertyDrawer
    {
        public bool MouseDrag(Event e)
        {
            if (e.type == EventType.DragExited)
            {
                // PrepareStartDrag clears the drag data, so the payload is read first and set again
                // on the new drag.
                var paramRef = DragAndDrop.GetGenericData("FMOD Parameter");
                DragAndDrop.PrepareStartDrag();
                if (paramRef != null)
                {
                    DragAndDrop.SetGenericData("FMOD Parameter", paramRef);
                    DragAndDrop.StartDrag("Drag Parameter Reference");
                    e.Use();
                    return true;
                }
            }
            return false;
        }

        public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
        {
            var value = property.stringValue ?? "";

            // An empty value counts as valid; otherwise the text must equal some EditorParamRef
            // asset's Name, compared case-sensitively.
            bool valid = string.IsNullOrEmpty(value) ||
                         EditorAssetQuery<EditorParamRef>.All.Any(x => string.Compare(value, x.Name) == 0);

            var originalBackgroundColour = GUI.backgroundColor;
            GUI.backgroundColor = valid ? Color.white : Color.red;

            property.stringValue = EditorGUI.TextField(position, label, value);

            if (position.Contains(Event.current.mousePosition))
                MouseDrag(Event.current);

            // Restoring the colour keeps the red tint from carrying over to controls drawn after
            // this one.
            GUI.backgroundColor = originalBackgroundColour;
        }
    }
}
