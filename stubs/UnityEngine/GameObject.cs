// Stand-in for Unity's UnityEngine.GameObject (an object of the scene holding components).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		// The live objects without a parent, in creation order: the scene.
		internal static readonly List<GameObject> s_Roots = new List<GameObject>();

		internal readonly List<Component> m_Components = new List<Component>();

		// A prefab asset (from Resources or an AssetBundle): outside the scene, no life cycle.
		internal bool m_IsAsset;

		// For a prefab asset root: the text it was read from, which Instantiate builds from.
		internal Prefab m_Prefab;

		bool m_ActiveSelf = true;
		Transform m_Transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			m_IsAsset = asset;
			m_Transform = (Transform)AddComponentInternal(typeof(Transform));
			if (!asset)
				s_Roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public Transform transform { get { return m_Transform; } }

		/// <summary>
		/// Any int is kept, unlike Unity, which rejects a layer outside 0 to 31 with an error.
		/// </summary>
		public int layer { get; set; }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!m_ActiveSelf)
					return false;
				Transform parent = m_Transform.m_Parent;
				return ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			m_ActiveSelf = value;
			UpdateLifecycle();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform))
				return m_Transform;
			Component c = AddComponentInternal(type);
			if (c == null || m_IsAsset)
				return c;
			PlayerLoop.s_Suspend++;
			try
			{
				Prefab.FillFields(c, new List<Type>());
			}
			finally
			{
				PlayerLoop.s_Suspend--;
			}
			UpdateLifecycle();
			return c;
		}

		// Adds the component (and the ones it requires) with no life cycle and no field filling.
		internal Component AddComponentInternal(Type type)
		{
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
			{
				Debug.LogError("AddComponent: cannot add " + type.FullName + " to " + name);
				return null;
			}
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type t in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
				{
					if (t != null && GetComponent(t) == null)
						AddComponentInternal(t);
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (c is T)
					return (T)(object)c;
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
			{
				if (c.GetType().Name == type || c.GetType().FullName == type)
					return c;
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
			{
				if (c is T)
					list.Add((T)(object)c);
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive = false)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(type, includeInactive, found, true);
			return found.Count > 0 ? found[0] : null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(typeof(T), includeInactive, found, false);
			T[] result = new T[found.Count];
			for (int i = 0; i < found.Count; i++)
				result[i] = (T)(object)found[i];
			return result;
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = m_Transform; !ReferenceEquals(t, null); t = t.m_Parent)
			{
				if (!t.gameObject.activeInHierarchy)
					continue;
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
					return c;
			}
			return default(T);
		}

		// Depth first, this object first; inactive objects (and what is under them) only if asked.
		void CollectInChildren(Type type, bool includeInactive, List<Component> found, bool firstOnly)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c))
				{
					found.Add(c);
					if (firstOnly)
						return;
				}
			}
			foreach (Transform child in m_Transform.m_Children)
			{
				child.gameObject.CollectInChildren(type, includeInactive, found, firstOnly);
				if (firstOnly && found.Count > 0)
					return;
			}
		}

		/// <summary>
		/// The message is delivered even when the object is inactive, whereas Unity sends no
		/// messages to inactive objects.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.CallMessage(methodName, value))
					received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Finds an active object of the scene by name, or by a path of names ("a/b/c").
		public static GameObject Find(string name)
		{
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject root in s_Roots.ToArray())
			{
				GameObject found = fromRoot ? MatchPath(root, parts) : FindInTree(root, parts);
				if (found != null)
					return found;
			}
			return null;
		}

		static GameObject FindInTree(GameObject go, string[] parts)
		{
			if (!go.m_ActiveSelf)
				return null;
			GameObject found = MatchPath(go, parts);
			if (found != null)
				return found;
			foreach (Transform child in go.m_Transform.m_Children)
			{
				found = FindInTree(child.gameObject, parts);
				if (found != null)
					return found;
			}
			return null;
		}

		static GameObject MatchPath(GameObject go, string[] parts)
		{
			if (!go.m_ActiveSelf || go.name != parts[0])
				return null;
			for (int i = 1; i < parts.Length; i++)
			{
				Transform next = null;
				foreach (Transform child in go.m_Transform.m_Children)
				{
					if (child.gameObject.m_ActiveSelf && child.name == parts[i])
					{
						next = child;
						break;
					}
				}
				if (ReferenceEquals(next, null))
					return null;
				go = next.gameObject;
			}
			return go;
		}

		// Brings the behaviours of this object and everything under it in line with their state:
		// Awake and OnEnable once active, OnDisable (and the end of coroutines) once inactive.
		internal void UpdateLifecycle()
		{
			if (PlayerLoop.s_Suspend > 0 || m_IsAsset || m_Destroyed)
				return;
			bool active = activeInHierarchy;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_Destroyed)
					mb.UpdateState(active);
			}
			foreach (Transform child in m_Transform.m_Children.ToArray())
				child.gameObject.UpdateLifecycle();
		}
	}
}
