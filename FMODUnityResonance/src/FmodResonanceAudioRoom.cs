using UnityEngine;

namespace FMODUnityResonance
{
    /// <summary>
    /// The room component that FmodResonanceAudioRoomEditor inspects.
    /// </summary>
    public class FmodResonanceAudioRoom : MonoBehaviour
    {
    }
}
