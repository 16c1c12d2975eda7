// Stand-in for the Unity engine: only the members the game calls, and PlayerLoop, which runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Holoville.HOTween;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 operator -(Vector3 v) => new Vector3(-v.x, -v.y, -v.z);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public class HideInInspector : Attribute { }

	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes here, while Unity also calls OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string method, float seconds) => PlayerLoop.invokes.Add((this, method, PlayerLoop.time + seconds));

		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object { }

	// The device's part: playing prints the clip's name.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		/// <summary>
		/// A null clip throws here, whereas Unity plays nothing.
		/// </summary>
		public void Play() => Console.WriteLine("music: " + clip.name);
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			// Reads from a Resources folder beside the executable and matches any extension,
			// whereas Unity loads assets built from the project's Resources folders.
			string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*").FirstOrDefault();
			if (file == null)
				return null;
			Object asset = typeof(T) == typeof(TextAsset) ? new TextAsset { text = File.ReadAllText(file) } : new AudioClip();
			asset.name = Path.GetFileName(path);
			return (T)asset;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static Dictionary<string, string> Prefs => prefs ??= File.Exists("PlayerPrefs.txt") ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		public static int GetInt(string key) => Prefs.TryGetValue(key, out string value) ? int.Parse(value) : 0;
		public static void SetInt(string key, int value) => Prefs[key] = value.ToString();
		public static string GetString(string key) => Prefs.TryGetValue(key, out string value) ? value : "";
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static void Save() => File.WriteAllLines("PlayerPrefs.txt", Prefs.Select(p => p.Key + "=" + p.Value));
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => PlayerLoop.key == key;
	}

	public static class Application
	{
		public static bool isQuitting;

		public static void Quit()
		{
			Console.WriteLine("quit");
			isQuitting = true;
		}
	}

	// The engine's own part: loads a scene's objects and runs its frames.
	public static class PlayerLoop
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static float time;
		internal static KeyCode? key;

		public static void Load()
		{
			objects.Clear();
			invokes.Clear();
			HOTween.tweens.Clear();
			Application.isQuitting = false;
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 30); i++)
				Frame();
		}

		public static void Press(KeyCode pressed)
		{
			key = pressed;
			Frame();
			key = null;
		}

		public static void Tap(string handler)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				behaviour.Call(handler);
		}

		public static List<GameObject> Objects() => objects.Where(o => o.activeInHierarchy).ToList();

		static List<MonoBehaviour> Behaviours() => Objects().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Frame()
		{
			// Every frame is a fixed 1/30 s, so Run(1) is exactly 30 frames, whereas Unity's frame
			// time varies.
			time += 1 / 30f;
			foreach (var invoke in invokes.Where(i => i.due <= time).ToList())
			{
				invokes.Remove(invoke);
				invoke.target.Call(invoke.method);
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
				behaviour.Call("Update");
			}
			HOTween.Step(1 / 30f);
		}
	}
}
