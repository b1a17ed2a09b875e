// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform. The scene, the script life and the frames are run by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float delay) => Engine.Destroy(obj, delay);
		public static void DontDestroyOnLoad(Object obj) => Engine.Keep(obj);
		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
			(T)Engine.Instantiate(original, position, rotation);
		/// <summary>
		/// Only components are searched, so typeof(GameObject) finds nothing here, unlike Unity,
		/// where it returns the objects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type) =>
			Engine.ActiveObjects().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, asset, kept;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform here, while Unity gives a plain Transform to
			// objects outside the UI.
			transform = new RectTransform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Nothing is called from here, while Unity runs OnEnable or OnDisable during SetActive.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
		public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			return c;
		}

		public void SendMessage(string method, object value)
		{
			if (!Engine.Send(this, method, value == null ? new object[0] : new[] { value }))
				Console.Error.WriteLine("SendMessage " + method + " has no receiver on " + name);
		}

		/// <summary>
		/// Matches only a whole name, while Unity's Find also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.ActiveObjects().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.ActiveObjects().FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.ActiveObjects().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string method) => gameObject.SendMessage(method, null);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so setting it runs no OnEnable or OnDisable, as Unity's property
		/// does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string method, float time) => Engine.invokes.Add(new Engine.Pending(this, method, Time.time + time));
		public void CancelInvoke(string method) => Engine.invokes.RemoveAll(p => p.owner == this && p.method == method);
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Transform : Component
	{
		Vector3 position0, scale0 = Vector3.one;
		Quaternion rotation0 = Quaternion.identity;
		Transform parent0;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get => position0; set => position0 = value; }
		public Quaternion localRotation { get => rotation0; set => rotation0 = value; }
		public Vector3 localScale { get => scale0; set => scale0 = value; }
		public Vector3 localEulerAngles { get => rotation0.eulerAngles; set => rotation0 = Quaternion.Euler(value); }
		Vector3 lossyScale => parent0 == null ? scale0 : Vector3.Scale(parent0.lossyScale, scale0);

		public Transform parent { get => parent0; set => SetParent(value, true); }
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			parent0?.children.Remove(this);
			parent0 = newParent;
			newParent?.children.Add(this);
			if (worldPositionStays)
			{
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent0 == null ? position0 : parent0.position + parent0.rotation * Vector3.Scale(parent0.lossyScale, position0);
			set
			{
				if (parent0 == null) { position0 = value; return; }
				var s = parent0.lossyScale;
				var v = Quaternion.Inverse(parent0.rotation) * (value - parent0.position);
				position0 = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
			}
		}
		public Quaternion rotation
		{
			get => parent0 == null ? rotation0 : parent0.rotation * rotation0;
			set => rotation0 = parent0 == null ? value : Quaternion.Inverse(parent0.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public void Rotate(Vector3 eulers) => rotation0 = rotation0 * Quaternion.Euler(eulers);
		public void Rotate(Vector3 axis, float angle) => rotation0 = rotation0 * Quaternion.AngleAxis(angle, axis);
		public void LookAt(Vector3 point) => rotation = Quaternion.LookRotation(point - position);

		/// <summary>
		/// Searches only direct children by exact name, while Unity's Find also accepts a path such
		/// as a/b.
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(c => !c.gameObject.destroyed && c.name == name);
		public Transform FindChild(string name) => Find(name);
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}
}
