// Stand-in for iTween, the Unity tweening asset: each call moves, turns, scales, fades or counts its
// target over "time" seconds after "delay", eased linearly, and lands exactly on the end value; then
// "oncomplete" is sent once to "oncompletetarget" (default: the target). loopType "pingPong" runs
// back and forth for good. Keys are case-insensitive. The camera fades draw nothing here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	internal class Tween
	{
		internal GameObject target;
		internal Hashtable args;
		internal float delay, time, elapsed;
		internal bool started, finished, pingPong, back;
		internal Action begin;
		internal Action<float> apply;
	}

	internal static readonly List<Tween> tweens = new List<Tween>();

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static float F(object v) => Convert.ToSingle(v, System.Globalization.CultureInfo.InvariantCulture);

	static Hashtable Lower(Hashtable args)
	{
		var h = new Hashtable();
		foreach (DictionaryEntry e in args) h[((string)e.Key).ToLowerInvariant()] = e.Value;
		return h;
	}

	/// <summary>The value with the x, y, z keys (or the whole vector under key) put in.</summary>
	static Vector3 With(Hashtable a, Vector3 v, string key)
	{
		if (a[key] is Vector3 whole) v = whole;
		if (a[key] is Transform t) v = key == "rotation" ? t.eulerAngles : key == "scale" ? t.localScale : t.position;
		if (a.ContainsKey("x")) v.x = F(a["x"]);
		if (a.ContainsKey("y")) v.y = F(a["y"]);
		if (a.ContainsKey("z")) v.z = F(a["z"]);
		return v;
	}

	static Vector3 Amount(Hashtable a) => With(a, a["amount"] is Vector3 v ? v : Vector3.zero, "amount");
	static bool Local(Hashtable a) => a["islocal"] is bool b && b;

	/// <summary>Starts a tween; a holds the call's keys in lower case.</summary>
	static void Add(GameObject target, Hashtable a, Action begin, Action<float> apply)
	{
		if (target == null) return;
		var t = new Tween
		{
			target = target, args = a, begin = begin, apply = apply,
			delay = a.ContainsKey("delay") ? F(a["delay"]) : 0,
			time = a.ContainsKey("time") ? F(a["time"]) : 1,
			pingPong = string.Equals(a["looptype"] as string, "pingpong", StringComparison.OrdinalIgnoreCase),
		};
		tweens.Add(t);
		if (t.delay <= 0) Start(t);
	}

	static void Start(Tween t)
	{
		t.started = true;
		t.begin?.Invoke();
		if (t.time > 0) return;
		t.apply(1);
		t.finished = true;
	}

	/// <summary>Runs every tween one frame on; the engine calls it after LateUpdate and OnGUI.</summary>
	internal static void Step()
	{
		foreach (var t in tweens.ToList())
		{
			if (t.target.destroyed) { tweens.Remove(t); continue; }
			if (!t.started)
			{
				t.delay -= Time.deltaTime;
				if (t.delay > 1e-4f) continue;
				Start(t);
				if (t.finished) continue;
			}
			if (!t.finished)
			{
				t.elapsed += Time.deltaTime;
				float f = Math.Min(1, t.elapsed / t.time);
				t.apply(t.back ? 1 - f : f);
				if (f < 1) continue;
			}
			if (t.pingPong) { t.back = !t.back; t.elapsed = 0; }
			else tweens.Remove(t);
			if (t.args["oncomplete"] is string method)
				Engine.Send(t.args["oncompletetarget"] as GameObject ?? t.target, method,
					t.args.ContainsKey("oncompleteparams") ? new[] { t.args["oncompleteparams"] } : new object[0]);
		}
	}

	static void Move(GameObject target, Hashtable args, Func<Transform, Hashtable, Vector3> end, bool from)
	{
		var a = Lower(args);
		var tr = target.transform;
		bool local = Local(a);
		Vector3 start = default, stop = default;
		Func<Vector3> get = () => local ? tr.localPosition : tr.position;
		Action<Vector3> set = v => { if (local) tr.localPosition = v; else tr.position = v; };
		Action begin = () => { start = get(); stop = end(tr, a); };
		if (from)
		{
			stop = get();
			start = end(tr, a);
			set(start);
			begin = null;
		}
		Add(target, a, begin, f => set(f >= 1 ? stop : Vector3.Lerp(start, stop, f)));
	}

	public static void MoveTo(GameObject target, Hashtable args) =>
		Move(target, args, (tr, a) => With(a, Local(a) ? tr.localPosition : tr.position, "position"), false);
	public static void MoveFrom(GameObject target, Hashtable args) =>
		Move(target, args, (tr, a) => With(a, Local(a) ? tr.localPosition : tr.position, "position"), true);
	/// <summary>Moves by the amount along the target's own axes.</summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		var a = Lower(args);
		var tr = target.transform;
		Vector3 start = default, stop = default;
		Add(target, a, () => { start = tr.position; stop = start + tr.rotation * Amount(a); },
			f => tr.position = f >= 1 ? stop : Vector3.Lerp(start, stop, f));
	}

	static float Shortest(float from, float to)
	{
		float d = (to - from) % 360;
		if (d > 180) d -= 360;
		if (d < -180) d += 360;
		return from + d;
	}

	static void Turn(GameObject target, Hashtable args, Func<Transform, Hashtable, Vector3> end)
	{
		var a = Lower(args);
		var tr = target.transform;
		bool local = Local(a);
		Vector3 start = default, stop = default;
		Add(target, a, () =>
		{
			start = local ? tr.localEulerAngles : tr.eulerAngles;
			var e = end(tr, a);
			stop = new Vector3(Shortest(start.x, e.x), Shortest(start.y, e.y), Shortest(start.z, e.z));
		}, f =>
		{
			var e = Vector3.Lerp(start, stop, f);
			if (local) tr.localEulerAngles = e; else tr.eulerAngles = e;
		});
	}

	public static void RotateTo(GameObject target, Hashtable args) =>
		Turn(target, args, (tr, a) => With(a, Local(a) ? tr.localEulerAngles : tr.eulerAngles, "rotation"));
	public static void LookTo(GameObject target, Hashtable args) =>
		Turn(target, args, (tr, a) => Quaternion.LookRotation(
			(a["looktarget"] is Transform t ? t.position : (Vector3)a["looktarget"]) - tr.position).eulerAngles);

	/// <summary>Turns by the amount about the target's own axes, a step each frame.</summary>
	static void TurnBy(GameObject target, Hashtable args, float unit)
	{
		var tr = target.transform;
		var a = Lower(args);
		var amount = Amount(a) * unit;
		float done = 0;
		Add(target, a, null, f =>
		{
			tr.Rotate(amount * (f - done));
			done = f;
		});
	}

	/// <summary>Whole turns: 0.25 is 90 degrees.</summary>
	public static void RotateBy(GameObject target, Hashtable args) => TurnBy(target, args, 360);
	public static void RotateAdd(GameObject target, Hashtable args) => TurnBy(target, args, 1);

	static void Scale(GameObject target, Hashtable args, bool from)
	{
		var a = Lower(args);
		var tr = target.transform;
		Vector3 start = default, stop = default;
		Action begin = () => { start = tr.localScale; stop = With(a, tr.localScale, "scale"); };
		if (from)
		{
			stop = tr.localScale;
			start = tr.localScale = With(a, tr.localScale, "scale");
			begin = null;
		}
		Add(target, a, begin, f => tr.localScale = f >= 1 ? stop : Vector3.Lerp(start, stop, f));
	}

	public static void ScaleTo(GameObject target, Hashtable args) => Scale(target, args, false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Scale(target, args, true);

	/// <summary>Shakes by up to the amount, less as time goes on, and ends where it began.</summary>
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		var a = Lower(args);
		var tr = target.transform;
		bool local = Local(a);
		var amount = Amount(a);
		Vector3 origin = default;
		Action<Vector3> set = v => { if (local) tr.localPosition = v; else tr.position = v; };
		Add(target, a, () => origin = local ? tr.localPosition : tr.position, f =>
		{
			float k = 1 - f;
			set(origin + new Vector3(UnityEngine.Random.Range(-amount.x, amount.x) * k,
				UnityEngine.Random.Range(-amount.y, amount.y) * k, UnityEngine.Random.Range(-amount.z, amount.z) * k));
		});
	}

	/// <summary>Fades the alpha of the materials of the target and its children.</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		var a = Lower(args);
		var materials = Engine.Tree(target).Select(g => g.GetComponent<Renderer>()).Where(r => r != null).Select(r => r.material).ToList();
		float start = 0, stop = F(a["alpha"] ?? a["amount"]);
		Add(target, a, () => start = materials.Count > 0 ? materials[0].color.a : 0, f =>
		{
			foreach (var m in materials) m.color.a = start + (stop - start) * f;
		});
	}

	/// <summary>Counts from "from" to "to", sending each value to "onupdate".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		var a = Lower(args);
		float start = F(a["from"]), stop = F(a["to"]);
		var receiver = a["onupdatetarget"] as GameObject ?? target;
		Add(target, a, null, f => Engine.Send(receiver, (string)a["onupdate"], new object[] { start + (stop - start) * f }));
	}

	public static void CameraFadeAdd() { }
	public static void CameraFadeFrom(float amount, float time) { }
	public static void CameraFadeTo(float amount, float time) { }
}
