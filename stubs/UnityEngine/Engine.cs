// Stand-in for the Unity engine (part 4 of 4): the frame loop, 2D triggers, input, the screen, time,
// random numbers, PlayerPrefs kept in a file, resources, the log, Social and the Android Java bridge.
// Engine, Input.setTouches, Input.setKeysDown, Resources.registerPrefab, PlayerPrefs.path and
// Debug.printed are the host's side, for the program that plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<Object> doomed = new List<Object>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>
		/// Every object of the scene, in creation order.
		/// </summary>
		public static IEnumerable<GameObject> scene {
			get { return objects; }
		}

		/// <summary>
		/// Empties the scene, as a fresh start of the game would find it.
		/// </summary>
		public static void reset(){
			objects.Clear();
			behaviours.Clear();
			doomed.Clear();
			touching.Clear();
			Resources.clear();
			Input.setTouches();
			Input.setKeysDown();
			Debug.printed.Clear();
			AudioListener.volume = 1;
			Social.Active = null;
		}

		/// <summary>
		/// One frame: Start once on every behaviour not yet started, Update on each live one in
		/// creation order, then the trigger events, then the destroys. An exception in a script is
		/// printed and the frame goes on, as in the engine.
		/// </summary>
		public static void frame(){
			foreach(MonoBehaviour behaviour in behaviours.ToArray()){
				if(!behaviour.started && live(behaviour)){
					behaviour.started = true;
					send(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in behaviours.ToArray()){
				if(behaviour.started && behaviour.enabled && live(behaviour)){
					send(behaviour, "Update");
				}
			}
			triggers();
			foreach(Object target in doomed){
				finish(target);
			}
			doomed.Clear();
		}

		internal static void destroyLater(Object target){
			// The engine refuses to destroy a Transform on its own.
			if(target is Transform){
				return;
			}
			mark(target);
			doomed.Add(target);
		}

		private static void mark(Object target){
			target.doomed = true;
			if(target is GameObject){
				foreach(Component component in ((GameObject)target).components){
					component.doomed = true;
				}
				foreach(Transform child in ((GameObject)target).transform.children){
					mark(child.gameObject);
				}
			}
		}

		private static void finish(Object target){
			if(target.destroyed){
				return;
			}
			target.destroyed = true;
			if(target is GameObject){
				GameObject gone = (GameObject)target;
				foreach(Transform child in gone.transform.children.ToArray()){
					finish(child.gameObject);
				}
				gone.transform.SetParent(null, false);
				foreach(Component component in gone.components){
					component.destroyed = true;
					if(component is MonoBehaviour){
						behaviours.Remove((MonoBehaviour)component);
					}
				}
				objects.Remove(gone);
			}
			else {
				Component gone = (Component)target;
				gone.gameObject.components.Remove(gone);
				if(gone is MonoBehaviour){
					behaviours.Remove((MonoBehaviour)gone);
				}
			}
		}

		private static bool live(Component component){
			return !component.doomed && !component.destroyed;
		}

		private static void send(MonoBehaviour behaviour, string message, params object[] arguments){
			MethodInfo method;
			if(!methods.TryGetValue((behaviour.GetType(), message), out method)){
				method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(behaviour.GetType(), message)] = method;
			}
			if(method == null){
				return;
			}
			try {
				method.Invoke(behaviour, arguments);
			}
			catch(TargetInvocationException e){
				Debug.Log("error in " + behaviour.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		private static void triggers(){
			List<Collider2D> colliders = new List<Collider2D>();
			foreach(GameObject owner in objects){
				foreach(Component component in owner.components){
					if(component is Collider2D && ((Collider2D)component).enabled && live(component)){
						colliders.Add((Collider2D)component);
					}
				}
			}
			// Sweep along x: only colliders whose spans meet are tested.
			List<Shape> shapes = colliders.Select(c => new Shape(c)).OrderBy(s => s.left).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for(int i = 0; i < shapes.Count; i++){
				for(int j = i + 1; j < shapes.Count && shapes[j].left <= shapes[i].right; j++){
					if(shapes[i].owner.gameObject != shapes[j].owner.gameObject && shapes[i].overlaps(shapes[j])){
						now.Add(pair(shapes[i].owner, shapes[j].owner));
					}
				}
			}
			foreach((Collider2D, Collider2D) met in now){
				if(!touching.Contains(met)){
					tell(met.Item1, "OnTriggerEnter2D", met.Item2);
					tell(met.Item2, "OnTriggerEnter2D", met.Item1);
				}
			}
			foreach((Collider2D, Collider2D) parted in touching){
				if(!now.Contains(parted)){
					tell(parted.Item1, "OnTriggerExit2D", parted.Item2);
					tell(parted.Item2, "OnTriggerExit2D", parted.Item1);
				}
			}
			touching = now;
		}

		private static (Collider2D, Collider2D) pair(Collider2D a, Collider2D b){
			return a.id < b.id ? (a, b) : (b, a);
		}

		private static void tell(Collider2D receiver, string message, Collider2D other){
			if(receiver.gameObject.destroyed){
				return;
			}
			foreach(Component component in receiver.gameObject.components.ToArray()){
				if(component is MonoBehaviour){
					send((MonoBehaviour)component, message, other);
				}
			}
		}

		// A collider in world space: a circle, or a box turned about its centre.
		private class Shape {
			public readonly Collider2D owner;
			public readonly Vector3 centre;
			public readonly float radius, halfWidth, halfHeight, angle, left, right;

			public Shape(Collider2D collider){
				owner = collider;
				centre = collider.transform.position;
				Vector3 scale = collider.transform.worldScale();
				angle = collider.transform.worldAngle();
				if(collider is CircleCollider2D){
					radius = ((CircleCollider2D)collider).radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
					left = centre.x - radius;
					right = centre.x + radius;
				}
				else {
					Vector2 size = ((BoxCollider2D)collider).size;
					halfWidth = Math.Abs(size.x * scale.x) / 2;
					halfHeight = Math.Abs(size.y * scale.y) / 2;
					float reach = (float)Math.Sqrt(halfWidth * halfWidth + halfHeight * halfHeight);
					left = centre.x - reach;
					right = centre.x + reach;
				}
			}

			public bool overlaps(Shape other){
				if(owner is CircleCollider2D && other.owner is CircleCollider2D){
					float dx = centre.x - other.centre.x, dy = centre.y - other.centre.y;
					return dx * dx + dy * dy < (radius + other.radius) * (radius + other.radius);
				}
				if(owner is CircleCollider2D){
					return other.overlaps(this);
				}
				if(other.owner is BoxCollider2D){
					return false;    // two boxes never meet in this game
				}
				// The circle's centre in the box's own frame, then the nearest point of the box.
				Vector3 inBox = Transform.turnBy(other.centre - centre, -angle);
				float nearX = Math.Clamp(inBox.x, -halfWidth, halfWidth);
				float nearY = Math.Clamp(inBox.y, -halfHeight, halfHeight);
				float ox = inBox.x - nearX, oy = inBox.y - nearY;
				return ox * ox + oy * oy < other.radius * other.radius;
			}
		}//Shape
	}//Engine

	public enum KeyCode { Space = 32 }

	public struct Touch {
		public Vector2 position;
	}//Touch

	public static class Input {
		private static Touch[] touches = new Touch[0];
		private static KeyCode[] keysDown = new KeyCode[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index){
			if(index < 0 || index >= touches.Length){
				throw new ArgumentException("Index out of bounds.");
			}
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key){
			return keysDown.Contains(key);
		}

		/// <summary>
		/// The fingers on the screen for the frames to come, in pixels from the bottom left.
		/// </summary>
		public static void setTouches(params Vector2[] positions){
			touches = positions.Select(p => new Touch { position = p }).ToArray();
		}

		public static void setKeysDown(params KeyCode[] keys){
			keysDown = keys;
		}
	}//Input

	/// <summary>
	/// A phone's screen: 1080 x 1920 unless the host sets others.
	/// </summary>
	public static class Screen {
		public static int width = 1080;
		public static int height = 1920;
		public static float dpi = 480;
	}//Screen

	public static class Time {
		public static readonly float deltaTime = 1f / 60;
	}//Time

	public static class Random {
		private static System.Random generator = new System.Random();

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range(int min, int max){
			return max > min ? generator.Next(min, max) : min;
		}

		public static void InitState(int seed){
			generator = new System.Random(seed);
		}
	}//Random

	public static class Application {
		public static int targetFrameRate = -1;

		public static void OpenURL(string url){
			Debug.Log("address opened: " + url);
		}
	}//Application

	/// <summary>
	/// Kept in a file, one key=value a line, so the next run sees what this one saved.
	/// </summary>
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";

		private static Dictionary<string, int> values;
		private static string readFrom;

		public static bool HasKey(string key){
			return stored().ContainsKey(key);
		}

		public static int GetInt(string key){
			int value;
			return stored().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value){
			stored()[key] = value;
			File.WriteAllLines(path, values.Select(entry => entry.Key + "=" + entry.Value));
		}

		private static Dictionary<string, int> stored(){
			if(values == null || readFrom != path){
				values = new Dictionary<string, int>();
				readFrom = path;
				if(File.Exists(path)){
					foreach(string line in File.ReadAllLines(path)){
						int split = line.LastIndexOf('=');
						values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
					}
				}
			}
			return values;
		}
	}//PlayerPrefs

	/// <summary>
	/// What would reach a device or a service is logged here, for the host to read and clear.
	/// </summary>
	public static class Debug {
		public static readonly List<string> printed = new List<string>();

		public static void Log(object message){
			printed.Add(message.ToString());
		}
	}//Debug

	internal class Prefab : Object {
		public readonly Func<GameObject> build;

		public Prefab(Func<GameObject> build){
			this.build = build;
		}
	}//Prefab

	public static class Resources {
		private static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		private static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

		/// <summary>
		/// A prefab the host makes: build gives a fresh copy each time.
		/// </summary>
		public static void registerPrefab(string name, Func<GameObject> build){
			prefabs[name] = build;
		}

		internal static void clear(){
			prefabs.Clear();
			placeholders.Clear();
		}

		public static Object Load(string path){
			Func<GameObject> build;
			return prefabs.TryGetValue(path, out build) ? new Prefab(build) : null;
		}

		/// <summary>
		/// Sprites and sounds: the art is missing, so each is a blank placeholder named after its path.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() {
			Object found;
			if(!placeholders.TryGetValue(typeof(T).Name + path, out found)){
				T made = new T();
				made.name = path;
				if(made is Sprite){
					((Sprite)(object)made).bounds.extents = new Vector3(0.5f, 0.5f, 0);
				}
				found = made;
				placeholders[typeof(T).Name + path] = found;
			}
			return (T)found;
		}
	}//Resources

	/// <summary>
	/// Routed to the platform that was activated.
	/// </summary>
	public static class Social {
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback){
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievement, double progress, Action<bool> callback){
			Active.ReportProgress(achievement, progress, callback);
		}
	}//Social

	/// <summary>
	/// The engine's bridge to Android's Java: no phone here, so each call that reaches it is printed.
	/// </summary>
	public class AndroidJavaObject {
		private readonly string described;

		public AndroidJavaObject(string className){
			described = className;
		}

		public T GetStatic<T>(string field) where T : AndroidJavaObject {
			return (T)new AndroidJavaObject(described + "." + field);
		}

		public T Call<T>(string method, params object[] arguments) where T : AndroidJavaObject {
			return (T)new AndroidJavaObject(call(method, arguments));
		}

		public void Call(string method, params object[] arguments){
			call(method, arguments);
		}

		private string call(string method, object[] arguments){
			string made = described + "." + method + "(" + string.Join(", ", arguments) + ")";
			Debug.Log("android: " + made);
			return made;
		}
	}//AndroidJavaObject

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className){
		}
	}//AndroidJavaClass
}

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		void Authenticate(System.Action<bool> callback);
	}//ILocalUser

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, System.Action<bool> callback);
		void ReportProgress(string achievement, double progress, System.Action<bool> callback);
	}//ISocialPlatform
}
