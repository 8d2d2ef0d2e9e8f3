// Stand-in for the game engine's runtime API (namespaces UnityEngine and UnityEngine.SceneManagement):
// only the members that the project and the start call. Drawing prints one line per control.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEditor;

namespace UnityEngine
{
    public class Object
    {
        internal static List<Object> objects = new List<Object>();

        public string name { get; set; } = "";

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            var instance = (ScriptableObject)Activator.CreateInstance(type, true);
            objects.Add(instance);
            // Only OnEnable is invoked; Unity also calls Awake on a new ScriptableObject, before
            // OnEnable.
            type.GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(instance, null);
            return instance;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            SceneManagement.SceneManager.GetActiveScene()?.roots.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            objects.Add(component);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public sealed class SerializeField : Attribute
    {
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float xMin => x;
        public float xMax => x + width;
        public float yMin => y;

        public bool Contains(Vector2 point) => point.x >= x && point.x < xMax && point.y >= y && point.y < y + height;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);

        /// <summary>
        /// Unity prints each component with three decimals, as in RGBA(1.000, 0.000, 0.000, 1.000);
        /// this stub prints plain float text.
        /// </summary>
        public override string ToString() => "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
    }

    public class Texture : Object
    {
    }

    public class GUIStyle
    {
        public string name;

        public GUIStyle(string name)
        {
            this.name = name;
        }
    }

    public class GUIContent
    {
        public string text;
        public Texture image;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUILayoutOption
    {
    }

    public static class GUI
    {
        public static Color backgroundColor = Color.white;

        public static void Box(Rect position, string text, GUIStyle style) => Console.WriteLine("box: " + style.name + " " + position.width + " x " + position.height);
    }

    public static class GUILayout
    {
        internal static string pressedButton;

        /// <summary>
        /// These layout calls do nothing in this stub, so groups never stack or size the rects that
        /// GetRect returns.
        /// </summary>
        public static void BeginHorizontal(GUIStyle style = null) { }
        public static void EndHorizontal() { }
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static float HorizontalSlider(float value, float leftValue, float rightValue) => value;
        public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption();

        public static void Box(Texture image)
        {
            Vector2 size = EditorGUIUtility.GetIconSize();
            Console.WriteLine("box: " + image.name + " icon, " + size.x + " x " + size.y);
        }

        public static void Label(string text, GUIStyle style) => Console.WriteLine("label (" + style.name + "): " + text);

        public static bool Button(string text, GUIStyle style)
        {
            Console.WriteLine("button: " + text);
            bool pressed = text == pressedButton;
            if (pressed)
            {
                pressedButton = null;
            }
            return pressed;
        }

        public class VerticalScope : IDisposable
        {
            public VerticalScope(GUIStyle style) { }
            public void Dispose() { }
        }
    }

    public static class GUILayoutUtility
    {
        // Every layout rect spans the stand-in inspector's width.
        public static Rect GetRect(float width, float height, params GUILayoutOption[] options) => new Rect(0, 0, 400, height);
    }

    public enum EventType
    {
        Repaint,
        DragExited,
        Used
    }

    public class Event
    {
        public static Event current = new Event();

        public EventType type;
        public Vector2 mousePosition;

        public void Use()
        {
            type = EventType.Used;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.objects.OfType<T>().ToArray();

        /// <summary>
        /// Matches by object name among all loaded objects, unlike Unity, which loads the asset at
        /// that path under a Resources folder.
        /// </summary>
        public static T Load<T>(string path) where T : Object => FindObjectsOfTypeAll<T>().FirstOrDefault(o => o.name == path);
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        internal List<GameObject> roots = new List<GameObject>();

        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => roots.ToArray();
    }

    public static class SceneManager
    {
        internal static List<Scene> scenes = new List<Scene>();
        internal static Scene activeScene;

        public static int sceneCount => scenes.Count;

        public static Scene GetSceneAt(int index) => scenes[index];

        public static Scene GetActiveScene() => activeScene;

        /// <summary>
        /// Always returns true here; Unity returns false for a scene that is not loaded.
        /// </summary>
        public static bool SetActiveScene(Scene scene)
        {
            activeScene = scene;
            return true;
        }

        // The first scene made becomes the active one.
        public static Scene CreateScene(string sceneName)
        {
            var scene = new Scene { name = sceneName };
            scenes.Add(scene);
            activeScene = activeScene ?? scene;
            return scene;
        }
    }
}
