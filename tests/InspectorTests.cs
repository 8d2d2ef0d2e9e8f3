/*
 * Drives the inspectors of the FMOD components through EditorHost and checks the text lines they
 * record in Lines, in drawing order. Each test builds components on fresh GameObjects, inspects
 * them, and compares either the whole output or one indexed line, so a change in the order or
 * wording of drawn elements shows up here. One test checks the editor type that Inspect returns
 * rather than any output. The last test calls the parameter drawer's MouseDrag directly with
 * hand-made events.
 */
using System.Linq;
using FMODUnityResonance;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace FMODUnity.Tests
{
    public class InspectorTests : EditorTest
    {
        [Fact]
        public void ParameterTriggerDrawsItsErrorFirstAndParameterWarningsLast()
        {
            var trigger = new GameObject("Trigger").AddComponent<StudioParameterTrigger>();
            trigger.DisplayError = true;
            trigger.ErrorText = "No emitter";
            trigger.ErrorType = MessageType.Error;
            // A global parameter trigger with an unknown name on the same object makes the
            // parameter trigger's inspector end with that warning, after the component's own
            // fields.
            trigger.gameObject.AddComponent<StudioGlobalParameterTrigger>().Parameter = "Missing";
            EditorHost.Inspect(trigger);
            Assert.Equal(new[] { "inspector: StudioParameterTriggerEditor (1 objects)", "header: Trigger",
                "help box (Error): No emitter", "separator", "field: DisplayError = True", "field: ErrorText = No emitter",
                "field: ErrorType = Error", "help box (Warning): Parameter Missing not found." }, Lines);

            trigger.DisplayError = false;
            // Clears the recorded output so the second inspection's lines start again at index 0.
            // With DisplayError off, the error help box is not drawn and the separator moves up to
            // index 2.
            screen.GetStringBuilder().Clear();
            EditorHost.Inspect(trigger);
            Assert.Equal("separator", Lines[2]);
        }

        [Theory]
        [InlineData("Speed", false)]
        [InlineData("speed", true)]
        [InlineData("Slow", true)]
        [InlineData("", false)]
        public void GlobalParameterFieldIsRedAndWarnedOnlyForANameNoParameterHas(string parameter, bool unknown)
        {
            // Only a parameter named Speed exists, so matching is case-sensitive: 'speed' and
            // 'Slow' count as unknown, while the expected data treats an empty name as not
            // unknown.
            ScriptableObject.CreateInstance<EditorParamRef>().Name = "Speed";
            var trigger = new GameObject("Trigger").AddComponent<StudioGlobalParameterTrigger>();
            trigger.Parameter = parameter;
            // Blue is set beforehand so the last assert can show that the inspector restores the
            // caller's background color after tinting the field.
            GUI.backgroundColor = new Color(0, 0, 1);
            EditorHost.Inspect(trigger);
            // The expected tint is red for an unknown name and white otherwise, never the blue set
            // above.
            Assert.Equal("text field: Parameter = " + parameter + " (background " + (unknown ? Color.red : Color.white) + ")", Lines[3]);
            Assert.Equal(unknown, Lines.Contains("help box (Warning): Parameter " + parameter + " not found."));
            Assert.Equal(new Color(0, 0, 1), GUI.backgroundColor);
        }

        [Fact]
        public void RoomsCanBeEditedTogetherButParameterTriggersCannot()
        {
            var rooms = new GameObject("Rooms");
            // Two rooms share one inspector that reports two objects and draws no label. Two
            // parameter triggers get the multi-object label instead of their fields.
            EditorHost.Inspect(rooms.AddComponent<FmodResonanceAudioRoom>(), rooms.AddComponent<FmodResonanceAudioRoom>());
            var triggers = new GameObject("Triggers");
            EditorHost.Inspect(triggers.AddComponent<StudioParameterTrigger>(), triggers.AddComponent<StudioParameterTrigger>());
            Assert.Equal(new[] { "inspector: FmodResonanceAudioRoomEditor (2 objects)", "header: Rooms",
                "inspector: StudioParameterTriggerEditor (2 objects)", "header: Triggers",
                "label: Multi-object editing not supported." }, Lines);
        }

        [Fact]
        public void ListenerEmitterAndBankLoaderOpenTheirOwnEditors()
        {
            var audio = new GameObject("Audio");
            Assert.IsType<StudioListenerEditor>(EditorHost.Inspect(audio.AddComponent<StudioListener>()));
            Assert.IsType<StudioEventEmitterEditor>(EditorHost.Inspect(audio.AddComponent<StudioEventEmitter>()));
            Assert.IsType<StudioBankLoaderEditor>(EditorHost.Inspect(audio.AddComponent<StudioBankLoader>()));
        }

        [Fact]
        public void MouseDragStartsNoDragWithoutAParameterPayload()
        {
            var drawer = new ParamRefDrawer();
            // A DragExited event that carries no parameter payload must be left alone: MouseDrag
            // returns false and the event's type is still DragExited afterwards.
            var dragExited = new Event { type = EventType.DragExited };
            Assert.False(drawer.MouseDrag(dragExited));
            Assert.Equal(EventType.DragExited, dragExited.type);
            // A Repaint event likewise starts no drag.
            Assert.False(drawer.MouseDrag(new Event { type = EventType.Repaint }));
        }
    }
}
