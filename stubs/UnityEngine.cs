// Stands in for the Unity engine, TextMeshPro and Unity UI; it draws nothing and has no physics.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion { public float w; public static Quaternion identity => new() { w = 1f }; }

    public class Transform { public Vector3 position; }

    public static class Random
    {
        static readonly System.Random random = new();
        public static float Range(float min, float max) => (float)(min + random.NextDouble() * (max - min));
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public MonoBehaviour() { gameObject = new GameObject(this); }
        /// <summary>
        /// Unity clones the original and applies the rotation; this stub ignores both and returns a
        /// bare object at the position.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            new GameObject { transform = { position = position } };
    }

    public class GameObject
    {
        public static readonly List<GameObject> sceneObjects = new();
        public Transform transform = new();
        public bool activeSelf = true;
        readonly MonoBehaviour component;

        public GameObject(MonoBehaviour component = null) { this.component = component; sceneObjects.Add(this); }
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() => (T)(object)component;
        /// <summary>
        /// Finds only non-public methods, whereas Unity's SendMessage also calls public ones.
        /// </summary>
        public void SendMessage(string methodName) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(component, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) { active.buildIndex = sceneBuildIndex; GameObject.sceneObjects.Clear(); }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour { public string text; }
    public class TMP_InputField : UnityEngine.MonoBehaviour { public string text; }
}
