using System.IO;
using UnityEngine;

namespace FMODUnity
{
    public class Settings : ScriptableObject
    {
        /// <summary>
        /// The name of the custom settings asset that Instance loads.
        /// </summary>
        public const string SettingsAssetName = "FMODStudioSettings";

        private static Settings defaultSettings;

        [SerializeField]
        private string sourceProjectPath;

        [SerializeField]
        private string sourceBankPath;

        public float PlatformGUIScale = 1.0f;

        /// <summary>
        /// The custom settings asset, or default settings made in memory when there is none.
        /// </summary>
        public static Settings Instance
        {
            get { return Resources.Load<Settings>(SettingsAssetName) ?? (defaultSettings ??= CreateInstance<Settings>()); }
        }

        public bool HasSourceProject { get { return !string.IsNullOrEmpty(sourceProjectPath); } }

        public string SourceProjectPath { get { return sourceProjectPath; } }

        public string SourceBankPath { get { return sourceBankPath; } }

        /// <summary>
        /// The game project's own folder, where the editor runs.
        /// </summary>
        public string ProjectPath { get { return Directory.GetCurrentDirectory(); } }

        public Platform CurrentEditorPlatform { get; } = new Platform { DisplayName = "Editor" };

        public void SetSourceProjectPath(string path)
        {
            sourceProjectPath = path;
        }

        public void SetSourceBankPath(string path)
        {
            sourceBankPath = path;
        }
    }
}
