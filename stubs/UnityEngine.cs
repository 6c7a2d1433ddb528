// Stand-in for the Unity engine, not Unity itself: only what the scripts in src/ call, and the frame
// loop that Unity runs (Application.Frame), so that the example and the tests can play the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Copies only the name and active state into a bare object, unlike Unity, which clones
		/// components too.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.SetActive(source.activeSelf);
			return clone;
		}

		/// <summary>
		/// Removes at once and ignores components, unlike Unity, which destroys either at frame
		/// end.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object {
		// The objects of the loaded scene.
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public static GameObject Find(string name) {
			return scene.Find(g => g.activeSelf && g.name == name);
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal List<IEnumerator> coroutines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				coroutines.Add(routine);
		}
	}

	public class WaitForSeconds {
		internal float until;

		public WaitForSeconds(float seconds) {
			until = Time.time + seconds;
		}
	}

	public class Sprite : Object {
		public Sprite(string name) {
			this.name = name;
		}
	}

	public struct Color {
		public float a;
	}

	public static class Time {
		public static float time;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		/// <summary>
		/// Only records the name and empties the scene; Unity loads that scene's objects.
		/// </summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			GameObject.scene.Clear();
		}

		// One frame as Unity runs it: the clock, Start once, Update, then the coroutines whose wait ran out.
		public static void Frame(float seconds) {
			Time.time += seconds;
			List<MonoBehaviour> behaviours = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			// Awake, OnEnable and LateUpdate are never called here, unlike Unity.
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				Call(behaviour, "Update");
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.coroutines.RemoveAll(c => !(c.Current is WaitForSeconds wait && wait.until > Time.time) && !c.MoveNext());
		}

		static void Call(MonoBehaviour behaviour, string method) {
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Component {
		public Sprite sprite;
		public Color color = new Color { a = 1 };
	}

	public class Text : Component {
		public string text;
	}
}
