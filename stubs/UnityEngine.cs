// A plain stand-in for the Unity engine, which can't be had here: only the members that src/ calls.
// Engine.Frame runs one frame; an AudioSource prints "play NAME", a Text "PATH: TEXT" when it changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	// An object's name is its path in the scene, such as Canvas/TextYinBi.
	public class GameObject
	{
		public static List<GameObject> all = new();
		public string name;
		internal List<Component> parts = new();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public static GameObject Find(string name) => all.Find(g => g.name == name);
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var part = new T { gameObject = this };
			parts.Add(part);
			if (part is MonoBehaviour script)
			{
				script.Call("Awake");
				script.Call("OnEnable");
			}
			return part;
		}
	}

	public class MonoBehaviour : Component
	{
		bool started;
		IEnumerator routine;
		float wait;

		internal object Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		void Resume()
		{
			if (routine.MoveNext()) wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
			else routine = null;
		}

		internal void Tick()
		{
			if (routine != null && (wait -= Time.deltaTime) <= 0) Resume();
			if (!started)
			{
				started = true;
				routine = Call("Start") as IEnumerator;
				if (routine != null) Resume();
			}
			Call("Update");
		}
	}

	public record WaitForSeconds(float seconds);

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in a file in the working folder, so that a later start sees what an earlier one stored.
	public static class PlayerPrefs
	{
		public const string file = "prefs.txt";

		static Dictionary<string, int> Load() => File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new();

		public static bool HasKey(string key) => Load().ContainsKey(key);
		public static int GetInt(string key, int defaultValue) => Load().TryGetValue(key, out var v) ? v : defaultValue;

		public static void SetInt(string key, int value)
		{
			var prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class AudioSource : Component
	{
		public void Play() => Console.WriteLine("play " + gameObject.name);
	}

	public class GUIStyle { }

	public record struct Rect(float x, float y, float width, float height);

	public static class GUI
	{
		// A tap's screen point, for the next frame's OnGUI.
		public static (float x, float y)? tap;

		public static bool Button(Rect r, string text, GUIStyle style) =>
			tap is { } t && t.x >= r.x && t.x < r.x + r.width && t.y >= r.y && t.y < r.y + r.height;
	}

	// The engine's part: one frame of every script, then a scene load asked for in it.
	public static class Engine
	{
		public static Action<int> build;

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var scripts = GameObject.all.SelectMany(g => g.parts).OfType<MonoBehaviour>().ToList();
			scripts.ForEach(s => s.Tick());
			scripts.ForEach(s => s.Call("OnGUI"));
			GUI.tap = null;
			if (SceneManagement.SceneManager.next is int scene)
			{
				SceneManagement.SceneManager.next = null;
				GameObject.all.Clear();
				Console.WriteLine("scene " + scene);
				build(scene);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static int? next;
		public static void LoadScene(int scene) => next = scene;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown;

		public string text
		{
			set
			{
				if (value != shown) Console.WriteLine(gameObject.name + ": " + value);
				shown = value;
			}
		}
	}

	public class Button : Component
	{
		public ClickEvent onClick = new();

		public class ClickEvent
		{
			Action listeners;
			public void AddListener(Action listener) => listeners += listener;
			public void RemoveAllListeners() => listeners = null;
			public void Invoke() => listeners?.Invoke();
		}
	}
}
