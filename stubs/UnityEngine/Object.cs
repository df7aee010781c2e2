// A stand-in for the Unity engine, which no registry serves: a scene's objects, their components
// and the frame loop, with only what the game's scripts and the example host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal static List<(GameObject obj, double due)> destroys = new List<(GameObject, double)> ();

		/// <summary>
		/// True for any non-null reference, even an object Destroy has removed from the scene,
		/// unlike Unity, where a destroyed object tests false.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }

		/// <summary>
		/// Unlike Unity, the copy has no children and is active whatever the original's state. Each
		/// cloned script also keeps the original's started flag, so a copy of a script that has
		/// already started never gets Start.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var from = (GameObject)original;
			var copy = new GameObject (from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			foreach (var c in from.components) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			return copy;
		}

		/// <summary>
		/// Casts to GameObject, so passing a component throws here, unlike Unity, which destroys
		/// just that component.
		/// </summary>
		public static void Destroy (Object obj, float t) { destroys.Add (((GameObject)obj, MonoBehaviour.now + t)); }

		internal static void DestroyDue () {
			foreach (var d in destroys.Where (d => d.due <= MonoBehaviour.now + 1e-9).ToList ()) {
				destroys.Remove (d);
				GameObject.scene.Remove (d.obj);
			}
			MonoBehaviour.StopInactive ();
		}
	}

	public class GameObject : Object {
		/// <summary>The loaded scene's objects, in the order made.</summary>
		public static List<GameObject> scene = new List<GameObject> ();
		public string name, tag;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		public bool activeInHierarchy => active && scene.Contains (this) && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
			MonoBehaviour.StopInactive ();
		}

		public static GameObject Find (string name) { return scene.FirstOrDefault (o => o.name == name && o.activeInHierarchy); }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }

		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }

		public T AddComponent<T> () where T : Component, new() {
			// No Awake runs here, unlike Unity, which calls it when the component is added.
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		/// <summary>Calls the method on every script of this object while it is active.</summary>
		public void SendMessage (string methodName, object value = null) {
			// A name that no script has is ignored silently, unlike Unity's default, which logs an
			// error.
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				b.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal static double now;
		static long frame;
		static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)> ();
		bool started;

		public static void print (object message) { Console.Error.WriteLine (message); }

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				routines.Add ((this, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) { StartCoroutine (Repeat (methodName, time, repeatRate)); }

		IEnumerator Repeat (string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds (time);
			while (true) {
				Call (methodName);
				yield return new WaitForSeconds (repeatRate);
			}
		}

		internal void Call (string methodName, object value = null) {
			var m = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null || !gameObject.activeInHierarchy)
				return;
			if (m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value }) is IEnumerator routine)
				StartCoroutine (routine);
		}

		internal static void StopInactive () { routines.RemoveAll (r => !r.owner.gameObject.activeInHierarchy); }

		/// <summary>
		/// Runs one frame of 1/60 s: a level load that the host asked for, Start, the host's messages
		/// (input and contacts), Update, due coroutines, LateUpdate, due Destroy calls, then a level
		/// load asked for during the frame.
		/// </summary>
		public static void Frame (Action messages = null) {
			LoadAsked ();
			now = ++frame / 60.0;
			var all = GameObject.scene.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in all.Where (b => !b.started && b.gameObject.activeInHierarchy)) {
				b.started = true;
				b.Call ("Start");
			}
			messages?.Invoke ();
			foreach (var b in all.Where (b => b.started))
				b.Call ("Update");
			foreach (var r in routines.Where (r => r.due <= now + 1e-9).ToList ())
				if (routines.Remove (r))
					r.owner.StartCoroutine (r.routine);
			foreach (var b in all.Where (b => b.started))
				b.Call ("LateUpdate");
			DestroyDue ();
			Input.Release ();
			LoadAsked ();
		}

		static void LoadAsked () {
			if (Application.pending < 0)
				return;
			destroys.Clear ();
			GameObject.scene.Clear ();
			routines.Clear ();
			Application.Load ();
		}
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);
		internal Transform parent;

		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion localRotation { get => rotation; set => rotation = value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value.x, value.y, value.z); }
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		/// <summary>Links activation only: positions stay world positions.</summary>
		public void SetParent (Transform p) { parent = p; }

		public void Translate (Vector3 translation) { position += rotation * translation; }

		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }

		public void LookAt (Transform target) {
			var d = target.position - position;
			rotation = Quaternion.Euler (-Mathf.Deg (Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z))), Mathf.Deg (Math.Atan2 (d.x, d.z)), 0);
		}
	}
}
