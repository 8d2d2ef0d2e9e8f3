/*
 * Registers an empty inspector for FmodResonanceAudioRoom that allows editing several selected
 * objects together, so Unity's default inspector drawing applies.
 */
using UnityEditor;

namespace FMODUnityResonance
{
    [CustomEditor(typeof(FmodResonanceAudioRoom))]
    [CanEditMultipleObjects]
    public class FmodResonanceAudioRoomEditor : Editor
    {
    }
}
