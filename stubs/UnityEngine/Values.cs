// Stand-in for the Unity engine (part 2 of 4): vectors, rotations, colours and Mathf.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v){
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v){
			return new Vector2(v.x, v.y);
		}

		/// <summary>
		/// Rounds to two places and drops trailing zeros, while Unity prints a fixed number of
		/// decimals.
		/// </summary>
		public override string ToString(){
			return "(" + Math.Round(x, 2) + ", " + Math.Round(y, 2) + ")";
		}
	}//Vector2

	public struct Vector3 {
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}//Vector3

	/// <summary>
	/// A turn about the z axis; eulerAngles.z runs from 0 up to 360 as in the engine.
	/// </summary>
	public struct Quaternion {
		private readonly float degrees;

		public static readonly Quaternion identity = new Quaternion(0);

		internal Quaternion(float degrees){
			this.degrees = degrees;
		}

		public Vector3 eulerAngles {
			get { return new Vector3(0, 0, ((degrees % 360) + 360) % 360); }
		}
	}//Quaternion

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}//Color

	public struct Bounds {
		public Vector3 extents;
	}//Bounds

	public static class Mathf {
		public static float Pow(float f, float p){
			return (float)Math.Pow(f, p);
		}
	}//Mathf
}
