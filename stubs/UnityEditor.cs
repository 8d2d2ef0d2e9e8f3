// Stand-in for the game engine's editor API (namespaces UnityEditor, UnityEditor.Callbacks,
// UnityEditor.IMGUI.Controls and UnityEditorInternal): only the members that the project and the start
// call, and in EditorHost the editor's own part that the jobs rest on (loading code, opening inspectors,
// menus, pressing a button). Drawing prints one line per control; dialogs read their answer from
// standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace UnityEditor
{
    public static class EditorHost
    {
        const BindingFlags AnyStatic = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // Runs each [InitializeOnLoadMethod] method of the loaded code once.
        public static void Load(params Assembly[] assemblies)
        {
            foreach (MethodInfo method in assemblies.SelectMany(a => a.GetTypes()).SelectMany(t => t.GetMethods(AnyStatic)))
            {
                if (method.IsDefined(typeof(InitializeOnLoadMethod)))
                {
                    method.Invoke(null, null);
                }
            }
        }

        // Opens the inspector of the targets through the editor whose [CustomEditor] names their type.
        public static Editor Inspect(params Object[] targets)
        {
            Type editorType = TypeWith<CustomEditor>(a => a.type == targets[0].GetType()) ?? typeof(Editor);
            var editor = (Editor)ScriptableObject.CreateInstance(editorType);
            editor.targets = targets;
            Console.WriteLine("inspector: " + editorType.Name + " (" + targets.Length + " objects)");
            editor.OnHeaderGUI();
            if (targets.Length > 1 && !editorType.IsDefined(typeof(CanEditMultipleObjects)))
            {
                Console.WriteLine("label: Multi-object editing not supported.");
            }
            else
            {
                editor.OnInspectorGUI();
            }
            return editor;
        }

        public static void RunMenu(string path)
        {
            Console.WriteLine("menu: " + path);
            LoadedTypes().SelectMany(t => t.GetMethods(AnyStatic)).First(m => m.GetCustomAttribute<MenuItem>()?.path == path).Invoke(null, null);
        }

        // The next button drawn with this text returns true, once.
        public static void Press(string button)
        {
            GUILayout.pressedButton = button;
        }

        // Forgets every object, scene, window, undo record and the selection.
        public static void Reset()
        {
            Object.objects.Clear();
            SceneManager.scenes.Clear();
            SceneManager.activeScene = null;
            EditorWindow.windows.Clear();
            Undo.records.Clear();
            Selection.activeObject = null;
        }

        internal static Type TypeWith<T>(Func<T, bool> match) where T : Attribute
        {
            return LoadedTypes().FirstOrDefault(t => t.GetCustomAttribute<T>() is T attribute && match(attribute));
        }

        static IEnumerable<Type> LoadedTypes()
        {
            string stubs = typeof(EditorHost).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == stubs))
                .SelectMany(a => a.GetTypes());
        }
    }

    public sealed class CustomEditor : Attribute
    {
        internal Type type;

        public CustomEditor(Type inspectedType)
        {
            type = inspectedType;
        }
    }

    public sealed class CustomPropertyDrawer : Attribute
    {
        internal Type type;

        public CustomPropertyDrawer(Type type)
        {
            this.type = type;
        }
    }

    public sealed class MenuItem : Attribute
    {
        internal string path;

        public MenuItem(string itemName)
        {
            path = itemName;
        }
    }

    public sealed class CanEditMultipleObjects : Attribute
    {
    }

    public sealed class InitializeOnLoadMethod : Attribute
    {
    }

    public class Editor : ScriptableObject
    {
        public Object[] targets { get; internal set; }
        public Object target => targets[0];

        protected internal virtual void OnHeaderGUI()
        {
            Console.WriteLine("header: " + target.name);
        }

        // Prints each serialized field, drawing it through the drawer of its attribute where there is one.
        public virtual void OnInspectorGUI()
        {
            foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Unlike Unity's default inspector, this also lists a public field marked
                // [NonSerialized], and it never checks whether a field's type can be serialized.
                if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)))
                {
                    continue;
                }
                Type drawer = field.GetCustomAttributes<PropertyAttribute>()
                    .Select(attribute => EditorHost.TypeWith<CustomPropertyDrawer>(a => a.type == attribute.GetType()))
                    .FirstOrDefault(t => t != null);
                if (drawer != null)
                {
                    Rect position = GUILayoutUtility.GetRect(0, EditorGUIUtility.singleLineHeight);
                    ((PropertyDrawer)Activator.CreateInstance(drawer)).OnGUI(position, new SerializedProperty(target, field), new GUIContent(field.Name));
                }
                else
                {
                    Console.WriteLine("field: " + field.Name + " = " + field.GetValue(target));
                }
            }
        }
    }

    public class EditorWindow : ScriptableObject
    {
        internal static List<EditorWindow> windows = new List<EditorWindow>();

        public Rect position;

        public static EditorWindow GetWindow(Type t, bool utility, string title)
        {
            EditorWindow window = windows.FirstOrDefault(w => w.GetType() == t);
            if (window == null)
            {
                window = (EditorWindow)CreateInstance(t);
                windows.Add(window);
                Console.WriteLine("window: " + title + (utility ? " (utility)" : ""));
            }
            return window;
        }

        public void ShowAsDropDown(Rect buttonRect, Vector2 windowSize)
        {
            position = new Rect(buttonRect.x, buttonRect.y + buttonRect.height, windowSize.x, windowSize.y);
            windows.Add(this);
        }
    }

    public abstract class PopupWindowContent
    {
        public EditorWindow editorWindow { get; internal set; }

        public virtual Vector2 GetWindowSize() => new Vector2(200, 200);

        public abstract void OnGUI(Rect rect);
    }

    public abstract class PropertyDrawer
    {
        public abstract void OnGUI(Rect position, SerializedProperty property, GUIContent label);
    }

    public class SerializedObject
    {
        /// <summary>
        /// The object is not kept, unlike Unity, where a SerializedObject wraps it for reading and
        /// writing properties.
        /// </summary>
        public SerializedObject(Object obj) { }

        // A SerializedProperty reads its object's field directly, so there is nothing to pull.
        public void Update() { }
    }

    public class SerializedProperty
    {
        readonly Object target;
        readonly FieldInfo field;

        internal SerializedProperty(Object target, FieldInfo field)
        {
            this.target = target;
            this.field = field;
        }

        /// <summary>
        /// Writes go straight into the field, unlike Unity, where a SerializedProperty change
        /// reaches the object only after ApplyModifiedProperties.
        /// </summary>
        public string stringValue
        {
            get => (string)this.field.GetValue(target);
            set => this.field.SetValue(target, value);
        }
    }

    public enum MessageType
    {
        None,
        Info,
        Warning,
        Error
    }

    public static class EditorGUI
    {
        /// <summary>
        /// Returns the text it was given, because no typing happens in this stub; Unity returns the
        /// edited text.
        /// </summary>
        public static string TextField(Rect position, GUIContent label, string text)
        {
            Console.WriteLine("text field: " + label.text + " = " + text + " (background " + GUI.backgroundColor + ")");
            return text;
        }
    }

    public static class EditorGUILayout
    {
        /// <summary>
        /// Adds no gap and prints nothing, unlike Unity, which leaves a small vertical space.
        /// </summary>
        public static void Space() { }

        public static void Separator() => Console.WriteLine("separator");

        public static void HelpBox(string message, MessageType type) => Console.WriteLine("help box (" + type + "): " + message);
    }

    public static class EditorGUIUtility
    {
        static Vector2 iconSize;

        public static float singleLineHeight => 18;

        public static Vector2 GetIconSize() => iconSize;

        public static void SetIconSize(Vector2 size)
        {
            iconSize = size;
        }

        // The image is a blank placeholder named after the type.
        public static GUIContent ObjectContent(Object obj, Type type) => new GUIContent(obj.name) { image = new Texture { name = type.Name } };
    }

    public static class EditorStyles
    {
        public static readonly GUIStyle largeLabel = new GUIStyle("largeLabel");
        public static readonly GUIStyle toolbar = new GUIStyle("toolbar");
        public static readonly GUIStyle toolbarButton = new GUIStyle("toolbarButton");
        public static readonly GUIStyle inspectorDefaultMargins = new GUIStyle("inspectorDefaultMargins");
    }

    public static class EditorUtility
    {
        /// <summary>
        /// The extension filter is ignored here, unlike Unity's file panel, which lists only files
        /// with that extension.
        /// </summary>
        public static string OpenFilePanel(string title, string directory, string extension) => Dialog(title, directory);

        /// <summary>
        /// The default folder name is ignored in this stub.
        /// </summary>
        public static string OpenFolderPanel(string title, string folder, string defaultName) => Dialog(title, folder);

        // An empty line or the end of input is Cancel.
        static string Dialog(string title, string folder)
        {
            Console.WriteLine("dialog: " + title + ", at " + folder);
            return Console.ReadLine() ?? "";
        }
    }

    public static class Undo
    {
        internal static Stack<(Object target, Object copy)> records = new Stack<(Object, Object)>();

        public static void RecordObject(Object objectToUndo, string name)
        {
            // The undo name is ignored, and the saved copy is shallow, so a list or other
            // reference field is shared with the live object.
            records.Push((objectToUndo, objectToUndo.Copy()));
        }

        public static void PerformUndo()
        {
            if (records.TryPop(out var record))
            {
                for (Type type = record.target.GetType(); type != null; type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(record.target, field.GetValue(record.copy));
                    }
                }
            }
        }
    }

    public static class Selection
    {
        public static Object activeObject { get; internal set; }

        public static void SetActiveObjectWithContext(Object obj, Object context)
        {
            // The context object is ignored in this stub.
            activeObject = obj;
        }
    }

    public static class DragAndDrop
    {
        static Dictionary<string, object> genericData = new Dictionary<string, object>();

        public static void PrepareStartDrag() => genericData.Clear();

        public static object GetGenericData(string type) => genericData.GetValueOrDefault(type);

        public static void SetGenericData(string type, object data) => genericData[type] = data;

        public static void StartDrag(string title) => Console.WriteLine("drag: " + title);
    }
}

