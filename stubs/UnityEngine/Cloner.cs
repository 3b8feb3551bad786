// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the copy behind Object.Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Copies a GameObject tree with its components. Serialized fields (public, or marked
    /// [SerializeField], of a type Unity serializes) are copied; references to objects inside the
    /// copied tree point to their copies, other references are kept.
    /// </summary>
    internal static class Cloner
    {
        private const int MaxDepth = 10;

        /// <summary>Copies the tree of <paramref name="source"/>; returns each original mapped to its copy.</summary>
        internal static Dictionary<Object, Object> Clone(GameObject source, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var components = new List<Component>();
            GameObject copy = CopyTree(source, parent, map, components);
            copy.name = source.name + "(Clone)";
            foreach (Component original in components)
            {
                CopyFields(original, map[original], map, 0);
            }
            Messages.RefreshTree(copy);
            return map;
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> components)
        {
            var copy = new GameObject(source.name);
            copy.m_ActiveSelf = source.activeSelf;
            // Only the local position is copied here. Unity's Instantiate also copies rotation and
            // scale.
            copy.transform.localPosition = source.transform.localPosition;
            if (!(parent is null))
            {
                copy.transform.Relink(parent);
            }
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.Components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component made = copy.CreateComponent(component.GetType());
                if (component is Behaviour behaviour)
                {
                    ((Behaviour)made).m_Enabled = behaviour.m_Enabled;
                }
                map[component] = made;
                components.Add(component);
            }
            foreach (Transform child in source.transform.Children)
            {
                CopyTree(child.gameObject, copy.transform, map, components);
            }
            return copy;
        }

        private static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            // Fields declared by UnityEngine classes are never copied here. Unity's copy also
            // carries the state of its built-in components.
            for (Type t = source.GetType(); t != null && t.Namespace != "UnityEngine"; t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(flags))
                {
                    if (IsSerialized(field))
                    {
                        field.SetValue(target, CopyValue(field.GetValue(source), map, depth));
                    }
                }
            }
        }

        private static bool IsSerialized(FieldInfo field)
        {
            return !field.IsInitOnly && !field.IsLiteral && !field.IsDefined(typeof(NonSerializedAttribute), false)
                && (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
                && CanSerialize(field.FieldType);
        }

        private static bool CanSerialize(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 && CanSerialize(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                // A list or array of lists or arrays passes here, though Unity does not serialize
                // such nested collections.
                return type.GetGenericTypeDefinition() == typeof(List<>) && CanSerialize(type.GetGenericArguments()[0]);
            }
            return !type.IsAbstract && !typeof(Delegate).IsAssignableFrom(type)
                && type.IsDefined(typeof(SerializableAttribute), false)
                && !(type.Namespace ?? string.Empty).StartsWith("System");
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value is null)
            {
                // A null value stays null here. Unity gives a null serialized array, list or
                // Serializable class field an empty or new instance.
                return null;
            }
            if (value is Object obj)
            {
                return map.TryGetValue(obj, out Object copy) ? copy : obj;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || (type.IsValueType && type.Namespace == "UnityEngine"))
            {
                return value;
            }
            if (depth >= MaxDepth)
            {
                return null;
            }
            if (value is Array array)
            {
                Array copyArray = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copyArray.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                }
                return copyArray;
            }
            if (value is IList list)
            {
                IList copyList = (IList)Activator.CreateInstance(type);
                foreach (object item in list)
                {
                    copyList.Add(CopyValue(item, map, depth + 1));
                }
                return copyList;
            }
            object made = type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(type)
                : RuntimeHelpers.GetUninitializedObject(type);
            CopyFields(value, made, map, depth + 1);
            return made;
        }
    }
}
