/*
 * Tests the settings inspector header and the helpers that browse for the source project and the
 * bank folder. Each test gets a new Settings instance named with the settings asset name, and the
 * asserts read the same paths back either from it or through Settings.Instance. The browse helpers
 * take the dialog's answer from Console input, so an empty answer stands for a cancelled dialog.
 * Each dialog line recorded in Lines shows the dialog's title and its starting location.
 */
using System;
using System.IO;
using System.Linq;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace FMODUnity.Tests
{
    public class SettingsTests : EditorTest
    {
        readonly Settings settings;

        public SettingsTests()
        {
            settings = ScriptableObject.CreateInstance<Settings>();
            settings.name = Settings.SettingsAssetName;
        }

        bool BrowseProject(string answer)
        {
            // Swaps standard input for the answer, which the file dialog opened by the helper then
            // reads; an empty string means cancel.
            Console.SetIn(new StringReader(answer));
            return SettingsEditor.BrowseForSourceProjectPath(new SerializedObject(settings));
        }

        bool BrowseBanks(string answer, bool multiPlatform = false)
        {
            Console.SetIn(new StringReader(answer));
            return SettingsEditor.BrowseForSourceBankPath(new SerializedObject(settings), multiPlatform);
        }

        [Fact]
        public void HeaderDrawsTheIconAt65AndTheNameInALargeLabel()
        {
            // The icon size is set to 16 first so the last assert proves the header restores it
            // after drawing the icon at 65 x 65.
            EditorGUIUtility.SetIconSize(new Vector2(16, 16));
            EditorHost.Inspect(settings);
            Assert.Equal(new[] { "box: Settings icon, 65 x 65", "label (largeLabel): FMODStudioSettings" }, Lines.Skip(1).Take(2));
            Assert.Equal(new Vector2(16, 16), EditorGUIUtility.GetIconSize());
        }

        [Fact]
        public void BrowseForSourceProjectPathSetsTheAnsweredProject()
        {
            Assert.True(BrowseProject("/studio/Game.fspro"));
            Assert.Equal("/studio/Game.fspro", Settings.Instance.SourceProjectPath);
            Assert.True(Settings.Instance.HasSourceProject);
            // The first dialog starts one folder above the working directory with an .fspro
            // filter. The second starts at the project chosen before it.
            Assert.True(BrowseProject("/studio/Other.fspro"));
            Assert.Equal(new[] { "dialog: FMOD Studio Project, at " + Directory.GetCurrentDirectory() + "/../*.fspro",
                "dialog: FMOD Studio Project, at /studio/Game.fspro" }, Lines);
        }

        [Fact]
        public void BrowseForSourceBankPathAsksForThePlatformsFolderFromTheParentOfTheCurrentOne()
        {
            // With the bank path at /studio/Build/Desktop, both dialogs open at its parent
            // /studio/Build. The multi-platform flag changes only the dialog's title.
            settings.SetSourceBankPath("/studio/Build/Desktop");
            Assert.True(BrowseBanks("/studio/Build/Mobile"));
            Assert.Equal("/studio/Build/Mobile", Settings.Instance.SourceBankPath);
            Assert.True(BrowseBanks("/studio/Build", true));
            Assert.Equal(new[] { "dialog: FMOD Bank Folder (for Editor), at /studio/Build",
                "dialog: FMOD Bank Folder (containing platform sub-folders), at /studio/Build" }, Lines);
        }

        [Fact]
        public void BrowseCancelChangesNothingAndUndoBringsBackTheEarlierPaths()
        {
            settings.SetSourceProjectPath("/studio/Game.fspro");
            settings.SetSourceBankPath("/studio/Build/Desktop");
            // Cancelled browses return false and leave both paths as they were.
            Assert.False(BrowseProject(""));
            Assert.False(BrowseBanks(""));
            Assert.Equal(("/studio/Game.fspro", "/studio/Build/Desktop"), (settings.SourceProjectPath, settings.SourceBankPath));

            Assert.True(BrowseProject("/studio/Other.fspro"));
            // Each accepted browse is recorded as one undo step, so a single PerformUndo brings
            // back the earlier path.
            Undo.PerformUndo();
            Assert.Equal("/studio/Game.fspro", settings.SourceProjectPath);
            Assert.True(BrowseBanks("/studio/Build/Mobile"));
            Undo.PerformUndo();
            Assert.Equal("/studio/Build/Desktop", settings.SourceBankPath);
        }
    }
}
