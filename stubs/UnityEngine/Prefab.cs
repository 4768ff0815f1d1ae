// Stand-in for what Unity's scene and prefab files hold: a prefab text file read into objects,
// copies of live objects (Instantiate), and the serialized fields filled with child objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	// A prefab text file: line 1 = the root's component type names in order; then optional
	// "path/to/child = TypeA TypeB", "fieldName[] = 3" and "Component.field = value" lines; blank
	// and "#" lines are ignored.
	internal sealed class Prefab
	{
		static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

		readonly string m_Name;
		readonly string[] m_RootComponents;
		readonly List<KeyValuePair<string, string[]>> m_Children = new List<KeyValuePair<string, string[]>>();
		readonly List<KeyValuePair<string, int>> m_Arrays = new List<KeyValuePair<string, int>>();
		readonly List<KeyValuePair<string, string>> m_Values = new List<KeyValuePair<string, string>>();

		internal Prefab(string name, string text)
		{
			m_Name = name;
			string[] lines = text.Replace("\r", "").Split('\n');
			m_RootComponents = new string[0];
			bool first = true;
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				if (first)
				{
					first = false;
					m_RootComponents = Words(line);
					continue;
				}
				int eq = line.IndexOf('=');
				if (eq < 0)
				{
					Debug.LogError("Prefab " + name + ": line without '=': " + line);
					continue;
				}
				string left = line.Substring(0, eq).Trim();
				string right = line.Substring(eq + 1).Trim();
				if (left.EndsWith("[]"))
					m_Arrays.Add(new KeyValuePair<string, int>(left.Substring(0, left.Length - 2).Trim(), int.Parse(right)));
				else if (left.IndexOf('.') > 0 && left.IndexOf('/') < 0)
					m_Values.Add(new KeyValuePair<string, string>(left, right));
				else
					m_Children.Add(new KeyValuePair<string, string[]>(left.Trim('/'), Words(right)));
			}
		}

		static string[] Words(string s)
		{
			return s.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		}

		// The prefab asset (outside the scene) that Resources.Load and AssetBundle.Load return.
		internal GameObject BuildAsset()
		{
			GameObject root = Build(m_Name, true);
			root.m_Prefab = this;
			return root;
		}

		// A live copy: components in order, children, arrays, the serialized fields, then Awake.
		internal GameObject Instantiate()
		{
			GameObject root;
			PlayerLoop.s_Suspend++;
			try
			{
				root = Build(m_Name + "(Clone)", false);
				LinkDeepFields(root);
				FillTree(root);
			}
			finally
			{
				PlayerLoop.s_Suspend--;
			}
			root.UpdateLifecycle();
			return root;
		}

		GameObject Build(string name, bool asset)
		{
			GameObject root = new GameObject(name, asset);
			foreach (string t in m_RootComponents)
				AddNamed(root, t);
			foreach (KeyValuePair<string, string[]> child in m_Children)
			{
				GameObject go = root;
				foreach (string part in child.Key.Split('/'))
				{
					Transform next = go.transform.Find(part);
					if (ReferenceEquals(next, null))
						next = NewChild(go, part, asset).transform;
					go = next.gameObject;
				}
				foreach (string t in child.Value)
				{
					Type type = ResolveType(t);
					if (type != null && go.GetComponent(type) == null)
						go.AddComponentInternal(type);
				}
			}
			foreach (KeyValuePair<string, int> array in m_Arrays)
				BuildArray(root, array.Key, array.Value, asset);
			foreach (KeyValuePair<string, string> value in m_Values)
				SetValue(root, value.Key, value.Value);
			return root;
		}

		// A null public field of a root component named as the last part of a deeper line's path
		// ("m_go/m_txt = UILabel") is that object, as the inspector links one inside another.
		void LinkDeepFields(GameObject root)
		{
			foreach (KeyValuePair<string, string[]> child in m_Children)
			{
				int slash = child.Key.LastIndexOf('/');
				if (slash < 0)
					continue;
				foreach (Component c in root.m_Components)
				{
					FieldInfo field = c.GetType().GetField(child.Key.Substring(slash + 1), BindingFlags.Instance | BindingFlags.Public);
					if (field != null && IsObjectField(field.FieldType) && (Object)field.GetValue(c) == null)
						field.SetValue(c, ChildValue(root.transform.Find(child.Key).gameObject, field.FieldType));
				}
			}
		}

		// "Component.field = value": that public or [SerializeField] field (int, float, bool,
		// string, enum) of the root's component of that type, as the inspector sets it.
		void SetValue(GameObject root, string target, string text)
		{
			int dot = target.IndexOf('.');
			Type type = ResolveType(target.Substring(0, dot));
			Component c = type == null ? null : root.GetComponent(type);
			string fieldName = target.Substring(dot + 1);
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = c == null ? null : c.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(fieldName, flags);
				if (field == null || (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true)))
					continue;
				object value = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture);
				field.SetValue(c, value);
				return;
			}
			Debug.LogError("Prefab " + m_Name + ": no root component field " + target);
		}

		void AddNamed(GameObject go, string typeName)
		{
			Type type = ResolveType(typeName);
			if (type != null)
				go.AddComponentInternal(type);
		}

		Type ResolveType(string typeName)
		{
			Type type = FindType(typeName);
			if (type == null)
				Debug.LogError("Prefab " + m_Name + ": no component type " + typeName);
			return type;
		}

		// An array or List field of the first root component that has it: count new children
		// named <field><i>, each carrying the element's component.
		void BuildArray(GameObject root, string fieldName, int count, bool asset)
		{
			foreach (Component c in root.m_Components)
			{
				FieldInfo field = c.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field == null)
					continue;
				Type element = ElementType(field.FieldType);
				if (element == null || !IsObjectField(element))
					continue;
				IList list = field.FieldType.IsArray ? (IList)Array.CreateInstance(element, count) : (IList)Activator.CreateInstance(field.FieldType);
				for (int i = 0; i < count; i++)
				{
					GameObject child = NewChild(root, fieldName + i, asset);
					object value = ChildValue(child, element);
					if (field.FieldType.IsArray)
						list[i] = value;
					else
						list.Add(value);
				}
				field.SetValue(c, list);
				return;
			}
			Debug.LogError("Prefab " + m_Name + ": no root component has an array field " + fieldName);
		}

		static GameObject NewChild(GameObject parent, string name, bool asset)
		{
			GameObject child = new GameObject(name, asset);
			if (asset)
			{
				child.transform.m_Parent = parent.transform;
				parent.transform.m_Children.Add(child.transform);
			}
			else
			{
				child.transform.SetParent(parent.transform, false);
			}
			return child;
		}

		// The child itself, its transform or its component of that type (added if missing).
		static object ChildValue(GameObject child, Type type)
		{
			if (type == typeof(GameObject))
				return child;
			if (type == typeof(Transform))
				return child.transform;
			Component c = child.GetComponent(type);
			if (c == null)
				c = child.AddComponentInternal(type);
			return c;
		}

		static Type ElementType(Type t)
		{
			if (t.IsArray)
				return t.GetElementType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return t.GetGenericArguments()[0];
			return null;
		}

		static bool IsObjectField(Type t)
		{
			return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
		}

		// A component type by simple or full name, over all loaded assemblies.
		internal static Type FindType(string name)
		{
			Type found;
			if (s_Types.TryGetValue(name, out found))
				return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t))
					{
						s_Types[name] = t;
						return t;
					}
				}
			}
			return null;
		}

		// Fills the serialized fields of every component not yet filled, this object first.
		internal static void FillTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
				FillFields(c, new List<Type>());
			foreach (Transform child in go.transform.m_Children.ToArray())
				FillTree(child.gameObject);
		}

		// Each null public field of type GameObject, Transform or a component type (declared
		// outside UnityEngine) gets the direct child named after the field (made if missing) with
		// that component, whose own fields are filled the same way; a type being filled is never
		// put inside itself. Null public arrays and lists of them become empty.
		internal static void FillFields(Component c, List<Type> stack)
		{
			if (c.m_FieldsFilled)
				return;
			c.m_FieldsFilled = true;
			stack.Add(c.GetType());
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.DeclaringType.Assembly == typeof(Object).Assembly || field.IsInitOnly
					|| field.IsDefined(typeof(NonSerializedAttribute), true) || field.IsDefined(typeof(HideInInspector), true))
					continue;
				Type type = field.FieldType;
				object value = field.GetValue(c);
				Type element = ElementType(type);
				if (element != null)
				{
					if (value == null && IsObjectField(element))
						field.SetValue(c, type.IsArray ? (object)Array.CreateInstance(element, 0) : Activator.CreateInstance(type));
					continue;
				}
				if (!IsObjectField(type) || (type != typeof(GameObject) && type != typeof(Transform) && type.IsAbstract))
					continue;
				if ((Object)value != null || stack.Contains(type))
					continue;
				Transform existing = c.transform.Find(field.Name);
				GameObject child = ReferenceEquals(existing, null) || existing.parent != c.transform ? NewChild(c.gameObject, field.Name, false) : existing.gameObject;
				object filled = ChildValue(child, type);
				Component comp = filled as Component;
				if (comp != null && !(comp is Transform))
					FillFields(comp, stack);
				field.SetValue(c, filled);
			}
			stack.RemoveAt(stack.Count - 1);
		}

		// Instantiate of a scene object (or a prefab asset's part): same names, active flags,
		// layers and component types; public and [SerializeField] fields copied, references into
		// the copied hierarchy pointing at the copies; then Awake on the copies.
		internal static GameObject Clone(GameObject original)
		{
			if (original.m_Prefab != null)
				return original.m_Prefab.Instantiate();
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone;
			PlayerLoop.s_Suspend++;
			try
			{
				clone = CloneTree(original, null, map);
				clone.name = original.name + "(Clone)";
				clone.transform.localPosition = original.transform.position;
				clone.transform.localRotation = original.transform.rotation;
				foreach (KeyValuePair<object, object> pair in map)
				{
					Component from = pair.Key as Component;
					if (from != null && !(from is Transform))
						CopyFields(from, (Component)pair.Value, map);
				}
				FillTree(clone);
			}
			finally
			{
				PlayerLoop.s_Suspend--;
			}
			clone.UpdateLifecycle();
			return clone;
		}

		static GameObject CloneTree(GameObject original, GameObject parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(original.name, false);
			if (parent != null)
				go.transform.SetParent(parent.transform, false);
			go.layer = original.layer;
			go.SetActive(original.activeSelf);
			map[original] = go;
			Transform from = original.transform;
			go.transform.localPosition = from.localPosition;
			go.transform.localRotation = from.localRotation;
			go.transform.localScale = from.localScale;
			map[from] = go.transform;
			foreach (Component c in original.m_Components)
			{
				if (c is Transform)
					continue;
				Component copy = go.GetComponent(c.GetType());
				if (copy == null || map.ContainsKey(copy) || copy.GetType() != c.GetType())
					copy = go.AddComponentInternal(c.GetType());
				map[c] = copy;
			}
			foreach (Transform child in from.m_Children)
				CloneTree(child.gameObject, go, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			to.m_FieldsFilled = from.m_FieldsFilled;
			Behaviour b = from as Behaviour;
			if (b != null)
				((Behaviour)to).enabled = b.enabled;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(flags))
				{
					if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), true))
						continue;
					if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), true) || typeof(Delegate).IsAssignableFrom(field.FieldType))
						continue;
					field.SetValue(to, Remap(field.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null)
				return null;
			object mapped;
			if (value is Object && map.TryGetValue(value, out mapped))
				return mapped;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					list.Add(Remap(item, map));
				return list;
			}
			return value;
		}
	}
}
