// Stand-in for the Unity engine and its TextMeshPro texts, which can't run here: only the members
// the game's scripts call, and the few the start file (example/Host.cs) uses to play the engine's part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Color(float r, float g, float b)
    {
        public static Color red = new Color(1, 0, 0);
        public static Color yellow = new Color(1, 1, 0);
    }

    public enum KeyCode { A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Mouse0, Mouse1 }

    public class GameObject
    {
        // Every object of the scene, so that Find can look them up by name
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
        public static GameObject Find(string name) => scene.Find(g => g.name == name);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public List<Transform> children = new List<Transform>();
        Vector3 angles;
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        // Angles read back within 0 to 360, as the engine reports them
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }
        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
        static float Wrap(float a) => (a % 360 + 360) % 360;
    }

    public class Material { public Color color; }
    public class SpriteRenderer : Component { public Material material = new Material(); }

    // A body of mass 1: a force is one push, gravity brings it back to the height it started from
    public class Rigidbody2D : Component
    {
        public Vector2 position;
        public Vector2 velocity;
        float? rest;
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        public void Step(float dt)
        {
            rest ??= position.y;
            velocity.y -= 9.81f * dt;
            position.y += velocity.y * dt;
            if (position.y <= rest) { position.y = rest.Value; velocity.y = 0; }
        }
    }

    public static class Time { public static float deltaTime; }

    public static class Input
    {
        // Keys held in this frame and in the one before, set by the start file
        public static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static bool hasQuit;
        public static void Quit() => hasQuit = true;
    }
}

namespace UnityEngine.UI { }
namespace Unity.VisualScripting { }

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text = ""; }
}