namespace UnityEditor.Callbacks
{
    // The project names this namespace in a using directive and nothing from it.
    internal static class CallbacksNamespace
    {
    }
}

namespace UnityEditor.IMGUI.Controls
{
    public class TreeViewState
    {
        public List<int> expandedIDs = new List<int>();
    }

    public class TreeViewItem
    {
        public int id;
        public int depth;
        public string displayName;
        public List<TreeViewItem> children = new List<TreeViewItem>();

        public void AddChild(TreeViewItem child) => children.Add(child);
    }

    public abstract class TreeView
    {
        readonly TreeViewState state;
        TreeViewItem rootItem;

        public TreeView(TreeViewState state)
        {
            this.state = state;
        }

        protected abstract TreeViewItem BuildRoot();
        protected virtual bool CanMultiSelect(TreeViewItem item) => true;
        protected virtual bool CanChangeExpandedState(TreeViewItem item) => item.children.Count > 0;
        protected virtual void SelectionChanged(IList<int> selectedIds) { }

        public void Reload()
        {
            rootItem = BuildRoot();
        }

        // Only the rows under expanded items.
        public IList<TreeViewItem> GetRows() => Rows(rootItem, false).ToList();

        public void SetExpanded(int id, bool expanded)
        {
            state.expandedIDs.Remove(id);
            if (expanded)
            {
                state.expandedIDs.Add(id);
            }
        }

