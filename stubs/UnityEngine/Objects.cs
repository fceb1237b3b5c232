// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only the members that the game's scripts call, with Unity's documented meaning.
// Messages (Awake, Update, OnTouchDown, ...) reach a script's methods by name, private ones too.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	/// <summary>
	/// Unity's Object compares equal to null once it is destroyed. Nothing here overrides ==, so a
	/// reference to an unloaded object stays non-null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		// Components of active objects only, as in Unity.
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes. Unlike Unity, no OnEnable or OnDisable is sent, and the same
		/// holds when Behaviour.enabled is set.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		// As in a loaded scene, Awake and Start come with the host's next step.
		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, where AddComponent on an active object runs Awake before returning,
			// nothing is called here.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// This object, then its parents; components of active objects only.
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.GetComponent<T>();
				if (found != null && t.gameObject.activeInHierarchy)
					return found;
			}
			return default(T);
		}

		// Every script on an active object gets the message, a disabled one too.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
					received |= script.receive(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage(methodName, value, t.parent == null ? options : SendMessageOptions.DontRequireReceiver);
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only. Unity's Find also reads a name containing '/' as a path
			// through the hierarchy.
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Host.invoke(this, methodName, time); }

		// Calls the method of that name that takes the value, or else the one that takes nothing.
		internal bool receive(string methodName, object value = null)
		{
			Type type = GetType();
			if (!methods.TryGetValue((type, methodName), out MethodInfo[] found))
			{
				List<MethodInfo> all = new List<MethodInfo>();
				for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
					all.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == methodName && m.GetParameters().Length <= 1));
				found = all.ToArray();
				methods[(type, methodName)] = found;
			}
			MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
				?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (method == null)
				return false;
			try
			{
				method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition); }
			set { localPosition = parent == null ? value : divide(Quaternion.Inverse(parent.rotation) * (value - parent.position), parent.lossyScale); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		internal Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		// A new parent keeps the world position, rotation and scale.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
				localScale = value == null ? s : divide(s, value.lossyScale);
			}
		}

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		static Vector3 divide(Vector3 v, Vector3 by)
		{
			return new Vector3(by.x == 0f ? 0f : v.x / by.x, by.y == 0f ? 0f : v.y / by.y, by.z == 0f ? 0f : v.z / by.z);
		}
	}
}
