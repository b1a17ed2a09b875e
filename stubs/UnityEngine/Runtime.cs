// Stand-in for UnityEngine's services and plain components: Time, Input, Application, Screen, Cursor,
// Debug, PlayerPrefs (ints in a file), Resources, Physics (the pointer's raycast), Camera, Collider,
// Renderer and Material, the asset types, AudioSource and AudioListener, Animation, ParticleSystem.
// Nothing is drawn or heard: these keep the values that the scripts set and remember what played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		const float frame = 1f / 30;
		static int frames;
		public static float timeScale = 1;
		/// <summary>
		/// Time moves a fixed 1/30 s per frame and ignores timeScale, while Unity's Time.time is
		/// real elapsed time scaled by timeScale.
		/// </summary>
		public static float time => frames * frame;
		public static float deltaTime => frame * timeScale;
		internal static void Advance() => frames++;
		internal static void Reset() { frames = 0; timeScale = 1; }
	}

	public enum KeyCode { Space, Escape }

	/// <summary>The mouse and keys, as the player sets them for one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>The object that the pointer is on, and whether it is on a UI button.</summary>
		public static GameObject pointer;
		public static bool overUI, buttonDown, buttonUp;
		public static string key;
		internal static GameObject pressed;

		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
		public static bool GetKeyDown(string name) => key == name;
		public static bool GetKeyDown(KeyCode code) => key == code.ToString().ToLowerInvariant();

		/// <summary>The object a ray from the pointer hits: active, with an enabled collider.</summary>
		internal static GameObject PointerObject() =>
			pointer != null && !overUI && pointer.activeInHierarchy && pointer.GetComponent<Collider>() is Collider c && c.enabled ? pointer : null;

		internal static void EndFrame() { buttonDown = buttonUp = false; key = null; }
		internal static void Reset() { EndFrame(); pointer = pressed = null; overUI = false; mousePosition = Vector3.zero; }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel => Engine.loadedLevel;
		public static void LoadLevel(string name) => Engine.RequestLoad(Engine.SceneIndex(name));
		public static void LoadLevel(int index) => Engine.RequestLoad(index);
		public static void OpenURL(string url) => Console.WriteLine("OPEN URL " + url);
		public static void Quit()
		{
			Console.WriteLine("QUIT");
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed, unlike Unity's, which follows the window.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static bool fullScreen = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>Ints kept in a file: PLAYERPREFS names it, else one in the user's config folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") is string p && p != ""
			? p : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "aberration", "playerprefs.txt");

		static Dictionary<string, int> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, int>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
						values[line.Substring(0, line.IndexOf('='))] = int.Parse(line.Substring(line.IndexOf('=') + 1));
				return values;
			}
		}

		internal static void Reload() => values = null;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Resources
	{
		public static Object Load(string name) => Engine.Prefab(name);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			var target = ray.target;
			// The ray's geometry is not used: it hits whatever object the pointer is on, and point
			// is that object's position, not a spot on its surface.
			if (target == null) return false;
			hit.collider = target.GetComponent<Collider>();
			hit.point = target.transform.position;
			return true;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
		/// <summary>
		/// The screen position is ignored, and the ray carries only the pointer's object.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray { target = Input.PointerObject() };
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public void SetTextureOffset(string property, Vector2 offset) => mainTextureOffset = offset;
		internal Material Copy() => (Material)MemberwiseClone();
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The names of the clips played, in order, by every source.</summary>
		public static readonly List<string> played = new List<string>();
		public AudioClip clip;

		public void Play() => played.Add(clip?.name);
		/// <summary>
		/// Stop does nothing here, unlike Unity.
		/// </summary>
		public void Stop() { }
		public void PlayOneShot(AudioClip clip, float volume) => played.Add(clip?.name);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => played.Add(clip?.name);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => played.Add(clip?.name);
	}

	public class AnimationState
	{
		public float time, speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip played last.</summary>
		public string playing;
		/// <summary>
		/// An unknown clip name creates a new state here, while Unity returns null.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
		public bool Play(string name)
		{
			// Any name is accepted and true returned, while Unity's Play returns false for a clip
			// the component lacks.
			playing = name;
			return true;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 5, startLifetime = 5;
		public void Play() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { buildIndex = Engine.loadedLevel };
		public static void LoadScene(int index) => Engine.RequestLoad(index);
	}
}
