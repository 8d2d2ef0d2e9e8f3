using UnityEditor;
using UnityEngine;

namespace FMODUnity
{
    /// <summary>
    /// A help popup: Prepare sets the window that hosts it, then its content is sized and drawn.
    /// </summary>
    public abstract class HelpContent
    {
        protected EditorWindow editorWindow;

        protected abstract void Prepare();

        protected abstract Vector2 GetContentSize();

        protected abstract void DrawContent();
    }
}
