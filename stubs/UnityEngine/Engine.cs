// Stand-in for the Unity engine's player loop: the scenes in build order, the live objects, the
// script life (Awake, Main, Start, Update, LateUpdate, OnGUI), Invoke and coroutines, SendMessage,
// Destroy, Instantiate, DontDestroyOnLoad, scene loading and the pointer's mouse messages. The
// console player registers the scenes and calls Frame once for each 1/30 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			public IEnumerator routine;
			public Pending(MonoBehaviour owner, string method, float due) { this.owner = owner; this.method = method; this.due = due; }
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>(), coroutines = new List<Pending>();
		static List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static int sceneIndex = -1, pendingScene = -1;
		public static bool quit;
		internal static int loadedLevel => sceneIndex;

		/// <summary>Forgets every object, scene, prefab and pending call, as a fresh start of the game.</summary>
		public static void Reset()
		{
			objects = new List<GameObject>();
			invokes = new List<Pending>();
			coroutines = new List<Pending>();
			destroys = new List<(Object, float)>();
			scenes.Clear();
			prefabs.Clear();
			sceneIndex = pendingScene = -1;
			quit = false;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reload();
			iTween.tweens.Clear();
			AudioSource.played.Clear();
			AudioListener.volume = 1;
		}

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Takes an object and its children out of the scene: a prefab that Resources or a field hands out.</summary>
		public static GameObject MakeAsset(GameObject prefab)
		{
			foreach (var g in Tree(prefab)) { g.asset = true; objects.Remove(g); }
			return prefab;
		}

		public static void AddPrefab(string name, GameObject prefab) => prefabs[name] = MakeAsset(prefab);
		internal static GameObject Prefab(string name) => prefabs.TryGetValue(name, out var p) ? p : null;

		public static IEnumerable<GameObject> Tree(GameObject root) =>
			new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));

		public static IEnumerable<GameObject> Objects() => objects.Where(g => !g.destroyed);
		internal static IEnumerable<GameObject> ActiveObjects() => Objects().Where(g => g.activeInHierarchy);
		static IEnumerable<MonoBehaviour> Scripts() =>
			ActiveObjects().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(s => !s.destroyed).ToList();

		internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);
		internal static void RequestLoad(int index) => pendingScene = index;

		/// <summary>Drops every object not kept and builds the scene anew; Awake runs on its scripts.</summary>
		public static void LoadScene(int index)
		{
			pendingScene = -1;
			foreach (var g in Objects().Where(g => !Kept(g)).ToList()) Remove(g);
			invokes.RemoveAll(p => p.owner.destroyed);
			coroutines.RemoveAll(p => p.owner.destroyed);
			iTween.tweens.RemoveAll(t => t.target.destroyed);
			sceneIndex = index;
			Console.WriteLine("LOAD " + scenes[index].name);
			if (scenes[index].build == null) Console.WriteLine("(scene " + scenes[index].name + " is not built here)");
			else scenes[index].build();
			AwakeAll(Objects());
		}

		static bool Kept(GameObject g) => g.kept || (g.transform.parent != null && Kept(g.transform.parent.gameObject));

		internal static void Keep(Object obj)
		{
			var g = obj as GameObject ?? (obj as Component)?.gameObject;
			if (g != null) g.kept = true;
		}

		static void AwakeAll(IEnumerable<GameObject> gos)
		{
			foreach (var s in gos.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				AwakeScript(s);
		}

		static void AwakeScript(MonoBehaviour s)
		{
			if (s.awoken || s.destroyed) return;
			s.awoken = true;
			Call(s, "Awake");
		}

		/// <summary>One frame: mouse messages, first Main and Start, Invokes and coroutines, Update,
		/// LateUpdate, OnGUI, tweens, then the frame's Destroys and a pending scene load.</summary>
		public static void Frame()
		{
			if (Input.buttonDown && Input.PointerObject() is GameObject down)
			{
				Input.pressed = down;
				Send(down, "OnMouseDown", new object[0]);
			}
			if (Input.buttonUp && Input.pressed is GameObject up && !up.destroyed)
				Send(up, "OnMouseUp", new object[0]);

			foreach (var s in Scripts().Where(s => s.enabled && !s.started))
			{
				AwakeScript(s);
				s.started = true;
				Call(s, "Main");
				Call(s, "Start");
			}

			foreach (var p in invokes.Where(p => Due(p.due)).ToList())
			{
				invokes.Remove(p);
				if (!p.owner.destroyed) Call(p.owner, p.method);
			}
			foreach (var c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				if (Due(c.due)) Step(c);
			}

			foreach (var message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (var s in Scripts().Where(s => s.enabled && s.started))
					Call(s, message);

			iTween.Step();

			foreach (var d in destroys.Where(d => Due(d.due)).ToList())
			{
				destroys.Remove(d);
				if (d.obj is GameObject g) Remove(g);
				else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			if (pendingScene >= 0) LoadScene(pendingScene);
			Time.Advance();
			Input.EndFrame();
		}

		/// <summary>A time is due once this frame's time has reached it, give or take float rounding.</summary>
		static bool Due(float time) => time <= Time.time + 1e-4f;

		/// <summary>Sends a message to every script on the object; false when none has the method.</summary>
		public static bool Send(GameObject g, string method, object[] args)
		{
			bool any = false;
			foreach (var s in g.components.OfType<MonoBehaviour>().ToList())
				any |= Call(s, method, args);
			return any;
		}

		/// <summary>Calls the method on the first script of the object that has it, as a UI button's OnClick does.</summary>
		public static bool SendToFirst(GameObject g, string method, object[] args) =>
			g.components.OfType<MonoBehaviour>().ToList().Any(s => Call(s, method, args));

		/// <summary>Sends a message to every script of every active object.</summary>
		public static void Broadcast(string method, params object[] args)
		{
			foreach (var s in Scripts()) Call(s, method, args);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls a script's message method by name, public or private, as Unity does; an
		/// exception is printed and the frame goes on.</summary>
		internal static bool Call(MonoBehaviour s, string method, params object[] args)
		{
			var key = (s.GetType(), method);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = s.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == method).OrderBy(x => Math.Abs(x.GetParameters().Length - args.Length)).FirstOrDefault();
				methods[key] = m;
			}
			if (m == null) return false;
			var ps = m.GetParameters();
			var values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				object a = i < args.Length ? args[i] : null;
				var pt = ps[i].ParameterType;
				if (a != null && !pt.IsInstanceOfType(a) && a is IConvertible) a = Convert.ChangeType(a, pt, System.Globalization.CultureInfo.InvariantCulture);
				if (a == null && pt.IsValueType) a = Activator.CreateInstance(pt);
				values[i] = a;
			}
			try
			{
				var result = m.Invoke(s, values);
				if (result is IEnumerator routine) StartCoroutine(s, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("EXCEPTION in " + s.GetType().Name + "." + method + ": " + e.InnerException);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Pending(owner, null, 0) { routine = routine };
			coroutines.Add(c);
			Step(c);
			return new Coroutine();
		}

		static void Step(Pending c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e)
			{
				Console.Error.WriteLine("EXCEPTION in coroutine of " + c.owner.GetType().Name + ": " + e);
				more = false;
			}
			if (!more) { coroutines.Remove(c); return; }
			c.due = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time + Time.deltaTime;
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj != null) destroys.Add((obj, Time.time + delay));
		}

		static void Remove(GameObject root)
		{
			foreach (var g in Tree(root).ToList())
			{
				g.destroyed = true;
				foreach (var c in g.components) c.destroyed = true;
				objects.Remove(g);
			}
			root.transform.parent?.children.Remove(root.transform);
		}

		/// <summary>A deep copy of the object, its children and its components' field values;
		/// references inside the copied tree point at the copies. Awake runs on the new scripts.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			var copy = Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(all))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
			AwakeAll(Tree(copy));
			return (Object)map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			((RectTransform)copy.transform).anchoredPosition = ((RectTransform)source.transform).anchoredPosition;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var n = (Component)Activator.CreateInstance(c.GetType());
				for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(all)) f.SetValue(n, f.GetValue(c));
				if (n is Renderer r) r.material = r.material.Copy();
				copy.Attach(n);
				map[c] = n;
			}
			foreach (var child in source.transform.children.ToList()) Clone(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
