// The engine's stand-in (not the engine): objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, this Object has no == override, so a destroyed object does not compare equal
	/// to null.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		/// <summary>A clone of a GameObject with its children and components, put into the scene.
		/// A field that points at a part of the original points at the same part of the clone.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			foreach (GameObject g in Engine.Tree(source).ToList())
			{
				var copy = (GameObject)g.MemberwiseClone();
				map[g] = copy;
				copy.prefab = false;
				copy.components = g.components.Select(c => (Component)(map[c] = (Component)c.MemberwiseClone())).ToList();
				Engine.all.Add(copy);
			}
			foreach (Object o in map.Values)
			{
				if (o is Animation a)
					a.clips = new Dictionary<string, AnimationClip>(a.clips);
				for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(o) is Object v && map.TryGetValue(v, out Object mapped))
							f.SetValue(o, mapped);
			}
			var clone = (GameObject)map[source];
			clone.name = source.name + "(Clone)";
			clone.transform.parent = null;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>Takes a GameObject out of the scene at the end of the frame, with its children,
		/// coroutines and invokes.</summary>
		public static void Destroy(Object obj)
		{
			// Anything but a GameObject is ignored in this stub, unlike Unity, which also removes
			// a component passed in.
			if (obj is GameObject g)
				Engine.doomed.Add(g);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, prefab, destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.all.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Animation animation { get { return Get<Animation>(); } }
		public AudioSource audio { get { return Get<AudioSource>(); } }
		public Renderer renderer { get { return Get<Renderer>(); } }

		internal T Get<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		internal bool live
		{
			get
			{
				return !prefab && !destroyed && active && (transform.parent == null || transform.parent.gameObject.live);
			}
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>The first active object in the scene with that name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Scene.FirstOrDefault(g => g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.Get<Rigidbody>(); } }
		public Light light { get { return gameObject.Get<Light>(); } }
		public GUIText guiText { get { return gameObject.Get<GUIText>(); } }
	}

	public class Transform : Component
	{
		Vector3 local;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; set; }

		/// <summary>
		/// The parent's rotation is ignored here, unlike Unity, where a child's offset turns with
		/// its parent.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			// relativeTo is ignored, so Space.Self moves along world axes in this stub, unlike
			// Unity.
			position = position + translation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Engine.Write("print: " + message);
		}

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Repeat { owner = this, method = Engine.Method(GetType(), methodName), next = Engine.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(r => r.owner == this);
		}
	}
}
