// Stand-in for the Unity engine's player loop (UnityEngine, UnityEngine.SceneManagement): it runs
// the scripts in one process on a simulated clock, one frame being one fixed step of 0.02 s. The
// host registers the scene and prefab builders (engine scenes are not written) and advances it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static List<Object> destroyQueue = new List<Object>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int building, seq, pendingScene = -1;
		internal static int frameCount;
		internal static bool quit;

		/// <summary>The scene builders, by build index.</summary>
		public static Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		/// <summary>The prefab builders, by Resources path.</summary>
		public static Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
		/// <summary>The project's layer names.</summary>
		public static Dictionary<string, int> Layers = new Dictionary<string, int>();
		/// <summary>Every exception a script threw, as Unity's console would show it.</summary>
		public static List<string> Errors = new List<string>();
		public static int LoadedScene { get; private set; }
		public static bool QuitRequested { get { return quit; } }

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float at, rate;
		}

		/// <summary>Drops every object and pending event and sets the clock to zero.</summary>
		public static void Reset()
		{
			objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear();
			pendingAwake.Clear(); destroyQueue.Clear(); Errors.Clear();
			Physics.Clear();
			frameCount = 0; seq = 0; building = 0; pendingScene = -1; quit = false;
			Input.touches.Clear(); Input.axes.Clear(); Input.mousePosition = Vector3.zero;
		}

		public static void LoadScene(int index)
		{
			// Every root object and its subtree is destroyed at once, with OnDisable and
			// OnDestroy, and all invokes and coroutines are dropped. Unlike Unity, nothing can be
			// kept across the load, as there is no DontDestroyOnLoad here.
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null) DestroyNow(g);
			objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); Physics.Clear();
			LoadedScene = index;
			Build<object>(() => { Scenes[index](); return null; });
		}

		/// <summary>Runs the builder with Awake held back until all its objects and fields are set.</summary>
		public static T Build<T>(Func<T> builder)
		{
			building++;
			T result;
			try { result = builder(); }
			finally { building--; }
			if (building == 0)
			{
				MonoBehaviour[] list = pendingAwake.ToArray();
				pendingAwake.Clear();
				foreach (MonoBehaviour mb in list)
					if (!mb.destroyed && !mb.awoken && mb.gameObject.activeInHierarchy) Awake(mb);
			}
			return result;
		}

		public static void Run(float seconds)
		{
			// Seconds are rounded to whole 0.02 s frames. Run(1) gives 50 frames and Run(0.01)
			// none, as Math.Round takes 0.5 to the even 0. A requested quit stops the loop early.
			int n = (int)Math.Round(seconds / Time.fixedDeltaTime);
			for (int i = 0; i < n && !quit; i++) Frame();
		}

		/// <summary>
		/// Each frame runs FixedUpdate and the physics step exactly once. In Unity, frames vary in
		/// length and a frame may run them several times or not at all.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			StartPhase();
			seq++;
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (Live(mb) && mb.started) Call(mb, "FixedUpdate");
			Physics.Step();
			seq++;
			Resume(co => co.wait is WaitForFixedUpdate && co.since < seq);
			StartPhase();
			seq++;
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (Live(mb) && mb.started) Call(mb, "Update");
			seq++;
			Resume(Ready);
			foreach (Invocation inv in invokes.ToArray())
			{
				if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
				if (Time.time < inv.at - 1e-4f || !invokes.Contains(inv)) continue;
				if (inv.rate < 0) invokes.Remove(inv); else inv.at += Math.Max(inv.rate, Time.fixedDeltaTime);
				Call(inv.owner, inv.method);
			}
			foreach (MonoBehaviour mb in behaviours.ToArray()) if (Live(mb) && mb.started) Call(mb, "LateUpdate");
			EndOfFrame();
		}

		static void StartPhase()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Live(mb) && !mb.started) { mb.started = true; Call(mb, "Start"); }
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] list = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			if (pendingScene >= 0)
			{
				int index = pendingScene;
				pendingScene = -1;
				LoadScene(index);
			}
		}

		internal static void RequestScene(int index) { pendingScene = index; }

		internal static void Added(Component c)
		{
			if (c.gameObject.isPrefab) return;
			Physics.Added(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			behaviours.Add(mb);
			if (building > 0) pendingAwake.Add(mb);
			else if (mb.gameObject.activeInHierarchy) Awake(mb);
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb.enabled && mb.gameObject.activeInHierarchy && !mb.onEnableCalled && !mb.destroyed)
			{
				mb.onEnableCalled = true;
				Call(mb, "OnEnable");
			}
		}

		internal static List<GameObject> Subtree(GameObject g)
		{
			List<GameObject> l = new List<GameObject> { g };
			for (int i = 0; i < l.Count; i++)
				foreach (Transform c in l[i].transform.children) l.Add(c.gameObject);
			return l;
		}

		internal static void ActiveChanged(List<GameObject> tree, List<bool> before)
		{
			for (int i = 0; i < tree.Count; i++)
			{
				bool now = tree[i].activeInHierarchy;
				if (now == before[i]) continue;
				foreach (Component c in tree[i].components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed) continue;
					if (now)
					{
						if (!mb.awoken) { if (building == 0) Awake(mb); }
						else if (mb.enabled && !mb.onEnableCalled) { mb.onEnableCalled = true; Call(mb, "OnEnable"); }
					}
					else
					{
						StopCoroutines(mb, null);
						if (mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable"); }
					}
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
			if (mb.enabled && !mb.onEnableCalled) { mb.onEnableCalled = true; Call(mb, "OnEnable"); }
			else if (!mb.enabled && mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable"); }
		}

		internal static Transform TransformOf(Object o)
		{
			return o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
		}

		internal static Object Clone(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			// A prefab's copy is whatever its builder makes. Any other object gives a new object
			// of the same name with only a Transform, so cloning one of its components other than
			// Transform gives null. Unity instead copies the original's components with their
			// current values and names the copy with "(Clone)".
			Func<GameObject> make = source.builder ?? (() => new GameObject(source.name));
			GameObject copy = Build(make);
			return original is GameObject ? copy : (Object)copy.GetComponent(original.GetType());
		}

		internal static void Destroy(Object o)
		{
			if (o == null || o is GameObject && ((GameObject)o).isPrefab) return;
			if (!destroyQueue.Contains(o)) destroyQueue.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null) Gone(mb);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			List<GameObject> tree = Subtree(g);
			foreach (GameObject x in tree)
				foreach (Component c in x.components.ToArray())
					if (c is MonoBehaviour) Gone((MonoBehaviour)c);
			foreach (GameObject x in tree)
			{
				foreach (Component c in x.components) c.destroyed = true;
				x.destroyed = true;
				objects.Remove(x);
			}
			Transform p = g.transform.parent;
			if (p != null) p.children.Remove(g.transform);
		}

		static void Gone(MonoBehaviour mb)
		{
			StopCoroutines(mb, null);
			if (mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable"); }
			if (mb.awoken) Call(mb, "OnDestroy");
		}

		internal static MethodInfo FindMethod(Type type, string name, int argc)
		{
			string key = type.FullName + ":" + name + ":" + argc;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argc) { found = m; break; }
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a script's message method when it has one; a throw is logged, as Unity does.</summary>
		internal static void Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, args.Length);
			if (m == null) return;
			try
			{
				object r = m.Invoke(mb, args);
				IEnumerator routine = r as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine, name);
			}
			catch (TargetInvocationException e) { Error(e.InnerException.ToString()); }
		}

		internal static void Send(GameObject g, string name, object arg)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call((MonoBehaviour)c, name, arg);
		}

		internal static void Error(string message)
		{
			Errors.Add(message);
			Console.Error.WriteLine(message);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, method = name };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner && (name == null || co.method == name)) co.done = true;
		}

		static void Step(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Error(e.ToString()); co.done = true; return; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator) { co.stack.Push((IEnumerator)current); continue; }
				co.wait = current;
				co.since = seq;
				co.until = frameCount;
				if (current is WaitForSeconds) co.until = Time.time + ((WaitForSeconds)current).seconds;
				if (current is WaitForSecondsRealtime) co.until = Time.time + ((WaitForSecondsRealtime)current).seconds;
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			object w = co.wait;
			// WaitForEndOfFrame is treated like null: the coroutine resumes after Update in the
			// next frame, where Unity resumes it at the end of the same frame.
			if (w == null || w is WaitForEndOfFrame) return co.until < frameCount;
			if (w is WaitForSeconds || w is WaitForSecondsRealtime) return Time.time >= co.until - 1e-4f;
			if (w is WWW) return ((WWW)w).Finish();
			if (w is Coroutine) return ((Coroutine)w).done;
			return false;
		}

		static void Resume(Predicate<Coroutine> ready)
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && !co.owner.destroyed && ready(co)) Step(co);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Like Unity, the scene changes at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(sceneBuildIndex); }
	}
}
