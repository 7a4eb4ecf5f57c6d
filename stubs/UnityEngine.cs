// Stand-in for the Unity engine, which can't run here: objects, components, transforms, the player
// loop, scene loading, PlayerPrefs, input and audio, with only the members that the game's scripts
// and the example host use. Written from those callers; the host (example/) builds the scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The player loop and the scene, driven by the host one frame at a time.</summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> gui = new List<string>();
		internal static readonly List<string> clicks = new List<string>();
		internal static string pendingScene;
		/// <summary>The host's builder for each scene name.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>What the stand-ins wrote since the host last cleared it.</summary>
		public static readonly List<string> Log = new List<string>();
		public static string CurrentScene { get; private set; }

		public static void Write(string line) { Log.Add(line); }

		/// <summary>Queues a click on the GUI button whose text or texture name this is.</summary>
		public static void QueueClick(string name) { clicks.Add(name); }

		public static IEnumerable<GameObject> Active { get { return objects.Where(g => g.activeInHierarchy).ToList(); } }

		public static void Frame()
		{
			var scripts = Active.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var s in scripts) if (!s.awoken && s.Alive) { s.awoken = true; Call(s, "Awake"); }
			foreach (var s in scripts) if (!s.started && s.Live) { s.started = true; Call(s, "Start"); }
			foreach (var s in scripts) if (s.Live) Call(s, "Update");
			// As in Unity, a click is an input event pass of OnGUI, and the repaint pass that
			// follows draws the screen.
			GUI.windows.Clear();
			if (clicks.Count > 0) foreach (var s in scripts) if (s.Live) Call(s, "OnGUI");
			clicks.Clear();
			gui.Clear();
			GUI.windows.Clear();
			foreach (var s in scripts) if (s.Live) Call(s, "OnGUI");
			foreach (var a in Active.SelectMany(g => g.components.OfType<AudioSource>()).ToList()) a.Advance(Time.deltaTime);
			if (pendingScene != null) LoadPending();
		}

		static void LoadPending()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (var g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Object.Destroy(g);
			CurrentScene = name;
			Write("scene loaded: " + name);
			Scenes[name]();
		}

		internal static void Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			// As in Unity, a script's exception is written and the frame goes on.
			try { m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Write("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + method); }
		}

		/// <summary>Loads a scene at once, as the host does at start.</summary>
		public static void Load(string name) { pendingScene = name; LoadPending(); }

		/// <summary>Takes an object out of the scene, as a prefab asset is.</summary>
		public static void MakePrefab(GameObject g) { foreach (var o in g.Tree()) objects.Remove(o); }

		/// <summary>The frame's GUI lines, then the enabled images, texts and cameras on active objects.</summary>
		public static List<string> ScreenLines()
		{
			var lines = new List<string>(gui);
			foreach (var g in Active)
				foreach (var c in g.components)
				{
					if (c is GUITexture && ((Behaviour)c).enabled) lines.Add("image: " + g.name);
					else if (c is GUIText && ((Behaviour)c).enabled) lines.Add("text: " + ((GUIText)c).text);
					else if (c is UI.Text) lines.Add("text: " + ((UI.Text)c).text);
					else if (c is UI.Image) lines.Add("image: " + g.name + " (" + (((UI.Image)c).sprite == null ? "" : ((UI.Image)c).sprite.name) + ")");
					else if (c is UI.Button) lines.Add("button: " + g.name + (((UI.Button)c).interactable ? "" : " (locked)"));
					else if (c is Camera && ((Behaviour)c).enabled)
						lines.Add("camera: " + g.name + " at " + g.transform.position + " angles " + g.transform.rotation.eulerAngles + " fov " + ((Camera)c).fieldOfView);
				}
			return lines;
		}

		/// <summary>Empties the scene and every stand-in's state.</summary>
		public static void Reset()
		{
			objects.Clear(); gui.Clear(); clicks.Clear(); Log.Clear(); Scenes.Clear();
			pendingScene = null; CurrentScene = null;
			PlayerPrefs.ints.Clear(); PlayerPrefs.strings.Clear();
			Time.deltaTime = 1f / 60; Time.timeScale = 1;
			Input.axes.Clear(); Input.touches = new Touch[0];
			GUI.skin = null;
			Advertisements.Advertisement.isInitialized = false;
			GooglePlayGames.PlayGamesPlatform.Instance = new GooglePlayGames.PlayGamesPlatform();
		}
	}

	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject copy = ((GameObject)(Object)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}

		/// <summary>
		/// Unlike Unity, which destroys at the end of the frame and, given a component, removes
		/// only that component, this removes the whole GameObject and its children at once.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject g = obj as GameObject ?? ((Component)obj).gameObject;
			g.transform.SetParent(null);
			foreach (var o in g.Tree()) Host.objects.Remove(o);
		}

		/// <summary>
		/// Unity also accepts a component here; this cast makes a component throw
		/// InvalidCastException.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool activeOwn = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public bool activeSelf { get { return activeOwn; } }
		public bool active { get { return activeOwn; } set { SetActive(value); } }
		/// <summary>
		/// Unlike Unity, this calls no OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) { activeOwn = value; }
		internal bool activeInHierarchy
		{
			get { return activeOwn && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Unlike Unity, which runs Awake at once on an active object, this delays Awake until the
		/// next Host.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (var child in transform.children.ToList())
				foreach (var o in child.gameObject.Tree()) yield return o;
		}

		internal GameObject Copy(Transform parent)
		{
			var g = new GameObject(name) { tag = tag, activeOwn = activeOwn };
			g.transform.SetParent(parent);
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			foreach (var c in components.Where(c => !(c is Transform))) g.Attach(c.Clone());
			foreach (var child in transform.children) child.gameObject.Copy(g.transform);
			return g;
		}

		public static GameObject Find(string name) { return Host.Active.FirstOrDefault(g => g.name == name); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Active.Where(g => g.tag == tag).ToArray(); }

		public void SendMessage(string methodName, object value)
		{
			// Unity by default logs an error when no script has the method; here Host.Call passes
			// over it silently.
			foreach (var s in components.OfType<MonoBehaviour>().ToList()) Host.Call(s, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// This is a shallow copy, so a copied script's fields still point at the original's
		/// objects, whereas Unity's Instantiate remaps references within the copied hierarchy.
		/// </summary>
		internal virtual Component Clone() { var c = (Component)MemberwiseClone(); c.gameObject = null; return c; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal bool Alive { get { return Host.objects.Contains(gameObject); } }
		internal bool Live { get { return enabled && Alive && gameObject.activeInHierarchy; } }
		internal override Component Clone() { var c = (MonoBehaviour)base.Clone(); c.awoken = c.started = false; return c; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		Quaternion localRot = Quaternion.identity;

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		/// <summary>Keeps the world position and rotation, as Unity does.</summary>
		public void SetParent(Transform p)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			position = pos; rotation = rot;
		}

		public Transform GetChild(int index) { return children[index]; }

		public Quaternion localRotation { get { return localRot; } set { localRot = value.Normalized(); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse() * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value.Normalized() : (parentTransform.rotation.Inverse() * value).Normalized(); }
		}

		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 eulers) { localRotation = localRot * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
	}

	public class Debug
	{
		public static void Log(object message) { Host.Write("log: " + message); }
		public static void LogError(object message) { Host.Write("error: " + message); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static string GetString(string key) { string v; return strings.TryGetValue(key, out v) ? v : ""; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Host.pendingScene = name; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60, timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>Holds the values that the host sets for one frame.</summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Touch[] touches = new Touch[0];
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main
		{
			// Unity returns only an enabled camera; this stub ignores enabled.
			get { return Host.Active.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; the host sets it for its placeholder clips.</summary>
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		/// <summary>Writes a line when a clip starts; a call for the clip already playing goes on with it.</summary>
		public void Play()
		{
			// Unlike Unity, where Play on the clip already playing restarts it, here the clip
			// carries on.
			if (isPlaying && clip == playing) return;
			isPlaying = true; playing = clip; playedTime = 0;
			Host.Write("audio: " + (clip == null ? "no clip" : clip.name) + " started on " + gameObject.name + (loop ? " (loop)" : ""));
		}
		AudioClip playing;
		float playedTime;

		/// <summary>A clip that does not loop stops playing once its length of frame time has passed.</summary>
		internal void Advance(float seconds)
		{
			if (!isPlaying || loop) return;
			playedTime += seconds;
			if (playedTime >= (playing == null ? 0 : playing.length)) { isPlaying = false; playing = null; }
		}

		public void Stop()
		{
			if (isPlaying) Host.Write("audio: " + gameObject.name + " stopped");
			isPlaying = false; playing = null;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Host.Write("audio: " + (clip == null ? "no clip" : clip.name) + " played at " + position);
		}
	}

	public class Texture : Object { }
	public class Font : Object { }
	public class Sprite : Object { }

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		internal override Component Clone() { var r = (Renderer)base.Clone(); r.material = new Material { color = material.color }; return r; }
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class WWW { }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }
	}
}
