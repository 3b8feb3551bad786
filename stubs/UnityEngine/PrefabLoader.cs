// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// reading a prefab asset. A prefab here is a small JSON file, not Unity's own format.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    /// <summary>
    /// Builds a prefab asset from its JSON. An object is
    /// <c>{"name": ..., "active": true, "components": [...], "children": [...]}</c> (all optional);
    /// a component is <c>{"type": "Full.Name" or "ShortName", "fields": {"mField": value}}</c>,
    /// where a field is a public or [SerializeField] one, and a value is plain JSON or, for a field
    /// holding an engine object (or an array of them), <c>{"ref": "Child/Grandchild"}</c>: the
    /// object at that path in the same prefab ("" for the root), or its component of the field's
    /// type. The asset stays out of the world and gets no messages; Instantiate copies it in.
    /// </summary>
    public static class PrefabLoader
    {
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new JsonStringEnumConverter() }
        };

        /// <summary>Reads the prefab; <paramref name="name"/> names the root if the JSON does not.</summary>
        /// <exception cref="FormatException">The JSON names an unknown component type or field.</exception>
        public static GameObject Read(string json, string name)
        {
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                var fields = new List<(Component, FieldInfo, JsonElement)>();
                GameObject root = Build(document.RootElement, null, name, fields);
                // References are set once the whole tree exists.
                foreach ((Component component, FieldInfo field, JsonElement value) in fields)
                {
                    field.SetValue(component, ReadValue(root, field.FieldType, value));
                }
                return root;
            }
        }

        private static GameObject Build(JsonElement element, Transform parent, string name, List<(Component, FieldInfo, JsonElement)> fields)
        {
            JsonElement value;
            var go = new GameObject(element.TryGetProperty("name", out value) ? value.GetString() : name, true);
            if (element.TryGetProperty("active", out value))
            {
                go.m_ActiveSelf = value.GetBoolean();
            }
            if (!(parent is null))
            {
                go.transform.Relink(parent);
            }
            if (element.TryGetProperty("components", out value))
            {
                foreach (JsonElement entry in value.EnumerateArray())
                {
                    Type type = FindType(entry.GetProperty("type").GetString());
                    Component component = type == typeof(Transform) ? go.transform : go.CreateComponent(type);
                    JsonElement values;
                    if (entry.TryGetProperty("fields", out values))
                    {
                        foreach (JsonProperty property in values.EnumerateObject())
                        {
                            fields.Add((component, FindField(type, property.Name), property.Value));
                        }
                    }
                }
            }
            if (element.TryGetProperty("children", out value))
            {
                foreach (JsonElement child in value.EnumerateArray())
                {
                    Build(child, go.transform, "GameObject", fields);
                }
            }
            return go;
        }

        private static object ReadValue(GameObject root, Type type, JsonElement value)
        {
            if (value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                return Resolve(root, type, value.GetProperty("ref").GetString());
            }
            if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
            {
                Array array = Array.CreateInstance(type.GetElementType(), value.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in value.EnumerateArray())
                {
                    array.SetValue(ReadValue(root, type.GetElementType(), item), i++);
                }
                return array;
            }
            return JsonSerializer.Deserialize(value.GetRawText(), type, s_Options);
        }

        private static Object Resolve(GameObject root, Type type, string path)
        {
            GameObject go = root;
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                GameObject next = null;
                foreach (Transform child in go.transform.Children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child.gameObject;
                        break;
                    }
                }
                go = next ?? throw new FormatException("No object \"" + path + "\" in prefab " + root.name);
            }
            if (type == typeof(GameObject))
            {
                return go;
            }
            return go.GetComponent(type) ?? throw new FormatException("No " + type.Name + " on \"" + path + "\" in prefab " + root.name);
        }

        private static FieldInfo FindField(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, flags);
                if (field != null && (field.IsPublic || field.IsDefined(typeof(SerializeField), false)))
                {
                    return field;
                }
            }
            throw new FormatException("No serialized field " + name + " on " + type.FullName);
        }

        /// <summary>A component type by full name, or by short name, in any loaded assembly.</summary>
        private static Type FindType(string name)
        {
            lock (s_Types)
            {
                Type found;
                if (!s_Types.TryGetValue(name, out found))
                {
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        foreach (Type type in LoadableTypes(assembly))
                        {
                            if (typeof(Component).IsAssignableFrom(type) && (type.FullName == name || (found == null && type.Name == name)))
                            {
                                found = type;
                            }
                        }
                    }
                    if (found == null)
                    {
                        throw new FormatException("No component type " + name);
                    }
                    s_Types[name] = found;
                }
                return found;
            }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return Array.FindAll(e.Types, t => t != null);
            }
        }
    }
}
