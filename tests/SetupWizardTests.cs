/*
 * Checks when the FMOD Setup Wizard window opens and how its update tasks are marked complete.
 * Opening is observed through the log and window lines recorded in Lines. Task state is read by
 * reflection from the window's private updateTasks field, whose items expose Type and IsComplete
 * fields.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace FMODUnity.Tests
{
    public class SetupWizardTests : EditorTest
    {
        [Fact]
        public void LoadingTheCodeOpensTheWizardOnlyWithoutCustomSettings()
        {
            EditorHost.Load(typeof(SetupWizardWindow).Assembly);
            Assert.Equal(new[] { "FMOD: Custom settings file not found.", "window: FMOD Setup Wizard (utility)" }, Lines);

            // Resets the host and creates a settings object with the asset name. The second load
            // then finds custom settings, so it logs nothing and opens no window.
            EditorHost.Reset();
            ScriptableObject.CreateInstance<Settings>().name = Settings.SettingsAssetName;
            screen.GetStringBuilder().Clear();
            EditorHost.Load(typeof(SetupWizardWindow).Assembly);
            Assert.Empty(Lines);
        }

        [Fact]
        public void MenuItemOpensTheWizardOnceAndThenReusesIt()
        {
            EditorHost.RunMenu("FMOD/Setup Wizard");
            // The second menu run records only its menu line and opens no second window, which the
            // single instance found below confirms.
            EditorHost.RunMenu("FMOD/Setup Wizard");
            Assert.Equal(new[] { "menu: FMOD/Setup Wizard", "window: FMOD Setup Wizard (utility)", "menu: FMOD/Setup Wizard" }, Lines);
            Assert.Single(Resources.FindObjectsOfTypeAll<SetupWizardWindow>());
        }

        [Fact]
        public void SetUpdateTaskCompleteCompletesOnlyThatTaskOfTheOpenWizard()
        {
            EditorHost.RunMenu("FMOD/Setup Wizard");
            SetupWizardWindow.SetUpdateTaskComplete(SetupWizardWindow.UpdateTaskType.UpdateEventReferences);
            var window = Resources.FindObjectsOfTypeAll<SetupWizardWindow>().Single();
            // Reflection reaches the private task list, and each item is mapped from its Type to
            // its IsComplete value.
            var tasks = (IEnumerable)typeof(SetupWizardWindow).GetField("updateTasks", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            var complete = tasks.Cast<object>().ToDictionary(x => x.GetType().GetField("Type").GetValue(x), x => x.GetType().GetField("IsComplete").GetValue(x));
            Assert.Equal(true, complete[SetupWizardWindow.UpdateTaskType.UpdateEventReferences]);
            Assert.Equal(false, complete[SetupWizardWindow.UpdateTaskType.ReorganizePluginFiles]);
        }
    }
}