        public void ExpandAll() => state.expandedIDs.AddRange(Rows(rootItem, true).Select(item => item.id));

        // Selects the rows as a click would, so SelectionChanged is called.
        public void SetSelection(IList<int> selectedIDs) => SelectionChanged(selectedIDs);

        public void OnGUI(Rect rect)
        {
            foreach (TreeViewItem item in GetRows())
            {
                Console.WriteLine("row: " + new string(' ', 2 * item.depth) + item.displayName);
            }
        }

        /// <summary>
        /// Sets depths only; Unity's version also sets each child's parent.
        /// </summary>
        protected static void SetupDepthsFromParentsAndChildren(TreeViewItem root)
        {
            foreach (TreeViewItem child in root.children)
            {
                child.depth = root.depth + 1;
                SetupDepthsFromParentsAndChildren(child);
            }
        }

        IEnumerable<TreeViewItem> Rows(TreeViewItem item, bool all)
        {
            foreach (TreeViewItem child in item.children)
            {
                yield return child;
                if (all || state.expandedIDs.Contains(child.id))
                {
                    foreach (TreeViewItem row in Rows(child, all))
                    {
                        yield return row;
                    }
                }
            }
        }
    }
}

namespace UnityEditorInternal
{
    public class ReorderableList
    {
        public IList list;
        public bool draggable = true;

        public ReorderableList(IList elements)
        {
            list = elements;
        }

        /// <summary>
        /// Counts one line per element only; Unity's height also includes the header, footer and
        /// padding.
        /// </summary>
        public float GetHeight() => list.Count * UnityEditor.EditorGUIUtility.singleLineHeight;
    }
}
