// Stand-in for the Unity engine: the members the game's scripts call, and the host's frame loop (Engine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke (string method, float time) => Engine.calls.Add ((Time.time + time, this, method));
	}
	public class Animator : Behaviour
	{
	}
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Quaternion localRotation { get => rotation; set => rotation = value; }
		public List<Transform> children = new ();
		public Transform GetChild (int index) => children [index];
		public void LookAt (Transform target)
		{
			var d = Vector3.Normalize (target.position - position);
			rotation = Quaternion.CreateFromYawPitchRoll (MathF.Atan2 (d.X, d.Z), -MathF.Asin (d.Y), 0);
		}
	}
	public class Collision
	{
		public GameObject gameObject;
	}
	public class GameObject
	{
		/// <summary>
		/// Tags default to "" here, while a new Unity GameObject is tagged Untagged.
		/// </summary>
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new ();
		public GameObject (string name, string tag = "")
		{
			this.name = name;
			this.tag = tag;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}
		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable runs and children stay active, unlike
		/// Unity.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		/// <summary>
		/// A method that no component has is skipped silently here, whereas Unity by default logs
		/// an error.
		/// </summary>
		public void SendMessage (string method, object value = null)
		{
			foreach (var c in components.ToList ())
				Engine.Call (c, method, value);
		}
	}
	public static class Time
	{
		public static float timeScale = 1, time;
	}
	public static class Mathf
	{
		public static int Max (int a, int b) => Math.Max (a, b);
	}
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new ();
		/// <summary>
		/// Values live only in memory for the run, while Unity keeps PlayerPrefs between runs.
		/// </summary>
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
	}
	public static class Application
	{
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);
	}
	public static class Engine
	{
		public static int scene = -1;
		internal static int next = -1;
		public static Action[] scenes;
		internal static List<GameObject> objects = new ();
		internal static List<(float due, MonoBehaviour behaviour, string method)> calls = new ();
		public static IEnumerable<GameObject> Active => objects.Where (g => g.activeSelf);
		static IEnumerable<MonoBehaviour> Live => Active.SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled);
		internal static void Call (object target, string method, object value = null)
		{
			var m = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke (target, m.GetParameters ().Length == 0 ? null : new [] { value });
		}
		public static void Play (float seconds)
		{
			for (int frames = (int)MathF.Round (seconds / .02f); frames > 0; frames--)
			{
				Live.Where (b => b.started).ToList ().ForEach (b => Call (b, "Update"));
				Time.time += .02f * Time.timeScale;
				foreach (var c in calls.Where (c => c.due <= Time.time + 1e-3f).ToList ())
				{
					calls.Remove (c);
					Call (c.behaviour, c.method);
				}
				if (next >= 0)
				{
					objects.Clear ();
					calls.Clear ();
					scene = next;
					next = -1;
					scenes [scene] ();
				}
				var born = Live.Where (b => !b.started).ToList ();
				born.ForEach (b => Call (b, "Awake"));
				born.ForEach (b => { b.started = true; Call (b, "Start"); });
			}
		}
	}
}
namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable;
	}
}
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int index) => Engine.next = index;
		public static void LoadSceneAsync (int index) => Engine.next = index;
	}
}
