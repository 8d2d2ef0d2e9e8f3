using UnityEngine;

namespace FMODUnity
{
    /// <summary>
    /// Marks a string field that holds a parameter's name; ParamRefDrawer draws it.
    /// </summary>
    public class ParamRefAttribute : PropertyAttribute
    {
    }
}
