// Stand-in for the audio engine's C# API (namespaces FMOD and FMOD.Studio): only the types that the
// project names.
namespace FMOD
{
    public struct GUID
    {
    }
}

namespace FMOD.Studio
{
    public struct PARAMETER_ID
    {
        public uint data1;
        public uint data2;
    }
}
