using UnityEditor;
using UnityEngine;

namespace FMODUnity
{
    public class StudioParameterTrigger : MonoBehaviour
    {
        /// <summary>
        /// When set, the inspector shows ErrorText in a help box of type ErrorType.
        /// </summary>
        public bool DisplayError;
        public string ErrorText;
        public MessageType ErrorType;
    }
}
