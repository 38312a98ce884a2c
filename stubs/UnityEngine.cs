// Plain stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		protected static readonly List<Object> scene = new List<Object> ();

		public Object () { scene.Add (this); }
		public static T FindObjectOfType<T> () { return scene.OfType<T> ().FirstOrDefault (); }

		public static implicit operator bool (Object o) { return o != null; }
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject () { transform = AddComponent<Transform> (); }

		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		/// <summary>
		/// Only non-public instance methods are invoked here, and a component lacking the method is
		/// skipped silently. Unity also calls public methods and by default logs an error when
		/// nothing receives the message.
		/// </summary>
		public void SendMessage (string name) {
			foreach (Component c in components)
				c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (c, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.components.OfType<T> ().FirstOrDefault (); }

		public T GetComponentInParent<T> () {
			T c = GetComponent<T> ();
			return c != null || !transform.parent ? c : transform.parent.GetComponentInParent<T> ();
		}
	}

	public class Transform : Component, IEnumerable {
		public Transform parent;

		public IEnumerator GetEnumerator () { return scene.OfType<Transform> ().Where (c => c.parent == this).GetEnumerator (); }
	}

	public class MonoBehaviour : Component {}
	public class Canvas : Component { public int sortingOrder; }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, isPlaying;
		public float volume;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class AudioClip : Object {}
	public class Sprite : Object {}
	public class HideInInspectorAttribute : Attribute {}

	namespace UI {
		public class Text : Component { public string text; }
		public class Image : Component { public Sprite sprite; }
	}
}
