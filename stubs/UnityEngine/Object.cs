// Stand-in for the Unity engine (UnityEngine), a host program that is not rebuilt: its objects,
// components and their lifecycle, found by name as the engine finds them. Host.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object counts as null, as in the engine.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return (!a && !b) || (a && ReferenceEquals(a, b)); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>Builds and activates a prefab; returns its GameObject.</summary>
		public static Object Instantiate(Object original)
		{
			Prefab prefab = original as Prefab;
			if (prefab == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject clone = prefab.build();
			clone.SetActive(true);
			return clone;
		}

		/// <summary>Destroys a GameObject at the end of the frame; null or twice is harmless.</summary>
		public static void Destroy(Object obj)
		{
			Host.destroy(obj as GameObject);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.objects)
			{
				Component found = go.activeInHierarchy ? go.components.Find(type.IsInstanceOfType) : null;
				if (found != null) return found;
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			Host.activationChanged(this, was);
		}

		/// <summary>Awake and OnEnable run at once only when the object is active.</summary>
		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
			{
				Host.enable(component);
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return c as T;
				}
			}
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				Host.call(c, methodName, value);
			}
		}

		/// <summary>The first live, active object with the tag, else null.</summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, live, started;

		/// <summary>A change runs OnEnable or OnDisable on an active object; a disabled one gets no Update.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (value && gameObject.activeInHierarchy) Host.enable(this);
				if (!value) Host.disable(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the method, private too, after the delay in scaled game time.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.later(this, Time.clock + time, methodName, null);
		}

		/// <summary>Drops this behaviour's pending Invokes of the method.</summary>
		public void CancelInvoke(string methodName)
		{
			Host.cancel(this, methodName);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Host.resume(this, (System.Collections.IEnumerator)Host.call(this, methodName, value));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		// Positions are kept as set; parents are not composed.
		public Vector3 position, localPosition, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity, localRotation = Quaternion.identity;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				bool was = gameObject.activeInHierarchy;
				if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
				Host.activationChanged(gameObject, was);
			}
		}

		public Transform root { get { return ReferenceEquals(parentTransform, null) ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void LookAt(Transform target, Vector3 worldUp = default(Vector3)) { LookAt(target.position); }

		/// <summary>Turns forward toward the point, with the world's up kept up.</summary>
		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			if (flat == 0 && d.y == 0) return;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}

namespace UnityEngine.SceneManagement { }
