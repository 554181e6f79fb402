// Sustituto simple del motor Unity: Vector3, Quaternion, Color y Rect con las reglas de Unity
// (mano izquierda, y hacia arriba; Euler gira sobre z, luego x, luego y).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
		public Vector3 (float x, float y) : this (x, y, 0) { }

		public static Vector3 one => new Vector3 (1, 1, 1);
		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 Scale (Vector3 a, Vector3 b) => new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 ClampMagnitude (Vector3 v, float max) => v.magnitude > max ? v * (max / v.magnitude) : v;
		public override string ToString () => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		static Quaternion Eje (float grados, float ex, float ey, float ez)
		{
			float s = (float)Math.Sin (grados * Math.PI / 360);
			return new Quaternion (ex * s, ey * s, ez * s, (float)Math.Cos (grados * Math.PI / 360));
		}
		public static Quaternion Euler (float x, float y, float z) => Eje (y, 0, 1, 0) * Eje (x, 1, 0, 0) * Eje (z, 0, 0, 1);
		public static Quaternion Euler (Vector3 v) => Euler (v.x, v.y, v.z);
		public static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		/// <summary>
		/// Each product is normalized in this stub, unlike Unity, whose multiplication returns the
		/// raw product; the two agree for unit rotations.
		/// </summary>
		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			Quaternion q = new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w); //sin deriva al girar muchas veces
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		// Angulos de 0 a 360, x entre -90 y 90 como en Unity
		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (y * z - w * x);
				if (Math.Abs (m12) > 0.99999f)
					return new Vector3 (Grados (Math.Asin (-Math.Sign (m12))), Grados (Math.Atan2 (-2 * (x * z - w * y), 1 - 2 * (y * y + z * z))), 0);
				return new Vector3 (Grados (Math.Asin (-m12)), Grados (Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Grados (Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}
		internal static float Grados (double radianes)
		{
			float g = (float)(radianes * 180 / Math.PI);
			g = g < 0 ? g + 360 : g;
			return g >= 360 ? g - 360 : g;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
		public static Color white => new Color (1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
		public override string ToString () => $"(x:{x:0.000}, y:{y:0.000}, width:{width:0.000}, height:{height:0.000})";
	}
}
