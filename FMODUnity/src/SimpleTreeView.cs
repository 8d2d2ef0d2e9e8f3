/*
 * Lists each scene that SceneManager reports as a tree row, under which sit its root objects that
 * carry a listener or emitter component, each with one child row for the listener and one per
 * emitter. BuildRoot rebuilds all rows from the scenes each time it runs. Selecting a scene row
 * makes that scene active, and selecting an object row selects the object in the editor. The
 * toolbar's Refresh button calls Reload, which runs BuildRoot again.
 */
using System;
using System.Collections.Generic;
using UnityEditor;
using UnityEditor.IMGUI.Controls;
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;

namespace FMODUnity
{
    public class SimpleTreeView : TreeView
    {
        public SimpleTreeView(TreeViewState state) : base(state)
        {
        }

        private class SceneItem : TreeViewItem
        {
            public Scene m_scene;
        }

        private class ParentItem : TreeViewItem
        {
            public GameObject gameObject;
        }

        protected override bool CanMultiSelect(TreeViewItem item)
        {
            // Only object rows can be part of a multiple selection.
            return item is ParentItem;
        }

        protected override bool CanChangeExpandedState(TreeViewItem item)
        {
            return true;
        }

        protected override void SelectionChanged(IList<int> selectedIds)
        {
            // Only visible rows are walked, so a selected id under a collapsed row is not acted
            // on. If several scene rows are selected, each is made active in row order and the
            // last one stays active.
            foreach (TreeViewItem item in GetRows())
            {
                SceneItem sceneItem = item as SceneItem;
                if (sceneItem != null)
                {
                    if (selectedIds.Contains(item.id))
                    {
                        SceneManager.SetActiveScene(sceneItem.m_scene);
                    }
                }
                ParentItem parentItem = item as ParentItem;
                if (parentItem != null && selectedIds.Contains(item.id))
                {
                    Selection.SetActiveObjectWithContext(parentItem.gameObject, parentItem.gameObject);
                }
            }
        }

        protected override TreeViewItem BuildRoot()
        {
            var root = new TreeViewItem { id = 0, depth = -1, displayName = "Root" };
            // Id 0 is the root and scene rows take ids counting from 1. Object ids start after the
            // last scene's id, so scene rows and object rows never share an id.
            int id = SceneManager.sceneCount + 1;
            int sceneItemId = 1;
            for (int i = 0; i < SceneManager.sceneCount; i++)
            {
                Scene scene = SceneManager.GetSceneAt(i);
                GameObject[] gameObjects = scene.GetRootGameObjects();
                SceneItem sceneItem;
                if (gameObjects.Length > 0)
                {
                    sceneItem = new SceneItem
                    {
                        id = sceneItemId,
                        displayName = scene.name + " (" + gameObjects.Length + ")",
                        m_scene = scene
                    };
                    root.AddChild(sceneItem);
                    // Each scene is made active in turn while the tree is built, so the last scene
                    // in the list is left active afterwards.
                    SceneManager.SetActiveScene(scene);
                    foreach (GameObject go in gameObjects)
                    {
                        // Only root objects are checked, so objects lower in the hierarchy that
                        // carry these components get no row.
                        if (go.GetComponent<StudioListener>() != null || go.GetComponent<StudioEventEmitter>() != null)
                        {
                            var showGO = new ParentItem { id = id++, displayName = go.name, depth = 0 };
                            var emitters = go.GetComponents<StudioEventEmitter>();
                            var listener = go.GetComponent<StudioListener>();

                            if(listener != null)
                                showGO.AddChild(new TreeViewItem{ id = id++, displayName = "Listener", depth = 0 });

                            foreach (StudioEventEmitter emitter in emitters)
                            {
                                // Emitters are numbered from 1 only when an object has more than
                                // one, as in "Emitter 1" and "Emitter 2"; a lone emitter is just
                                // "Emitter". IndexOf gives each emitter's position in the array.
                                showGO.AddChild(new TreeViewItem{ id = id++, displayName = "Emitter" + (emitters.Length > 1 ? " " + (Array.IndexOf(emitters, emitter) + 1) : ""), depth = 0 });
                                
                            }
                            sceneItem.AddChild(showGO);
                            showGO.gameObject = go;
                        }
                    }
                    // The id is already sceneItemId, so this only advances the counter for the
                    // next scene.
                    sceneItem.id = sceneItemId++;
                } else
                {
                    sceneItem = new SceneItem
                    {
                        id = sceneItemId,
                        displayName = scene.name + " (0)",
                        m_scene = scene
                    };
                    root.AddChild(sceneItem);
                    SceneManager.SetActiveScene(scene);
                    sceneItem.id = sceneItemId++;
                }
                
            }
            // This replaces the depths set above with values from the parent-child links, giving
            // scene rows depth 0, object rows 1 and component rows 2.
            SetupDepthsFromParentsAndChildren(root);
            base.SetExpanded(24, true);
            return root;
        }

        public void Drawlayout()
        {
            // Reserves a layout rect 300 pixels high and draws the tree inside it.
            this.OnGUI(GUILayoutUtility.GetRect(0f, 300f));
        }

        public void Toolbar()
        {
            GUILayout.BeginHorizontal(EditorStyles.toolbar);

            if(GUILayout.Button("Refresh", EditorStyles.toolbarButton))
            {
                Reload();
            }

            GUILayout.EndHorizontal();
        }
    }
}
