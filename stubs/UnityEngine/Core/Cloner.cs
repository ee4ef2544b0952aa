// Stand-in for the Unity engine: what Object.Instantiate does (tree copy with serialized fields remapped to the clones).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly object Skip = new object();
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Object.Pose? pose)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject src = original as GameObject;
            if (src == null && original is Component)
            {
                src = ((Component)original).m_gameObject;
            }
            if (src == null)
            {
                return CloneAsset(original);
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(src, map);
            root.m_activeSelf = false;
            root.m_name = src.m_name + "(Clone)";
            foreach (KeyValuePair<object, object> p in map)
            {
                if (p.Key is Component && !(p.Key is Transform))
                {
                    CopyFields(p.Key, p.Value, p.Key.GetType(), map, 0);
                    if (p.Key is Behaviour)
                    {
                        ((Behaviour)p.Value).m_enabled = ((Behaviour)p.Key).m_enabled;
                    }
                }
            }
            if (parent != null)
            {
                root.m_transform.SetParent(parent, worldSpace);
            }
            if (pose.HasValue)
            {
                root.m_transform.position = pose.Value.position;
                root.m_transform.rotation = pose.Value.rotation;
            }
            if (src.m_activeSelf)
            {
                root.SetActive(true);
            }
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.m_name, false);
            dst.m_activeSelf = src.m_activeSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            if (src.m_transform is RectTransform)
            {
                dst.AddComponent(typeof(RectTransform));
            }
            dst.m_transform.CopyState(src.m_transform);
            map[src.m_transform] = dst.m_transform;
            foreach (Component c in src.m_components)
            {
                if (!(c is Transform) && !c.m_destroyed)
                {
                    Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                    dst.Attach(d);
                    map[c] = d;
                }
            }
            foreach (Transform child in src.m_transform.m_children)
            {
                GameObject cc = CopyTree(child.m_gameObject, map);
                cc.m_transform.m_parent = dst.m_transform;
                dst.m_transform.m_children.Add(cc.m_transform);
            }
            return dst;
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object) || t == typeof(ScriptableObject);
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
            {
                return false;
            }
            return f.IsPublic || f.DeclaringType.Assembly == typeof(Object).Assembly || f.IsDefined(typeof(SerializeField), true);
        }

        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] fields;
            if (!s_fields.TryGetValue(type, out fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                {
                    list.AddRange(Array.FindAll(t.GetFields(Fields), Serialized));
                }
                s_fields[type] = fields = list.ToArray();
            }
            return fields;
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(type))
            {
                object v = CopyValue(f.GetValue(src), map, depth);
                if (v != Skip)
                {
                    f.SetValue(dst, v);
                }
            }
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null || v is string || v.GetType().IsValueType)
            {
                return v;
            }
            object mapped;
            if (v is Object)
            {
                return map.TryGetValue(v, out mapped) ? mapped : v;
            }
            // Past this depth the stub silently keeps whatever the clone's constructor left in the
            // field, while Unity's serializer applies its own nesting limit and logs a warning
            // when it is exceeded.
            if (depth > 7)
            {
                return Skip;
            }
            Type type = v.GetType();
            if (v is Array)
            {
                Array a = (Array)v;
                Array copy = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e = CopyValue(a.GetValue(i), map, depth + 1);
                    copy.SetValue(e == Skip ? null : e, i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object e in (IList)v)
                {
                    object c = CopyValue(e, map, depth + 1);
                    list.Add(c == Skip ? null : c);
                }
                return list;
            }
            if (v is IEnumerable || !type.IsSerializable || typeof(Delegate).IsAssignableFrom(type))
            {
                return Skip;
            }
            object o = type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
            CopyFields(v, o, type, map, depth + 1);
            return o;
        }

        static readonly MethodInfo s_memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static Object CloneAsset(Object original)
        {
            // Cloning an asset here is a memberwise copy, so every instance field is carried over,
            // including private and non-serialized ones, and arrays and collections get only
            // shallow copies; Unity's Instantiate copies only serialized data.
            Object c = (Object)s_memberwiseClone.Invoke(original, null);
            c.m_id = Object.NextId();
            c.m_name = original.m_name + "(Clone)";
            for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    object v = f.IsStatic || f.IsLiteral ? null : f.GetValue(c);
                    if (v is Array)
                    {
                        f.SetValue(c, ((Array)v).Clone());
                    }
                    else if (v != null && v.GetType().IsGenericType && v is ICollection && v.GetType().GetConstructor(new Type[] { v.GetType() }) == null)
                    {
                        foreach (Type it in v.GetType().GetInterfaces())
                        {
                            if (it.IsGenericType && it.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                            {
                                ConstructorInfo ctor = v.GetType().GetConstructor(new Type[] { it });
                                if (ctor != null)
                                {
                                    f.SetValue(c, ctor.Invoke(new object[] { v }));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return c;
        }
    }
}
