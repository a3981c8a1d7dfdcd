// Stand-in for Unity's serialization rules (Unity engine, not rebuilt here), used by Instantiate's copy and by
// objects built from descriptions: which fields are serialized, Unity's never-null strings/arrays/lists/classes,
// and the blank placeholders for Inspector references a description leaves unset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class CoreSerial
	{
		static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

		// Stand-in (engine) types keep all their state when copied; project types only what Unity serializes.
		internal static bool IsEngine(Type t) { return t.Assembly == typeof(Object).Assembly; }
		static bool IsSystem(Type t) { return t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System")); }
		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		internal static FieldInfo[] Fields(Type type)
		{
			if (s_fields.TryGetValue(type, out FieldInfo[] r)) return r;
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					bool engine = IsEngine(f.DeclaringType);
					if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					if (Kind(f.FieldType) || (engine && f.FieldType.IsValueType)) list.Add(f);
				}
			return s_fields[type] = list.ToArray();
		}

		internal static bool Kind(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray || IsList(t))
			{
				Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				return (!t.IsArray || t.GetArrayRank() == 1) && !e.IsArray && !IsList(e) && Kind(e);
			}
			if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t) || IsSystem(t)) return false;
			return t.IsDefined(typeof(SerializableAttribute), false) || (t.IsValueType && IsEngine(t));
		}

		static object New(Type t)
		{
			return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
		}

		// What Unity's deserialization leaves in place of null for a project field.
		static object Blank(Type t, int depth)
		{
			if (t == typeof(string)) return "";
			if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
			if (IsList(t)) return Activator.CreateInstance(t);
			if (typeof(Object).IsAssignableFrom(t) || t.IsValueType || depth > 7) return null;
			object o = New(t);
			Normalize(o, depth + 1);
			return o;
		}

		internal static void Normalize(object target, int depth)
		{
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				if (IsEngine(f.DeclaringType)) continue;
				object v = f.GetValue(target);
				if (v == null) f.SetValue(target, Blank(f.FieldType, depth));
				else if (depth < 7 && v is IList l && !(v is string)) { foreach (object e in l) if (e != null && !(e is Object) && !(e is string) && !e.GetType().IsValueType) Normalize(e, depth + 1); }
				else if (depth < 7 && !(v is Object) && !(v is string) && !f.FieldType.IsValueType) Normalize(v, depth + 1);
			}
		}

		internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			foreach (FieldInfo f in Fields(src.GetType()))
			{
				object v = Copy(f.GetValue(src), map, depth);
				if (v == null && !IsEngine(f.DeclaringType)) v = Blank(f.FieldType, depth);
				f.SetValue(dst, v);
			}
		}

		// By value, except UnityEngine.Object references (also inside serializable structs), which point into the copy when
		// they pointed into the original tree.
		static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type t = v.GetType();
			if (v is string || (t.IsValueType && (t.IsPrimitive || t.IsEnum || IsEngine(t) || !Kind(t)))) return v;
			if (depth > 7) return null;
			if (v is Array a)
			{
				Array r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(Copy(a.GetValue(i), map, depth + 1), i);
				return r;
			}
			if (IsList(t))
			{
				IList r = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) r.Add(Copy(e, map, depth + 1));
				return r;
			}
			if (!Kind(t)) return null;
			object n = New(t);
			CopyFields(v, n, map, depth + 1);
			return n;
		}

		// Blank placeholders for the unset Inspector references of a project component (not [HideInInspector] ones):
		// an inactive child object named after the field carrying the component, or a blank asset. Placeholder
		// project behaviours are wired the same way down to depth 3, never repeating a type on the chain.
		internal static void Wire(Component c, ICollection<string> set, List<Type> chain, int depth)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				if (IsEngine(f.DeclaringType) || !typeof(Object).IsAssignableFrom(f.FieldType) || f.IsDefined(typeof(HideInInspector), true)) continue;
				if ((set != null && set.Contains(f.Name)) || (Object)f.GetValue(c) != null) continue;
				Object p = Placeholder(c.m_go, f, chain, depth);
				if (p != null) f.SetValue(c, p);
			}
		}

		static Object Placeholder(GameObject owner, FieldInfo f, List<Type> chain, int depth)
		{
			Type t = f.FieldType;
			if (t.IsAbstract || t == typeof(Object) || t == typeof(TextAsset) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
			if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t))
			{
				Object a = (Object)Activator.CreateInstance(t, true);
				a.m_name = f.Name;
				return a;
			}
			GameObject g = new GameObject(f.Name, owner.m_scene, owner.m_template, owner.m_transform is RectTransform);
			g.m_activeSelf = false;
			g.m_transform.m_parent = owner.m_transform;
			owner.m_transform.m_children.Add(g.m_transform);
			if (t == typeof(GameObject)) return g;
			Component c = g.AddComponentInternal(t);
			if (c is MonoBehaviour && !IsEngine(t))
			{
				Normalize(c, 0);
				if (depth < 2 && !chain.Contains(t))
				{
					chain.Add(t);
					Wire(c, null, chain, depth + 1);
					chain.RemoveAt(chain.Count - 1);
				}
			}
			return c;
		}
	}
}
