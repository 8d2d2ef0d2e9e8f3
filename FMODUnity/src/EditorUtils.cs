using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;

namespace FMODUnity
{
    public static class EditorUtils
    {
        /// <summary>
        /// Warns about each [ParamRef] field of the objects' components that names a parameter no
        /// EditorParamRef has; an empty name is valid, as in ParamRefDrawer.
        /// </summary>
        public static void DrawParameterHelpBoxes(GameObject[] gameObjects)
        {
            foreach (Component component in gameObjects.SelectMany(x => x.GetComponents<Component>()))
            {
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var value = field.GetValue(component) as string;
                    if (field.IsDefined(typeof(ParamRefAttribute)) && !string.IsNullOrEmpty(value) &&
                        !EditorAssetQuery<EditorParamRef>.All.Any(x => string.Compare(value, x.Name) == 0))
                    {
                        EditorGUILayout.HelpBox("Parameter " + value + " not found.", MessageType.Warning);
                    }
                }
            }
        }
    }
}
