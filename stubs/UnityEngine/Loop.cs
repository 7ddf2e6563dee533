// Stand-in for the Unity engine: the player loop in simulated time, with the host API that steps
// frames and feeds input, and Time, Input, Screen, Application, Debug and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: the example and the tests drive the game through it.</summary>
	public static class EngineHost
	{
		public const float FrameTime = 1f / 60f;
		/// <summary>Every line written by Debug.Log, print, sounds, ads, leaderboards and URLs.</summary>
		public static readonly List<string> LogLines = new List<string>();
		public static Action<string> LogWriter = Console.WriteLine;
		public static bool QuitRequested { get; internal set; }
		/// <summary>Exceptions thrown by scripts; they are logged and the frame goes on, as in Unity.</summary>
		public static int Exceptions { get; private set; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		static List<InvokeEntry> invokes = new List<InvokeEntry>();
		static List<CoroutineEntry> coroutines = new List<CoroutineEntry>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static Collider hover, pressed;
		static long invokeSeq;

		/// <summary>Empties the world and starts time, input and the prefs afresh, as a new start of the app.</summary>
		public static void Reset(string prefsFolder, int seed)
		{
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear(); LogLines.Clear();
			hover = pressed = null;
			Time.now = 0; Time.timeScale = 1f; Time.deltaTime = 0; Time.frameCount = 0;
			Input.Clear(); Input.mouse = Vector3.zero;
			Screen.width = 720; Screen.height = 1280;
			AudioListener.volume = 1f;
			QuitRequested = false; Exceptions = 0;
			Random.rng = new System.Random(seed);
			PlayerPrefs.Load(prefsFolder);
		}

		/// <summary>The app ends: the prefs are written, as Unity does when the application quits.</summary>
		public static void Quit() { QuitRequested = true; PlayerPrefs.Save(); }

		public static void MouseMove(Vector3 screenPoint) { Input.mouse = screenPoint; }
		public static void MouseDown() { Input.mouseDown = true; }
		public static void MouseUp() { Input.mouseUp = true; }
		public static void KeyDown(KeyCode key) { Input.keysDown.Add(key); }
		public static void KeyUp(KeyCode key) { Input.keysUp.Add(key); }

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		/// <summary>One frame of the player loop.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			// Every frame lasts exactly 1/60 s of game time, scaled by timeScale, whatever real
			// time passes, while Unity measures the real time between frames.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			StartPending();
			// FixedUpdate runs once every frame here, while Unity runs it on its own fixed
			// timestep, which can be zero or several times in one frame.
			Message("FixedUpdate");
			MouseMessages();
			Message("Update");
			RunInvokes();
			RunCoroutines();
			Message("LateUpdate");
			StartPending();
			Visibility();
			DestroyPending();
			Input.Clear();
		}

		/// <summary>Start for every enabled script that has not had it, until none is left; it runs
		/// again before the visibility messages, so scripts switched on during a frame are ready.</summary>
		static void StartPending()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour mb in Scripts())
				{
					if (mb.started || !mb.awoken || !mb.enabledFlag || !mb.go.activeInHierarchy) continue;
					mb.started = any = true;
					Call(mb, "Start", null);
				}
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static void Message(string name)
		{
			foreach (MonoBehaviour mb in Scripts())
				if (!mb.destroyed && mb.started && mb.enabledFlag && mb.go.activeInHierarchy) Call(mb, name, null);
		}

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (m.GetParameters().Length == args || found == null && m.GetParameters().Length == 0))
						found = m;
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a message by name on one script; false when the script has no such method.</summary>
		internal static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, arg == null ? 0 : 1);
			if (m == null) return false;
			try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
			catch (TargetInvocationException e) { LogException(e.InnerException); }
			return true;
		}

		static void LogException(Exception e)
		{
			Exceptions++;
			Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void Log(string line)
		{
			LogLines.Add(line);
			if (LogWriter != null) LogWriter(line);
		}

		internal static void Activate(Component c)
		{
			c.OnActivated();
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			if (mb.enabledFlag && mb.go.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		static void Deactivate(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			StopCoroutines(mb);
			if (mb.awoken && mb.enabledFlag) Call(mb, "OnDisable", null);
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (CoroutineEntry e in coroutines) if (e.mb == mb) e.done = true;
		}

		/// <summary>Runs a change to activity or parenting and sends the messages it causes.</summary>
		internal static void ChangeHierarchy(GameObject root, Action change)
		{
			List<GameObject> tree = new List<GameObject>();
			Subtree(root, tree);
			bool[] before = tree.Select(g => g.activeInHierarchy).ToArray();
			change();
			for (int i = 0; i < tree.Count; i++)
			{
				bool after = tree[i].activeInHierarchy;
				if (after == before[i]) continue;
				foreach (Component c in tree[i].components.ToArray())
					if (after) Activate(c); else Deactivate(c);
			}
		}

		static void Subtree(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			foreach (Transform t in go.transform.children) Subtree(t.gameObject, tree);
		}

		/// <summary>A copy of a GameObject and its children, components copied field by field;
		/// references inside the copied tree point at the copies.</summary>
		internal static Object Clone(Object original)
		{
			GameObject src = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map.ToArray())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.activeFlag = false;
			copy.SetActive(src.activeFlag);
			return original is GameObject ? (Object)copy : (Object)map[original];
		}

		/// <summary>The copies keep the activity flags of their sources; the root stays off until its
		/// fields are copied, so no copy wakes early.</summary>
		static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(src.name, false);
			copy.tag = src.tag;
			map[src] = copy;
			map[src.transform] = copy.transform;
			copy.transform.lp = src.transform.lp; copy.transform.lr = src.transform.lr; copy.transform.ls = src.transform.ls;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children)
			{
				GameObject cc = CopyTree(child.gameObject, map);
				cc.transform.parentTransform = copy.transform;
				copy.transform.children.Add(cc.transform);
			}
			copy.activeFlag = src.activeFlag;
			return copy;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every instance field is copied here, private and unserialized ones too.
					// Unity's Instantiate copies only serialized fields, so in a Unity clone the
					// other fields keep what the constructor gave them.
					object v = f.GetValue(src);
					object mapped;
					if (v != null && map.TryGetValue(v, out mapped)) v = mapped;
					f.SetValue(dst, v);
				}
			if (src is Behaviour) ((Behaviour)dst).enabledFlag = ((Behaviour)src).enabledFlag;
			dst.OnCloned();
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
		{
			invokes.Add(new InvokeEntry { mb = mb, name = name, due = Time.now + time, rate = rate, seq = invokeSeq++ });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			foreach (InvokeEntry e in invokes) if (e.mb == mb && (name == null || e.name == name)) e.cancelled = true;
			invokes.RemoveAll(e => e.cancelled);
		}

		static void RunInvokes()
		{
			List<InvokeEntry> due = invokes.Where(e => e.due <= Time.now + 1e-9).OrderBy(e => e.due).ThenBy(e => e.seq).ToList();
			foreach (InvokeEntry e in due)
			{
				if (e.cancelled) continue;
				if (e.mb.destroyed) { e.cancelled = true; continue; }
				if (e.rate >= 0) e.due += Math.Max(e.rate, 1e-6f); else e.cancelled = true;
				MethodInfo m = FindMethod(e.mb.GetType(), e.name, 0);
				if (m == null || m.GetParameters().Length > 0)
					Log("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
				else
					Call(e.mb, e.name, null);
			}
			invokes.RemoveAll(e => e.cancelled);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (!mb.go.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			CoroutineEntry e = new CoroutineEntry { mb = mb, routine = routine };
			Step(e);
			if (!e.done) coroutines.Add(e);
			return new Coroutine();
		}

		static void Step(CoroutineEntry e)
		{
			bool more;
			try { more = e.routine.MoveNext(); }
			catch (Exception ex) { LogException(ex); more = false; }
			if (!more) { e.done = true; return; }
			WaitForSeconds w = e.routine.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds, such as a nested coroutine, resumes on the next
			// frame here, while Unity waits for a nested coroutine to finish.
			e.waitFrame = w == null;
			e.frame = Time.frameCount;
			if (w != null) e.due = Time.now + w.seconds;
		}

		static void RunCoroutines()
		{
			foreach (CoroutineEntry e in coroutines.ToArray())
			{
				if (e.done) continue;
				if (e.mb.destroyed || !e.mb.go.activeInHierarchy) { e.done = true; continue; }
				if (e.waitFrame ? Time.frameCount > e.frame : Time.now >= e.due - 1e-9) Step(e);
			}
			coroutines.RemoveAll(e => e.done);
		}

		static void MouseMessages()
		{
			Collider hit = null;
			foreach (Camera cam in Camera.Enabled().OrderByDescending(c => c.depth))
			{
				RaycastHit h;
				if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out h)) { hit = h.collider; break; }
			}
			// Only enter, exit, down, up and up-as-button are sent here, while Unity also sends
			// OnMouseOver every frame while hovering and OnMouseDrag while the button is held.
			if (hit != hover)
			{
				if (hover) hover.gameObject.SendMessage("OnMouseExit", SendMessageOptions.DontRequireReceiver);
				hover = hit;
				if (hit) hit.gameObject.SendMessage("OnMouseEnter", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.mouseDown)
			{
				pressed = hit;
				if (hit) hit.gameObject.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.mouseUp)
			{
				if (pressed)
				{
					pressed.gameObject.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
					if (pressed == hit) hit.gameObject.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
				}
				pressed = null;
			}
		}

		static void Visibility()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					Renderer r = c as Renderer;
					if (r == null) continue;
					// A renderer counts as visible whenever it is enabled and active, whatever the
					// cameras see. Unity sends OnBecameVisible only once some camera renders it,
					// so objects that are off screen stay invisible there.
					bool visible = r.enabled && go.activeInHierarchy && !go.destroyed;
					if (visible == r.wasVisible) continue;
					r.wasVisible = visible;
					foreach (Component s in go.components.ToArray())
						if (s is MonoBehaviour) Call((MonoBehaviour)s, visible ? "OnBecameVisible" : "OnBecameInvisible", null);
				}
		}

		static void DestroyPending()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o.destroyed) continue;
				GameObject g = o as GameObject;
				if (g != null)
				{
					if (g.activeInHierarchy) ChangeHierarchy(g, delegate { g.activeFlag = false; });
					if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
					List<GameObject> tree = new List<GameObject>();
					Subtree(g, tree);
					foreach (GameObject d in tree)
					{
						// No OnDestroy message is sent here, unlike Unity, which calls it on each
						// destroyed script.
						d.destroyed = true;
						foreach (Component c in d.components) c.destroyed = true;
						objects.Remove(d);
					}
				}
				else
				{
					Component c = (Component)o;
					if (c.go.activeInHierarchy) Deactivate(c);
					c.destroyed = true;
					c.go.components.Remove(c);
				}
			}
			destroyQueue.Clear();
		}

		class InvokeEntry { public MonoBehaviour mb; public string name; public double due; public float rate; public long seq; public bool cancelled; }
		class CoroutineEntry { public MonoBehaviour mb; public IEnumerator routine; public bool waitFrame, done; public int frame; public double due; }
	}

	public sealed class Coroutine { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)now; } }
		public static int frameCount { get; internal set; }
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool mouseDown, mouseUp;
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		internal static void Clear() { mouseDown = mouseUp = false; keysDown.Clear(); keysUp.Clear(); }

		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// Only the left button is known here, so the other buttons always read false, unlike
		/// Unity, which reports them.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		/// <summary>The "Jump" button is the space key.</summary>
		public static bool GetButtonUp(string buttonName) { return buttonName == "Jump" && keysUp.Contains(KeyCode.Space); }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 720;
		public static int height { get; internal set; } = 1280;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Application
	{
		public static void Quit() { EngineHost.Quit(); EngineHost.Log("Application.Quit"); }
		/// <summary>
		/// The URL is only logged here, while Unity opens it in the system's browser or matching
		/// app.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.Log("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Log(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Kept in prefs.txt, one key a line (key, type, value, tab-separated), in the folder named
	/// by GAME_PREFS_DIR, else the working folder. Save writes the file.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, KeyValuePair<char, string>> data = new Dictionary<string, KeyValuePair<char, string>>();
		static string file;

		internal static void Load(string folder)
		{
			folder = folder ?? Environment.GetEnvironmentVariable("GAME_PREFS_DIR") ?? Directory.GetCurrentDirectory();
			file = Path.Combine(folder, "prefs.txt");
			data.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3 && parts[1].Length == 1) data[parts[0]] = new KeyValuePair<char, string>(parts[1][0], Unescape(parts[2]));
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
		static void Set(string key, char type, string value)
		{
			if (file == null) Load(null);
			data[key] = new KeyValuePair<char, string>(type, value);
		}
		static string Get(string key, char type)
		{
			if (file == null) Load(null);
			KeyValuePair<char, string> v;
			return data.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
		}

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value); }
		public static int GetInt(string key, int defaultValue = 0)
		{
			int v;
			return int.TryParse(Get(key, 'i'), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue = 0f)
		{
			float v;
			return float.TryParse(Get(key, 'f'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }
		public static bool HasKey(string key) { if (file == null) Load(null); return data.ContainsKey(key); }
		public static void Save()
		{
			if (file == null) Load(null);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, data.Select(p => p.Key + "\t" + p.Value.Key + "\t" + Escape(p.Value.Value)));
		}
	}
}
