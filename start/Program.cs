// The start: the engine's editor can't run here, so this program does its part and no more. It loads the
// code, makes the assets, objects and scenes that the jobs need, opens the inspectors, runs the setup
// wizard's menu item, browses for the Studio project and bank folders (each dialog reads its answer as
// one line of standard input; an empty line is Cancel), and draws the scene tree and a list view.
using System;
using System.Linq;
using FMOD.Studio;
using FMODUnity;
using FMODUnityResonance;
using UnityEditor;
using UnityEditor.IMGUI.Controls;
using UnityEngine;
using UnityEngine.SceneManagement;

EditorHost.Load(typeof(FmodResonanceAudioRoom).Assembly, typeof(Settings).Assembly);
EditorHost.RunMenu("FMOD/Setup Wizard");

Settings settings = ScriptableObject.CreateInstance<Settings>();
settings.name = Settings.SettingsAssetName;
EditorHost.Inspect(settings);
var serializedSettings = new SerializedObject(settings);
SettingsEditor.BrowseForSourceProjectPath(serializedSettings);
SettingsEditor.BrowseForSourceBankPath(serializedSettings);
SettingsEditor.BrowseForSourceBankPath(serializedSettings, true);
EditorHost.Inspect(settings);

EditorParamRef speed = ScriptableObject.CreateInstance<EditorParamRef>();
speed.name = speed.Name = "Speed";
speed.ID = new PARAMETER_ID { data1 = 7, data2 = 9 };
PARAMETER_ID speedId = speed.ID;
Console.WriteLine("parameter Speed: id " + speedId.data1 + " " + speedId.data2 + ", equal: " + speed.ID.Equals(speedId));

var audio = new GameObject("Audio");
EditorHost.Inspect(audio.AddComponent<StudioListener>());
EditorHost.Inspect(audio.AddComponent<StudioEventEmitter>());
EditorHost.Inspect(audio.AddComponent<StudioBankLoader>());
var rooms = new GameObject("Rooms");
EditorHost.Inspect(rooms.AddComponent<FmodResonanceAudioRoom>(), rooms.AddComponent<FmodResonanceAudioRoom>());
var trigger = new GameObject("Trigger").AddComponent<StudioParameterTrigger>();
trigger.DisplayError = true;
trigger.ErrorText = "No emitter";
trigger.ErrorType = MessageType.Error;
EditorHost.Inspect(trigger);
EditorHost.Inspect(trigger, trigger.gameObject.AddComponent<StudioParameterTrigger>());
foreach (string parameter in new[] { "Speed", "speed", "" })
{
    var globalTrigger = new GameObject("Global Trigger").AddComponent<StudioGlobalParameterTrigger>();
    globalTrigger.Parameter = parameter;
    EditorHost.Inspect(globalTrigger);
}

SceneManager.CreateScene("Main");
new GameObject("Player").AddComponent<StudioListener>();
var speakers = new GameObject("Speakers");
speakers.AddComponent<StudioEventEmitter>();
speakers.AddComponent<StudioEventEmitter>();
var lamp = new GameObject("Lamp");
SceneManager.CreateScene("Empty");
var tree = new SimpleTreeView(new TreeViewState());
Refresh();
Select("Main (3)");
Select("Player");
lamp.AddComponent<StudioEventEmitter>();
Refresh();

var list = new ListView(new[] { "Alpha", "Beta", "Gamma" }) { draggable = false };
list.drawElementWithLabelCallback = (rect, labelRight, index, active, focused) =>
    Console.WriteLine("list row " + index + ": label right " + labelRight + ", content at " + rect.x + ", " + rect.y + ", " + rect.width + " wide");
list.DrawLayout();

void Refresh()
{
    EditorHost.Press("Refresh");
    tree.Toolbar();
    tree.ExpandAll();
    tree.Drawlayout();
    Console.WriteLine("active scene: " + SceneManager.GetActiveScene().name);
}

void Select(string row)
{
    tree.SetSelection(new[] { tree.GetRows().First(x => x.displayName == row).id });
    Console.WriteLine("selected " + row + "; active scene: " + SceneManager.GetActiveScene().name + ", selection: " + Selection.activeObject?.name);
}
