/*
 * Exercises the tree view that lists listeners and emitters scene by scene, and the list view's
 * element layout. The constructor builds two scenes and then builds and fully expands the tree.
 * Main holds Player with a listener, Speakers with two emitters, and Lamp with no component yet;
 * an empty scene is created last. Row lines show depth by indentation. The count after Main
 * matches its three root objects, Lamp included.
 */
using System.Collections.Generic;
using System.Linq;
using FMOD.Studio;
using UnityEditor;
using UnityEditor.IMGUI.Controls;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace FMODUnity.Tests
{
    public class TreeAndListTests : EditorTest
    {
        readonly Scene main;
        readonly Scene empty;
        readonly GameObject lamp;
        readonly SimpleTreeView tree = new SimpleTreeView(new TreeViewState());

        public TreeAndListTests()
        {
            main = SceneManager.CreateScene("Main");
            new GameObject("Player").AddComponent<StudioListener>();
            var speakers = new GameObject("Speakers");
            speakers.AddComponent<StudioEventEmitter>();
            speakers.AddComponent<StudioEventEmitter>();
            lamp = new GameObject("Lamp");
            // Created last, the empty scene is the active one, and the first test checks that it
            // stays active after drawing.
            empty = SceneManager.CreateScene("Empty");
            tree.Reload();
            tree.ExpandAll();
        }

        void Select(string row)
        {
            // Selects by display name, using the first row that matches.
            tree.SetSelection(new[] { tree.GetRows().First(x => x.displayName == row).id });
        }

        [Fact]
        public void TreeListsEachSceneWithItsListenerAndEmitterObjectsAndLeavesTheLastSceneActive()
        {
            tree.Drawlayout();
            Assert.Equal(new[] { "row: Main (3)", "row:   Player", "row:     Listener", "row:   Speakers",
                "row:     Emitter 1", "row:     Emitter 2", "row: Empty (0)" }, Lines);
            Assert.Same(empty, SceneManager.GetActiveScene());
        }

        [Fact]
        public void SelectingASceneRowActivatesItAndAnObjectRowSelectsTheObject()
        {
            Select("Main (3)");
            Assert.Same(main, SceneManager.GetActiveScene());
            Select("Speakers");
            Assert.Equal("Speakers", Selection.activeObject.name);
        }

        [Fact]
        public void SelectingTheFirstObjectLeavesTheActiveSceneAsItIs()
        {
            // Main is made active first, so selecting its first object is checked not to change
            // the active scene.
            Select("Main (3)");
            Select("Player");
            Assert.Same(main, SceneManager.GetActiveScene());
        }

        [Fact]
        public void RefreshShowsAnEmitterAddedSinceTheLastBuildUnnumbered()
        {
            // Lamp gains an emitter after the tree was built, and it appears only after Refresh is
            // pressed. As its object's only emitter it is shown unnumbered, unlike the two
            // emitters on Speakers.
            lamp.AddComponent<StudioEventEmitter>();
            EditorHost.Press("Refresh");
            tree.Toolbar();
            tree.ExpandAll();
            tree.Drawlayout();
            Assert.Equal(new[] { "button: Refresh", "row: Main (3)", "row:   Player", "row:     Listener", "row:   Speakers",
                "row:     Emitter 1", "row:     Emitter 2", "row:   Lamp", "row:     Emitter", "row: Empty (0)" }, Lines);
        }

        [Fact]
        public void ListViewPlacesLabelsAndContentByWhetherItIsDraggable()
        {
            var calls = new List<string>();
            // With draggable off, each element gets labelRight 254, x 330 and width 70, with y
            // stepping by 16 from 0. With draggable on, the first element gets labelRight 90, x
            // 210, y 0 and width 190.
            var list = new ListView(new[] { "Alpha", "Beta", "Gamma" }) { draggable = false };
            list.drawElementWithLabelCallback = (rect, labelRight, index, active, focused) =>
                calls.Add(index + ": " + labelRight + " " + rect.x + " " + rect.y + " " + rect.width);
            list.DrawLayout();
            list.draggable = true;
            list.DrawLayout();
            Assert.Equal(new[] { "0: 254 330 0 70", "1: 254 330 16 70", "2: 254 330 32 70", "0: 90 210 0 190" }, calls.Take(4));
        }

        [Fact]
        public void ParameterIdKeepsBothHalvesAndEqualsOnlyWhenBothMatch()
        {
            // Implicit conversions in both directions keep data1 and data2. Equality needs both
            // halves to match, so 7/8 and 6/9 both differ from 7/9.
            EditorParamRef.ParameterID id = new PARAMETER_ID { data1 = 7, data2 = 9 };
            PARAMETER_ID back = id;
            Assert.Equal((7u, 9u), (back.data1, back.data2));
            Assert.True(id.Equals(back));
            Assert.False(id.Equals(new PARAMETER_ID { data1 = 7, data2 = 8 }));
            Assert.False(id.Equals(new PARAMETER_ID { data1 = 6, data2 = 9 }));
        }
    }
}
