/*
 * Lets the settings inspector choose where FMOD content comes from: a Studio project file, or a
 * folder of built banks picked through a native file or folder dialog. Each browse method opens
 * its dialog at the current setting and writes the choice into the shared Settings instance under
 * an undo record. It then calls Update on the inspector's SerializedObject so the inspector shows
 * the new value. Cancelling leaves everything untouched and returns false.
 */
using UnityEditor;
using UnityEngine;
using System.IO;
using System;

namespace FMODUnity
{
    public partial class SettingsEditor : Editor
    {
        internal enum SourceType : uint
        {
            FMODStudioProject,
            SinglePlatformBuild,
            MultiplePlatformBuild,
        }

        #region Source Path Selection

        public static bool BrowseForSourceProjectPath(SerializedObject serializedObject)
        {
            var settings = Settings.Instance;

            string sourceProjectPath;
            if (settings.HasSourceProject)
            {
                sourceProjectPath = settings.SourceProjectPath;
            }
            else
            {
                // With no project set yet, the dialog starts in the folder above ProjectPath and
                // suggests a *.fspro file there.
                sourceProjectPath = Path.Combine(PathUtil.Combine(settings.ProjectPath, ".."), "*.fspro");
            }
            sourceProjectPath = EditorUtility.OpenFilePanel("FMOD Studio Project", sourceProjectPath, "fspro");
            // OpenFilePanel returns an empty string when the user cancels.
            if (sourceProjectPath.Length != 0)
            {
                // The undo record is taken before the setter runs, so Undo restores the previous
                // path.
                Undo.RecordObject(settings, "Browse For FMOD Studio Project");
                settings.SetSourceProjectPath(sourceProjectPath);
                serializedObject.Update();
                return true;
            }
            return false;
        }

        public static bool BrowseForSourceBankPath(SerializedObject serializedObject, bool multiPlatform = false)
        {
            var settings = Settings.Instance;

            string sourceBankPath = Path.GetDirectoryName(settings.SourceBankPath);
            string titleText = "FMOD Bank Folder ";
            if (multiPlatform)
            {
                titleText += "(containing platform sub-folders)";
            }
            else
            {
                titleText += "(for " + PathUtil.GetDisplayName(settings.CurrentEditorPlatform) + ")";
            }
            sourceBankPath = EditorUtility.OpenFolderPanel(titleText, sourceBankPath, "");
            if (sourceBankPath.Length != 0)
            {
                Undo.RecordObject(settings, "Browse for FMOD Bank Folder");
                settings.SetSourceBankPath(sourceBankPath);
                serializedObject.Update();
                return true;
            }
            return false;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Turns a constant-style name into title case: underscores become spaces, all text is
        /// lowercased, then the first letter and each letter after whitespace is uppercased, so
        /// "BANK_LOAD_ERROR" becomes "Bank Load Error".
        /// </summary>
        static string CapitalizeConstantName(string name)
        {
            name = name.Replace("_", " ");
            return System.Text.RegularExpressions.Regex.Replace(name.ToLower(),
                                                                @"(^\w)|(\s\w)", m => m.Value.ToUpper());
        }

        #endregion Utilities
    }
}
