/*
 * Custom inspector for the Settings asset, made up of nested helpers that share the Settings
 * singleton as their state. The header shows the asset's icon enlarged beside its name. The
 * platform tree reads the current editor platform from Settings when it is built, and the scale
 * popup writes the platform GUI scale straight back to Settings. The help popup takes its host
 * window from the static CurrentEditorWindow, so that field has to hold a window before the popup
 * prepares.
 */
using System;
using System.Collections;
using UnityEditor;
using UnityEditor.IMGUI.Controls;
using UnityEditorInternal;
using UnityEngine;

using Object = UnityEngine.Object;

namespace FMODUnity
{
    [CustomEditor(typeof(Settings))]
    public partial class SettingsEditor : Editor
    {
        /// <summary>
        /// Each section has its own bit so several can be combined in one value, for example
        /// BankImport | Behavior is 5.
        /// </summary>
        [Flags]
        enum Section
        {
            BankImport = 1 << 0,
            Initialization = 1 << 1,
            Behavior = 1 << 2,
            UserInterface = 1 << 3,
            PlatformSpecific = 1 << 4,
        }

        protected override void OnHeaderGUI()
        {
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            GUILayout.EndVertical();
            // The icon size is saved and restored around the Box, so the 65-pixel size applies
            // only to this icon.
            var iconSize = EditorGUIUtility.GetIconSize();
            EditorGUIUtility.SetIconSize(new Vector2(65, 65));
            GUILayout.Box(EditorGUIUtility.ObjectContent(target, typeof(Settings)).image);
            EditorGUIUtility.SetIconSize(iconSize);
            GUILayout.BeginVertical();
            GUILayout.Space(9);
            GUILayout.Label(target.name, EditorStyles.largeLabel);
            GUILayout.FlexibleSpace();
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }

        SourceSelectionHelp sourceHelp = new SourceSelectionHelp();

        /// <summary>
        /// The window that shows the settings inspector.
        /// </summary>
        public static EditorWindow CurrentEditorWindow;

        /// <summary>
        /// Resources.Load returns null when no Settings asset of that name exists under a Resources
        /// folder, so this is true only when such an asset exists.
        /// </summary>
        public static bool HasCustomSettings()
        {
            return Resources.Load<Settings>(Settings.SettingsAssetName) != null;
        }

        #region PlatformPropertyLists

        private class ProjectPlatformSelector : PopupWindowContent
        {
            public override Vector2 GetWindowSize()
            {
                // The popup is half again as wide as the window it opens from, for example 600
                // pixels for a 400-pixel window, and keeps the base height.
                return new Vector2(1.5f * editorWindow.position.width,
                                   base.GetWindowSize().y);
            }

            public override void OnGUI(Rect rect)
            {
                var settings = Settings.Instance;

                GUILayout.Space(-30);

                float newPlatformScale = GUILayout.HorizontalSlider(settings.PlatformGUIScale, 0.5f, 1.0f);
                // Writing only on a real change keeps an untouched slider from assigning the
                // setting on every GUI pass.
                if (newPlatformScale != settings.PlatformGUIScale)
                {
                    settings.PlatformGUIScale = newPlatformScale;
                }
            }
        }

        private partial class PlatformsView : TreeView
        {
            public PlatformsView(TreeViewState state) : base(state)
            {
            }

            protected override TreeViewItem BuildRoot()
            {
                // TreeView hides a root at depth -1, so the only visible row is the id 1 item,
                // which carries the Platform object alongside its display name.
                var root = new TreeViewItem { id = 0, depth = -1, displayName = "Root" };
                Platform platform = Settings.Instance.CurrentEditorPlatform;
                root.AddChild(new PlatformItem { id = 1, depth = 0, displayName = PathUtil.GetDisplayName(platform), platform = platform });
                return root;
            }

            private class PlatformItem : TreeViewItem
            {
                public Platform platform;
            }
        }

        private partial class ReorderableList : UnityEditorInternal.ReorderableList
        {
            public ReorderableList(IList elements) : base(elements)
            {
            }
        }

        private partial class PlatformPropertyStringListView : UnityEditorInternal.ReorderableList
        {
            public PlatformPropertyStringListView(IList elements) : base(elements)
            {
            }

            public Platform platform;
        }

        private struct PlatformPropertyLabelData
        {
            public bool hasParent;
            public bool overridden;
            public Rect labelRect;
            public Rect remainderRect;
        }

        PlatformPropertyStringListView pluginPathsView;
        PlatformPropertyStringListView gameLibraryFolderPathsView;
        PlatformsView platformsView;
        #endregion PlatformPropertyLists

        private class ThreadListEditor : EditorWindow
        {
            private ThreadAffinityGroup group;
            private Platform platform;
            private Editor parent;

            public static void Show(Rect buttonRect, ThreadAffinityGroup group, Platform platform, Editor parent)
            {
                ThreadListEditor window = ScriptableObject.CreateInstance<ThreadListEditor>();
                window.group = group;
                window.platform = platform;
                window.parent = parent;
                // The width is 3.5 times the button's width. The height holds single lines for 2
                // rows, 4 per affinity group and 1 more; with 3 groups, for example, that is 15
                // lines.
                window.ShowAsDropDown(buttonRect, new Vector2(buttonRect.width * 3.5f, EditorGUIUtility.singleLineHeight * (2 + 4 * ThreadAffinityGroup.NumGroups + 1)));
            }
        }

        private class SourceSelectionHelp : HelpContent
        {
            private struct ListEntry
            {
                public GUIContent label;
                public GUIContent description;

                public ListEntry(string label, string description)
                {
                    this.label = new GUIContent(label);
                    this.description = new GUIContent(description);
                }
            }

            protected override void Prepare()
            {
                // CurrentEditorWindow is read at prepare time, so the popup attaches to whatever
                // window was stored there last.
                editorWindow = SettingsEditor.CurrentEditorWindow;
            }

            protected override Vector2 GetContentSize()
            {
                // The content area is a fixed 250 by 130, whatever text it shows.
                return new Vector2(250, 130);
            }

            protected override void DrawContent()
            {
            }

            public SourceSelectionHelp()
            {
            }
        }
    }
}
