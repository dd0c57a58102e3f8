// Stand-in for the Unity engine's run time: the scenes and prefabs that a host registers, the frame
// loop (FixedUpdate, physics, Update, coroutines, LateUpdate, OnGUI), the lifecycle messages,
// Instantiate, Destroy and level loading. The host (example/) drives it through these entry points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool buildingAssets;
		static int batch;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
		static readonly List<KeyValuePair<float, Object>> doomed = new List<KeyValuePair<float, Object>>();
		static string pendingLevel;
		static float fixedAccumulator;

		/// <summary>Where the run's messages go: Debug.Log and the services' stand-ins write here.</summary>
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitRequested;
		/// <summary>How many scenes have been loaded (the host waits for a new one to start).</summary>
		public static int LevelsLoaded;

		internal class InvokeCall { public MonoBehaviour owner; public string method; public float time; }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterPrefab(string name, Func<GameObject> build) { prefabBuilders[name] = build; prefabs.Remove(name); }

		/// <summary>Drops every object, coroutine and time of a previous run (tests start from here).</summary>
		public static void Reset() {
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed) MarkDestroyed(go);
			objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); prefabs.Clear();
			pendingLevel = null; fixedAccumulator = 0; QuitRequested = false;
			Time.Reset(); Input.Reset(); Physics.Clear();
			Application.loadedLevelName = "";
		}

		internal static Object LoadPrefab(string name) {
			GameObject go;
			if (prefabs.TryGetValue(name, out go)) return go;
			Func<GameObject> build;
			if (!prefabBuilders.TryGetValue(name, out build)) return null;
			bool was = buildingAssets; buildingAssets = true;
			try { go = build(); } finally { buildingAssets = was; }
			prefabs[name] = go;
			return go;
		}

		/// <summary>Replaces the scene by the one registered under that name; objects kept by DontDestroyOnLoad stay.</summary>
		public static void LoadScene(string name) {
			Action build;
			if (!scenes.TryGetValue(name, out build)) throw new ArgumentException("no scene " + name);
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.transform.root.gameObject.keep) DestroyNow(go);
			coroutines.RemoveAll(c => c.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			pendingLevel = null;
			LevelsLoaded++;
			Application.loadedLevelName = name;
			Time.levelStart = Time.time;
			batch++;
			try { build(); } finally { batch--; }
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Wake(go);
		}

		internal static void RequestLoad(string name) { pendingLevel = name; }

		/// <summary>Runs one frame of the game.</summary>
		public static void Frame() {
			float dt = Time.frameStep * Time.timeScale;
			Time.time += dt;
			fixedAccumulator += dt;
			while (dt > 0 && fixedAccumulator >= Time.fixedDeltaTime - 1e-6f) {
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.deltaTime = dt;
			Broadcast("Update");
			RunCoroutines();
			foreach (InvokeCall i in invokes.ToArray())
				if (i.time <= Time.time + 1e-5f) { invokes.Remove(i); if (!i.owner.destroyed) Call(i.owner, i.method, null); }
			Broadcast("LateUpdate");
			// OnGUI runs once per frame here, with no event. Unity calls it at least once per
			// frame and often several times, once for each GUI event such as layout and repaint.
			Broadcast("OnGUI");
			EndOfFrame();
		}

		public static void Frames(int n) { for (int i = 0; i < n && !QuitRequested; i++) Frame(); }

		static void EndOfFrame() {
			foreach (KeyValuePair<float, Object> d in doomed.ToArray())
				if (d.Key <= Time.time + 1e-5f) { doomed.Remove(d); DestroyNow(d.Value); }
			Time.frameCount++;
			Input.EndFrame();
			if (pendingLevel != null) LoadScene(pendingLevel);
		}

		/// <summary>The scene's object of that name, active or not (for the host's inspection).</summary>
		public static GameObject FindAny(string name) {
			foreach (GameObject go in objects) if (go.name == name) return go;
			return null;
		}

		internal static IEnumerable<GameObject> Active() {
			foreach (GameObject go in objects.ToArray()) if (go.activeInHierarchy) yield return go;
		}

		static void Broadcast(string message) {
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !b.enabled || !go.activeInHierarchy) continue;
					if (!b.awoken) continue;
					if (!b.started) { b.started = true; RunMessage(b, "Start"); if (!b.enabled || !go.activeInHierarchy) continue; }
					Call(b, message, null);
				}
			}
		}

		static void RunMessage(MonoBehaviour b, string message) {
			object r = Call(b, message, null);
			if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r, message);
		}

		// ---- lifecycle

		internal static void Added(Component c) {
			if (c.gameObject.asset || batch > 0) return;
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && c.gameObject.activeInHierarchy) WakeOne(b);
		}

		static void WakeOne(MonoBehaviour b) {
			if (!b.awoken) { b.awoken = true; RunMessage(b, "Awake"); }
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) RunMessage(b, "OnEnable");
		}

		static void Wake(GameObject go) {
			if (go.asset || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour && !c.destroyed) WakeOne((MonoBehaviour)c);
			foreach (Transform t in go.transform) Wake(t.gameObject);
		}

		static void Sleep(GameObject go) {
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				coroutines.RemoveAll(k => k.owner == b);
				if (b.awoken && b.enabled) Call(b, "OnDisable", null);
			}
			foreach (Transform t in go.transform) if (t.gameObject.active) Sleep(t.gameObject);
		}

		internal static void SetActive(GameObject go, bool value) {
			if (go.active == value) return;
			bool was = go.activeInHierarchy;
			go.active = value;
			if (go.asset || batch > 0) return;
			if (was && !go.activeInHierarchy) Sleep(go);
			else if (!was && go.activeInHierarchy) Wake(go);
		}

		internal static void EnabledChanged(Behaviour b) {
			MonoBehaviour m = b as MonoBehaviour;
			if (m == null || !m.awoken || !b.gameObject.activeInHierarchy) return;
			Call(m, b.enabled ? "OnEnable" : "OnDisable", null);
		}

		internal static void Destroy(Object obj, float t) {
			if (ReferenceEquals(obj, null)) return;
			doomed.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		static void DestroyNow(Object obj) {
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null) {
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				MarkDestroyed(go);
			} else {
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				coroutines.RemoveAll(k => k.owner == c);
			}
		}

		static void MarkDestroyed(GameObject go) {
			foreach (Transform t in go.transform) MarkDestroyed(t.gameObject);
			foreach (Component c in go.components) {
				// Only OnDestroy is called here. Unity first calls OnDisable on each enabled
				// behaviour of an active object that is destroyed, and then calls OnDestroy.
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy", null);
				c.destroyed = true;
			}
			go.destroyed = true;
			objects.Remove(go);
			coroutines.RemoveAll(k => k.owner.gameObject == go);
		}

		// ---- messages, found by name whether public or private, in the class or a base class

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static MethodInfo Method(Type type, string name, bool withArg) {
			string key = type.FullName + "." + name + withArg;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == (withArg ? 1 : 0)) { m = mi; break; }
			methods[key] = m;
			return m;
		}

		/// <summary>Calls the named method of a behaviour, with one argument or none; null when it has none.</summary>
		internal static object Call(MonoBehaviour b, string name, object arg) {
			MethodInfo m = arg != null ? Method(b.GetType(), name, true) ?? Method(b.GetType(), name, false) : Method(b.GetType(), name, false);
			if (m == null) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		/// <summary>Sends a message to every behaviour on the object (disabled ones too, as the engine does).</summary>
		internal static void Send(GameObject go, string name, object arg, bool disabledToo) {
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.destroyed && (disabledToo || b.enabled)) Call(b, name, arg);
			}
		}

		// ---- coroutines and Invoke

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method) {
			Coroutine c = new Coroutine { owner = owner, routine = routine, method = method };
			if (routine == null) { c.done = true; return c; }
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which) {
			foreach (Coroutine c in coroutines.ToArray()) if (c.owner == owner && which(c)) { c.done = true; coroutines.Remove(c); }
		}

		static void Step(Coroutine c) {
			if (!c.routine.MoveNext()) { c.done = true; coroutines.Remove(c); return; }
			object y = c.routine.Current;
			c.resumeFrame = Time.frameCount + 1;
			c.waitUntil = 0; c.waitFor = null;
			if (y is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
			else if (y is Coroutine) c.waitFor = (Coroutine)y;
			else if (y is IEnumerator) c.waitFor = StartCoroutine(c.owner, (IEnumerator)y, null);
		}

		static void RunCoroutines() {
			foreach (Coroutine c in coroutines.ToArray()) {
				if (c.done || !coroutines.Contains(c)) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
				if (c.resumeFrame > Time.frameCount || c.waitUntil > Time.time + 1e-5f || (c.waitFor != null && !c.waitFor.done)) continue;
				Step(c);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time) {
			invokes.Add(new InvokeCall { owner = owner, method = method, time = Time.time + time });
		}

		// ---- Instantiate: copies the object tree; references inside the tree point at the copies

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			batch++;
			GameObject copy;
			try {
				copy = CopyTree(source, map);
				foreach (KeyValuePair<Object, Object> p in map)
					if (p.Key is Component) CopyFields(p.Key, p.Value, map);
			} finally { batch--; }
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			// A copy made while a scene is being built gets its Awake and OnEnable only when
			// LoadScene wakes the root objects after the build. Unity runs Awake at once, inside
			// Instantiate.
			if (batch == 0) Wake(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
			map[source] = go;
			foreach (Component c in source.components) {
				if (c.destroyed) continue;
				Component n = c is Transform ? go.transform : (Component)Activator.CreateInstance(c.GetType());
				if (!(c is Transform)) { n.gameObject = go; go.components.Add(n); }
				map[c] = n;
			}
			foreach (Transform t in source.transform) CopyTree(t.gameObject, map).transform.SetParent(go.transform, false);
			return go;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map) {
			if (from is Behaviour) ((Behaviour)to).SetEnabledQuietly(((Behaviour)from).enabled);
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Private fields are copied here even when they carry no SerializeField.
					// Unity's Instantiate copies only serialized fields, so any other field of the
					// copy keeps the value that its new instance is given.
					if (!f.IsNotSerialized && !f.IsInitOnly) f.SetValue(to, Map(f.GetValue(from), map));
				}
		}

		static object Map(object v, Dictionary<Object, Object> map) {
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = v as Array;
			if (a != null) {
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
				return n;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType) {
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Map(e, map));
				return n;
			}
			// Any other reference, such as an instance of a System.Serializable class, whether in
			// a field or as an element of an array or list, is kept as the same object, so the
			// copy and the original share it. Unity's Instantiate gives the copy its own instance
			// of such a field.
			return v;
		}
	}

}
