/*
 * Keeps an editor-side record of one Studio parameter as a Unity asset: its name, path, value
 * range and default, kind, global flag and labels. The nested ParameterID holds the same two
 * halves as the FMOD Studio API's PARAMETER_ID and converts to and from it implicitly, so a
 * serialized asset field can be passed where the API type is expected and back again.
 */
using System;
using FMOD;
using FMOD.Studio;
using UnityEngine;
using GUID = FMOD.GUID;

namespace FMODUnity
{
    public enum ParameterType
    {
        Continuous,
        Discrete,
        Labeled
    }

    public class EditorParamRef : ScriptableObject
    {
        [Serializable]
        public struct ParameterID
        {
            /// <summary>
            /// Both conversions copy these two halves field by field, and they are the whole
            /// identity of the parameter.
            /// </summary>
            public uint data1;
            public uint data2;

            public static implicit operator ParameterID(PARAMETER_ID source)
            {
                return new ParameterID { data1 = source.data1, data2 = source.data2 };
            }

            public static implicit operator PARAMETER_ID(ParameterID source)
            {
                return new PARAMETER_ID { data1 = source.data1, data2 = source.data2 };
            }

            /// <summary>
            /// Compares against the API struct directly, so no conversion is needed to test a
            /// match.
            /// </summary>
            public bool Equals(PARAMETER_ID other)
            {
                return data1 == other.data1 && data2 == other.data2;
            }
        };

        [SerializeField]
        public string Name;

        [SerializeField]
        public string StudioPath;

        [SerializeField]
        public float Min;

        [SerializeField]
        public float Max;

        [SerializeField]
        public float Default;

        [SerializeField]
        public ParameterID ID;

        [SerializeField]
        public ParameterType Type;

        [SerializeField]
        public bool IsGlobal;

        [SerializeField]
        public String[] Labels;

        public bool Exists = false;
    }
}
