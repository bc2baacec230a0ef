// Stand-in for the Unity engine's player loop, the host's side of the engine: the scene list, the
// scenes and prefabs the start registers, the frame (Start, Update, coroutines, LateUpdate,
// animators, OnGUI, then destruction), and what the device reports: keys, touches, pause, network.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<Component> waking;
		static List<Object> doomed = new List<Object>();
		static List<Action> nextFrame = new List<Action>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>True once the game asked to quit; the start then ends the run.</summary>
		public static bool quitRequested { get; internal set; }

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		public static void RegisterPrefab(string path, Func<GameObject> build)
		{
			Resources.prefabs[path] = new Prefab(path, build);
		}

		/// <summary>Loads the first scene, then runs the RuntimeInitializeOnLoadMethod methods.</summary>
		public static void Boot(string sceneName)
		{
			SceneManagement.SceneManager.LoadScene(sceneName);
			// Unity runs these methods from every loaded script assembly; this stub scans only the
			// types of the assembly that holds Host.
			foreach (Type type in typeof(Host).Assembly.GetTypes())
			{
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute), false)) invoke(null, m, null);
				}
			}
		}

		/// <summary>Runs an answer of the device or of a plug-in at the start of the next frame.</summary>
		public static void NextFrame(Action action)
		{
			nextFrame.Add(action);
		}

		public static void Run(float seconds)
		{
			for (int i = Mathf.RoundToInt(seconds * 60); i > 0 && !quitRequested; i--) Frame();
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.now += Time.deltaTime;
			List<Action> answers = nextFrame;
			nextFrame = new List<Action>();
			foreach (Action answer in answers)
			{
				try { answer(); }
				catch (Exception e) { Debug.LogException(e); }
			}

			GameObject[] scene = objects.ToArray();
			foreach (MonoBehaviour script in scripts(scene))
			{
				if (script.started || !script.awoken) continue;
				script.started = true;
				startCoroutineOf(script, send(script, "Start"));
			}
			foreach (MonoBehaviour script in scripts(scene)) if (script.started) send(script, "Update");
			foreach (MonoBehaviour script in scripts(scene, false))
			{
				foreach (Coroutine c in script.coroutines.ToArray()) c.step();
				script.coroutines.RemoveAll(c => c.done);
			}
			foreach (MonoBehaviour script in scripts(scene)) if (script.started) send(script, "LateUpdate");
			// Animators advance here after LateUpdate, while Unity runs its animation update
			// before LateUpdate.
			foreach (Animator animator in Object.FindObjectsOfType<Animator>()) if (animator.enabled) animator.advance(Time.deltaTime);
			GUI.drawn.Clear();
			// OnGUI is sent once a frame here, while Unity calls it once per GUI event, often
			// several times a frame.
			foreach (MonoBehaviour script in scripts(scene)) if (script.started) send(script, "OnGUI");

			foreach (Object obj in doomed.ToArray()) destroyNow(obj);
			doomed.Clear();
			Input.endFrame();
		}

		static IEnumerable<MonoBehaviour> scripts(GameObject[] scene, bool enabledOnly = true)
		{
			foreach (GameObject go in scene)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour script = c as MonoBehaviour;
					if (script != null && (script.enabled || !enabledOnly) && !script.destroyed && go.activeInHierarchy) yield return script;
				}
			}
		}

		//-- device

		public static void KeyUp(KeyCode key)
		{
			Input.keysUp.Add(key);
		}

		public static void Touch(int fingerId, Vector2 position)
		{
			Input.touchDown(fingerId, position);
		}

		public static void Release(int fingerId)
		{
			Input.touchUp(fingerId);
		}

		public static void SetOnline(bool online)
		{
			// Online always reports the local-area value here, never the carrier-data one that a
			// device can give.
			Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		}

		/// <summary>The app goes to the background (true) or comes back: scripts get OnApplicationPause.</summary>
		public static void Pause(bool pause)
		{
			foreach (MonoBehaviour script in scripts(objects.ToArray())) startCoroutineOf(script, send(script, "OnApplicationPause", pause));
		}

		//-- lifecycle

		/// <summary>Builds objects (a scene or a prefab copy), then wakes what the builder added.</summary>
		internal static void build(Action builder)
		{
			List<Component> outer = waking;
			waking = new List<Component>();
			List<Component> added = waking;
			try { builder(); }
			finally { waking = outer; }
			foreach (Component c in added) wake(c);
		}

		internal static void added(Component component)
		{
			if (waking != null) waking.Add(component);
			else wake(component);
		}

		static void wake(Component component)
		{
			MonoBehaviour script = component as MonoBehaviour;
			if (script == null || script.awoken || script.destroyed || !script.gameObject.activeInHierarchy) return;
			script.awoken = true;
			send(script, "Awake");
			if (script.enabled && !script.destroyed) send(script, "OnEnable");
		}

		internal static void activationChanged(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (script == null) continue;
				if (!go.activeInHierarchy)
				{
					script.StopAllCoroutines();
					if (script.awoken && script.enabled) send(script, "OnDisable");
				}
				else if (!script.awoken) wake(script);
				else if (script.enabled) send(script, "OnEnable");
			}
		}

		internal static void destroyLater(Object obj)
		{
			doomed.Add(obj);
		}

		internal static void destroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				// A MonoBehaviour destroyed on its own gets OnDisable but no OnDestroy in this
				// stub, while Unity sends OnDestroy to such a script once it has been active.
				Component component = (Component)obj;
				if (component.gameObject.activeInHierarchy && component is MonoBehaviour && ((MonoBehaviour)component).enabled) send((MonoBehaviour)component, "OnDisable");
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) destroyNow(child.gameObject);
			if (go.activeInHierarchy) foreach (Component c in go.components) if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) send((MonoBehaviour)c, "OnDisable");
			foreach (Component c in go.components)
			{
				// OnDestroy reaches every MonoBehaviour here, even one never awoken because its
				// object was never active, while Unity calls OnDestroy only on objects that have
				// been active.
				if (c is MonoBehaviour) { ((MonoBehaviour)c).StopAllCoroutines(); send((MonoBehaviour)c, "OnDestroy"); }
				c.destroyed = true;
			}
			go.transform.SetParent(null);
			go.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>Single load: every object not kept by DontDestroyOnLoad goes first.</summary>
		internal static void loadScene(string name, bool additive)
		{
			Action builder;
			if (!scenes.TryGetValue(name, out builder))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (!additive)
			{
				foreach (GameObject go in objects.ToArray()) if (!go.persistent && go.transform.parent == null) destroyNow(go);
				Time.levelLoaded = Time.now;
			}
			build(builder);
		}

		//-- messages

		/// <summary>Calls the script's method of that name, private or inherited, as the engine does.</summary>
		internal static object send(MonoBehaviour script, string methodName, params object[] args)
		{
			MethodInfo method = find(script.GetType(), methodName, args.Length);
			return method == null ? null : invoke(script, method, args);
		}

		internal static bool sendMessage(GameObject go, string methodName)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				MethodInfo method = script == null ? null : find(script.GetType(), methodName, 0);
				if (method == null) continue;
				received = true;
				startCoroutineOf(script, invoke(script, method, new object[0]));
			}
			return received;
		}

		static void startCoroutineOf(MonoBehaviour script, object result)
		{
			IEnumerator routine = result as IEnumerator;
			if (routine != null && !script.destroyed) script.StartCoroutine(routine);
		}

		static MethodInfo find(Type type, string methodName, int argCount)
		{
			string key = type.FullName + "." + methodName;
			MethodInfo method;
			if (methods.TryGetValue(key, out method)) return method;
			for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == methodName && m.GetParameters().Length == argCount) { method = m; break; }
				}
			}
			methods[key] = method;
			return method;
		}

		static object invoke(object target, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}
	}
}
