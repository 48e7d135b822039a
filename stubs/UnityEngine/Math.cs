// Stand-in for the game engine's maths, random numbers and ray casts (UnityEngine): only the
// members that src/ calls.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 zero;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float)Math.Sqrt (Dot (this, this)); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 to = target - current;
			float distance = to.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + to * (maxDistanceDelta / distance);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	// Rotation is not modelled: the scripts only pass the identity.
	public struct Quaternion
	{
		public static Quaternion identity;
	}

	// Only translation and scale, which is all the scripts put in GUI.matrix.
	public struct Matrix4x4
	{
		internal Vector3 position, scale;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { position = pos, scale = s };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// The maximum is excluded.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest collider that the ray enters, or leaves when it starts inside one.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction * (1 / direction.magnitude);
			float nearest = float.MaxValue;
			foreach (GameObject o in Engine.objects) {
				SphereCollider c = o.GetComponent<SphereCollider> ();
				if (!c)
					continue;
				Vector3 to = o.transform.position - origin;
				float along = Vector3.Dot (to, d);
				float inside = c.radius * c.radius - (Vector3.Dot (to, to) - along * along);
				if (inside < 0)
					continue;
				float t = along - (float)Math.Sqrt (inside);
				// Unlike this stub, Unity's Physics.Raycast does not detect a collider whose
				// volume holds the ray's origin, so there such a sphere would give no hit.
				if (t < 0)
					t = along + (float)Math.Sqrt (inside);
				if (t >= 0 && t < nearest) {
					nearest = t;
					hitInfo.transform = o.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
