// Stand-in for the Unity engine; Engine does Unity's part: scene, frames, clock, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public class Object
	{
		public static void Destroy (Object obj) {
			if (obj != null) {
				((GameObject)obj).SetActive(false);
				// Removes the object at once, where Unity waits for the end of the frame; passing
				// a component throws here, where Unity destroys it.
				Engine.scene.Remove((GameObject)obj);
			}
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Renderer renderer = new Renderer();
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			Engine.scene.Add(this);
		}

		public static GameObject Find (string name) {
			foreach (GameObject gameObject in Engine.scene)
				if (gameObject.active && gameObject.name == name)
					return gameObject;
			return null;
		}

		public void SetActive (bool value) {
			if (active != value) {
				active = value;
				foreach (Component component in components)
					component.Send(value ? "OnEnable" : "OnDisable");
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (active)
				component.Send("OnEnable");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}
	}

	public class Renderer
	{
		public bool enabled = true;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Renderer renderer {
			get { return gameObject.renderer; }
		}

		// Calls the script's Start, Update, OnEnable or OnDisable, private as in Unity.
		internal void Send (string message) {
			// Only non-public methods are found, while Unity also calls public Start or Update.
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) {
			Debug.Log(message);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume(routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	// In memory.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key) {
			return values.ContainsKey(key) ? values[key] : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear();
		}
	}

	// Each Java object is a handle on one simulated device.
	public class AndroidJavaObject : IDisposable
	{
		public static int rotation, orientation;

		public T Call<T> (string methodName, params object[] args) {
			return (T)(methodName == "getRotation" ? rotation : (object)new AndroidJavaObject());
		}

		public T Get<T> (string fieldName) {
			return (T)(object)orientation;
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject();
		}

		public void Dispose () { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) { }
	}

	public static class Engine
	{
		public static float time;
		internal static List<GameObject> scene = new List<GameObject>();
		static Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

		// Start before the first Update, Update, coroutines done waiting; then half a second passes.
		public static void Frame () {
			foreach (GameObject gameObject in scene.ToArray())
				foreach (Component component in gameObject.components)
					if (gameObject.active) {
						if (!component.started) {
							component.started = true;
							component.Send("Start");
						}
						component.Send("Update");
					}
			foreach (IEnumerator routine in new List<IEnumerator>(routines.Keys))
				if (time >= routines[routine]) {
					routines.Remove(routine);
					Resume(routine);
				}
			// The clock moves a fixed half second a frame, not with real time.
			time += 0.5f;
		}

		public static void Run (float seconds) {
			for (float end = time + seconds; time < end; )
				Frame();
		}

		public static void LoadScene () {
			foreach (GameObject gameObject in scene.ToArray())
				Object.Destroy(gameObject);
			routines.Clear();
		}

		internal static void Resume (IEnumerator routine) {
			// Anything yielded but WaitForSeconds, such as null, throws here, where Unity waits a
			// frame.
			if (routine.MoveNext())
				routines[routine] = time + ((WaitForSeconds)routine.Current).seconds;
		}
	}
}
