// Stand-in for the Unity engine (part 1 of 4): objects, game objects, components and transforms.
// Only what the game's scripts call, done as the engine does it for a 2D game: rotations are about
// the z axis alone. Engine (part 4) runs the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		private static int created;

		public string name;
		internal readonly int id = ++created;
		internal bool destroyed;
		internal bool doomed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b){
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			if(aGone || bGone){
				return aGone && bGone;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b){
			return !(a == b);
		}

		public override bool Equals(object other){
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode(){
			return id;
		}

		/// <summary>
		/// Takes effect at the end of the frame. Destroying nothing does nothing.
		/// </summary>
		public static void Destroy(Object target){
			if(target != null){
				Engine.destroyLater(target);
			}
		}

		/// <summary>
		/// Builds a fresh copy of a prefab that Resources.Load gave.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject copy = ((Prefab)original).build();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}//Object

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public Camera camera {
			get { return GetComponent<Camera>(); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour){
				Engine.behaviours.Add((MonoBehaviour)(object)component);
			}
			return component;
		}

		public T GetComponent<T>(){
			foreach(Component component in components){
				if(component is T){
					return (T)(object)component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// This object's own components first, then its children's, depth-first in order.
		/// </summary>
		public T[] GetComponentsInChildren<T>(){
			List<T> found = new List<T>();
			collect(this, found);
			return found.ToArray();
		}

		private static void collect<T>(GameObject owner, List<T> found){
			foreach(Component component in owner.components){
				if(component is T){
					found.Add((T)(object)component);
				}
			}
			foreach(Transform child in owner.transform.children){
				collect(child.gameObject, found);
			}
		}

		/// <summary>
		/// This object's own components first, then its parent's, and on up.
		/// </summary>
		public T[] GetComponentsInParent<T>(){
			List<T> found = new List<T>();
			for(Transform level = transform; level != null; level = level.parent){
				foreach(Component component in level.gameObject.components){
					if(component is T){
						found.Add((T)(object)component);
					}
				}
			}
			return found.ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag){
			foreach(GameObject candidate in Engine.objects){
				if(candidate.tag == tag && !candidate.doomed){
					return candidate;
				}
			}
			return null;
		}
	}//GameObject

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return gameObject.GetComponent<Renderer>(); }
		}

		public Camera camera {
			get { return gameObject.GetComponent<Camera>(); }
		}

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(){
			return gameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInParent<T>(){
			return gameObject.GetComponentsInParent<T>();
		}
	}//Component

	public class Behaviour : Component {
		public bool enabled = true;
	}//Behaviour

	/// <summary>
	/// The engine calls Start once and then Update every frame, private as they are.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool started;
	}//MonoBehaviour

	/// <summary>
	/// Place, turn about z and scale, each relative to the parent; a child's world place follows its
	/// parent's position, rotation and scale.
	/// </summary>
	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		private float localAngle;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent { get; private set; }

		/// <summary>
		/// Keeps the local place and size, or with worldPositionStays the world position.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays){
			Vector3 world = position;
			if(parent != null){
				parent.children.Remove(this);
			}
			parent = newParent;
			if(parent != null){
				parent.children.Add(this);
			}
			if(worldPositionStays){
				position = world;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.toWorld(localPosition); }
			set { localPosition = parent == null ? value : parent.toLocal(value); }
		}

		public Quaternion rotation {
			get { return new Quaternion(worldAngle()); }
			set { localAngle = value.eulerAngles.z - (parent == null ? 0 : parent.worldAngle()); }
		}

		public void Rotate(Vector3 axis, float angle){
			localAngle += angle * axis.z / axis.magnitude;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle){
			float turn = angle * axis.z / axis.magnitude;
			Vector3 offset = turnBy(position - point, turn);
			position = new Vector3(point.x + offset.x, point.y + offset.y, position.z);
			localAngle += turn;
		}

		internal float worldAngle(){
			return localAngle + (parent == null ? 0 : parent.worldAngle());
		}

		internal Vector3 worldScale(){
			Vector3 above = parent == null ? new Vector3(1, 1, 1) : parent.worldScale();
			return new Vector3(above.x * localScale.x, above.y * localScale.y, above.z * localScale.z);
		}

		// A point of this transform's own space, in world space.
		private Vector3 toWorld(Vector3 point){
			Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			Vector3 inParent = localPosition + turnBy(scaled, localAngle);
			return parent == null ? inParent : parent.toWorld(inParent);
		}

		// A world point, in this transform's own space.
		private Vector3 toLocal(Vector3 point){
			Vector3 inParent = parent == null ? point : parent.toLocal(point);
			Vector3 turned = turnBy(inParent - localPosition, -localAngle);
			return new Vector3(turned.x / localScale.x, turned.y / localScale.y, turned.z / localScale.z);
		}

		internal static Vector3 turnBy(Vector3 point, float degrees){
			double radians = degrees * Math.PI / 180;
			float cos = (float)Math.Cos(radians);
			float sin = (float)Math.Sin(radians);
			return new Vector3(point.x * cos - point.y * sin, point.x * sin + point.y * cos, point.z);
		}
	}//Transform
}
