// Stand-in for Unity's UnityEngine.Object (base of every engine object; a destroyed one equals null).
using System;

namespace UnityEngine
{
	public class Object
	{
		string m_Name;

		// Set once the object is really gone (at the end of the frame of its Destroy).
		internal bool m_Destroyed;

		/// <summary>
		/// Still readable once destroyed here; Unity throws MissingReferenceException for a
		/// destroyed object's name.
		/// </summary>
		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a);
			bool bNull = IsNull(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			if (o != null && !(o is Object))
				return false;
			return this == (Object)o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			if (m_Destroyed)
				return "null";
			return name + " (" + GetType().FullName + ")";
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static void Destroy(Object o, float t = 0f)
		{
			if (IsNull(o))
				return;
			PlayerLoop.ScheduleDestroy(o, Time.time + t);
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			if (go != null)
				return Prefab.Clone(go);
			Component c = original as Component;
			if (c != null)
			{
				GameObject clone = Prefab.Clone(c.gameObject);
				int index = c.gameObject.m_Components.IndexOf(c);
				return clone.m_Components[index];
			}
			// Other objects get a shallow MemberwiseClone here, sharing reference fields with the
			// original; Unity makes an independent copy.
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject root in GameObject.s_Roots.ToArray())
			{
				if (!root.activeSelf)
					continue;
				Component c = root.GetComponentInChildren(type, false);
				if (c != null)
					return c;
			}
			return null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType(typeof(T)) as T;
		}
	}
}
