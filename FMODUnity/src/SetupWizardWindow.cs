/*
 * Opens the FMOD setup wizard from a menu item, and also on each editor load when no custom
 * settings asset can be loaded from Resources. The window rebuilds its list of update tasks in
 * OnEnable, and each task runs its completion check once when created. SetUpdateTaskComplete finds
 * or opens the window and then marks a task done by its type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using Debug = UnityEngine.Debug;

using UnityEngine;
using UnityEditor;
using UnityEditor.Callbacks;
using UnityEditorInternal;

using Object = UnityEngine.Object;

namespace FMODUnity
{
    public partial class SetupWizardWindow : EditorWindow
    {
        /// <summary>
        /// Max comes after End, so its value, 8, equals the number of pages.
        /// </summary>
        enum PAGES
        {
            Welcome,
            Updating,
            Linking,
            Listener,
            UnityAudio,
            UnitySources,
            SourceControl,
            End,
            Max
        };

        public enum UpdateTaskType
        {
            ReorganizePluginFiles,
            UpdateEventReferences
        };

        class UpdateTask
        {
            public UpdateTaskType Type;
            public string Name;
            public string Description;
            public bool IsComplete;
            public Action Execute;
            public Func<bool> CheckComplete;

            public static UpdateTask Create(UpdateTaskType type, string name, string description, Action execute, Func<bool> checkComplete)
            {
                UpdateTask task = new UpdateTask();
                task.Type = type;
                task.Name = name;
                task.Description = description;
                task.Execute = execute;
                task.CheckComplete = checkComplete;
                // CheckComplete is called here once, so a non-null check must be passed in; later
                // changes to completion go through SetTaskComplete.
                task.IsComplete = task.CheckComplete();
                return task;
            }
        }

        List<UpdateTask> updateTasks;

        void OnEnable()
        {
            // Both tasks have no execute action and a check that returns false, so each starts
            // incomplete. Rebuilding the list on each enable drops any completion set earlier.
            updateTasks = new List<UpdateTask>
            {
                UpdateTask.Create(UpdateTaskType.ReorganizePluginFiles, "Reorganize Plugin Files",
                    "Move the plugin files to their current folders.", null, () => false),
                UpdateTask.Create(UpdateTaskType.UpdateEventReferences, "Update Event References",
                    "Update the event references in scenes and assets.", null, () => false),
            };
        }

        [MenuItem("FMOD/Setup Wizard")]
        public static void ShowAssistant()
        {
            GetWindow(typeof(SetupWizardWindow), true, "FMOD Setup Wizard");
        }
        /// <summary>
        /// Runs each time scripts load in the editor.
        /// </summary>
        [InitializeOnLoadMethod]
        public static void Startup()
        {
            if (!SettingsEditor.HasCustomSettings())
            {
                Debug.Log("FMOD: Custom settings file not found.");
                ShowAssistant();
            }
        }

        public static void SetUpdateTaskComplete(UpdateTaskType type)
        {
            // The false argument asks for a normal window rather than a utility one; an open one
            // is reused.
            var window = SetupWizardWindow.GetWindow(typeof(SetupWizardWindow), false, "FMOD Setup Wizard") as SetupWizardWindow;
            window.SetTaskComplete(type);
        }

        void SetTaskComplete(UpdateTaskType type)
        {
            // Find returns the first task of that type, so only that one is marked.
            updateTasks.Find(x => x.Type == type).IsComplete = true;
        }
    }
}
