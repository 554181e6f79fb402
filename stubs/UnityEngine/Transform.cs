// Sustituto simple del motor Unity: Transform, con valores locales relativos al padre.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 posicion;
		Quaternion giro = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform padre;
		internal List<Transform> hijos = new List<Transform> ();

		public Transform parent => padre;

		/// <summary>
		/// With worldPositionStays true, only world position and rotation are kept, unlike Unity,
		/// which also adjusts localScale to keep the world scale.
		/// </summary>
		public void SetParent (Transform nuevo, bool worldPositionStays)
		{
			Vector3 p = position;
			Quaternion q = rotation;
			padre?.hijos.Remove (this);
			padre = nuevo;
			padre?.hijos.Add (this);
			if (worldPositionStays) 
			{
				position = p;
				rotation = q;
			}
		}

		public Vector3 localPosition { get => posicion; set => posicion = value; }
		public Quaternion localRotation { get => giro; set => giro = value; }
		public Vector3 lossyScale => padre == null ? localScale : Vector3.Scale (padre.lossyScale, localScale);

		public Vector3 position
		{
			get => padre == null ? posicion : padre.TransformPoint (posicion);
			set => posicion = padre == null ? value : padre.InverseTransformPoint (value);
		}
		public Quaternion rotation
		{
			get => padre == null ? giro : padre.rotation * giro;
			set => giro = padre == null ? value : Quaternion.Inverse (padre.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value); }
		public Vector3 localEulerAngles { get => giro.eulerAngles; set => giro = Quaternion.Euler (value); }

		public Vector3 forward => rotation * new Vector3 (0, 0, 1);
		public Vector3 right => rotation * new Vector3 (1, 0, 0);
		public Vector3 up => rotation * new Vector3 (0, 1, 0);

		public Vector3 TransformPoint (Vector3 p) => position + rotation * Vector3.Scale (lossyScale, p);
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 v = Quaternion.Inverse (rotation) * (p - position), e = lossyScale;
			return new Vector3 (e.x == 0 ? 0 : v.x / e.x, e.y == 0 ? 0 : v.y / e.y, e.z == 0 ? 0 : v.z / e.z);
		}

		// En el espacio propio del objeto, como Space.Self
		public void Translate (Vector3 traslado) => position += rotation * traslado;
		public void Rotate (Vector3 eulers) => giro = giro * Quaternion.Euler (eulers);

		// Los scripts siempre pasan el eje y como arriba, asi que no hay giro sobre z
		public void LookAt (Vector3 objetivo, Vector3 worldUp)
		{
			Vector3 f = objetivo - position;
			if (f.magnitude < 1e-5f) return;
			f = f * (1 / f.magnitude);
			rotation = Quaternion.Euler (Quaternion.Grados (Math.Asin (-f.y)), Quaternion.Grados (Math.Atan2 (f.x, f.z)), 0);
		}
	}
}
