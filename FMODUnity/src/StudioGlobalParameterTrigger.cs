using UnityEngine;

namespace FMODUnity
{
    public class StudioGlobalParameterTrigger : MonoBehaviour
    {
        /// <summary>
        /// The name of the global parameter this trigger sets.
        /// </summary>
        [ParamRef]
        public string Parameter;
    }
}
