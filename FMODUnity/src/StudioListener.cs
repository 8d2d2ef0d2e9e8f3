/*
 * An empty MonoBehaviour component that declares no fields or methods.
 */
using UnityEngine;

namespace FMODUnity
{
    public class StudioListener : MonoBehaviour
    {
    }
}
