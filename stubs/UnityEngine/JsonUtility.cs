// Part of the plain stand-in for the Unity engine: JsonUtility. Like Unity's serializer it writes
// the public and [SerializeField] fields (not readonly, not [NonSerialized]) of [Serializable]
// classes and structs, lists and arrays, primitives, enums (as numbers) and strings, in
// declaration order, compact; a null string is written as "", a null list as [], a null nested
// object as a default one. Text that does not parse throws ArgumentException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            using var ms = new MemoryStream();
            using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                WriteObject(w, obj, 0);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        /// <summary>
        /// Any type is built here through its constructor, or without one if that fails, and filled
        /// in, including Component and MonoBehaviour types. Unity's JsonUtility.FromJson throws
        /// ArgumentException for MonoBehaviour and ScriptableObject types, which must be filled
        /// with FromJsonOverwrite.
        /// </summary>
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            var root = Parse(json);
            object o = New(type);
            Fill(root, o);
            return o;
        }

        static JsonElement Parse(string json)
        {
            try
            {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must represent an object type.");
                return doc.RootElement.Clone();
            }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }

        static object New(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch { return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
        }

        /// <summary>Serialized fields, base class first, in declaration order.</summary>
        static List<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(ValueType); t = t.BaseType)
                chain.Insert(0, t);
            var l = new List<FieldInfo>();
            foreach (var t in chain)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!Supported(f.FieldType, 0)) continue;
                    l.Add(f);
                }
            return l;
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        static bool Supported(Type t, int nest)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (t.IsArray) return nest == 0 && t.GetArrayRank() == 1 && Supported(t.GetElementType(), 1);
            if (IsList(t)) return nest == 0 && Supported(t.GetGenericArguments()[0], 1);
            if (typeof(Object).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t) || t.IsGenericType || t.IsAbstract || t.IsInterface) return false;
            return t.IsSerializable || (t.IsValueType && t.Assembly == typeof(JsonUtility).Assembly);
        }

        static void WriteObject(Utf8JsonWriter w, object o, int depth)
        {
            w.WriteStartObject();
            if (depth <= 10)
                foreach (var f in Fields(o.GetType()))
                {
                    w.WritePropertyName(f.Name);
                    WriteValue(w, f.GetValue(o), f.FieldType, depth);
                }
            w.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
        {
            if (t == typeof(string)) { w.WriteStringValue((string)v ?? ""); return; }
            if (t == typeof(bool)) { w.WriteBooleanValue((bool)v); return; }
            if (t.IsEnum) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t == typeof(float)) { WriteFloat(w, (float)v); return; }
            if (t == typeof(double)) { w.WriteRawValue(((double)v).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (t == typeof(char)) { w.WriteNumberValue((int)(char)v); return; }
            if (t == typeof(ulong)) { w.WriteNumberValue((ulong)v); return; }
            if (t.IsPrimitive) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t.IsArray || IsList(t))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                w.WriteStartArray();
                if (v != null) foreach (var e in (IEnumerable)v) WriteValue(w, e, et, depth + 1);
                w.WriteEndArray();
                return;
            }
            WriteObject(w, v ?? New(t), depth + 1);
        }

        static void WriteFloat(Utf8JsonWriter w, float f)
        {
            if (float.IsNaN(f) || float.IsInfinity(f)) { w.WriteNumberValue(0); return; }
            w.WriteRawValue(f.ToString("R", CultureInfo.InvariantCulture));
        }

        static void Fill(JsonElement e, object o)
        {
            if (e.ValueKind != JsonValueKind.Object) return;
            foreach (var f in Fields(o.GetType()))
                if (e.TryGetProperty(f.Name, out var v))
                {
                    if (Read(v, f.FieldType, f.GetValue(o), out var r)) f.SetValue(o, r);
                }
        }

        static bool Read(JsonElement v, Type t, object current, out object r)
        {
            r = null;
            try
            {
                if (t == typeof(string)) { r = v.ValueKind == JsonValueKind.String ? v.GetString() : v.ValueKind == JsonValueKind.Null ? "" : v.GetRawText(); return true; }
                if (t == typeof(bool))
                {
                    if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) { r = v.GetBoolean(); return true; }
                    if (v.ValueKind == JsonValueKind.Number) { r = v.GetDouble() != 0; return true; }
                    return false;
                }
                if (t.IsEnum) { if (v.ValueKind != JsonValueKind.Number) return false; r = Enum.ToObject(t, v.GetInt64()); return true; }
                if (t.IsPrimitive)
                {
                    if (v.ValueKind != JsonValueKind.Number) return false;
                    r = t == typeof(float) ? (float)v.GetDouble() : t == typeof(double) ? v.GetDouble() : t == typeof(ulong) ? v.GetUInt64()
                        : Convert.ChangeType(v.TryGetInt64(out long l) ? l : (long)v.GetDouble(), t, CultureInfo.InvariantCulture);
                    return true;
                }
                if (t.IsArray || IsList(t))
                {
                    if (v.ValueKind != JsonValueKind.Array) return false;
                    var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                    var items = new List<object>();
                    foreach (var x in v.EnumerateArray()) items.Add(Read(x, et, null, out var xr) ? xr : (et.IsValueType ? Activator.CreateInstance(et) : null));
                    if (t.IsArray) { var a = Array.CreateInstance(et, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); r = a; }
                    else { var list = (IList)Activator.CreateInstance(t); foreach (var x in items) list.Add(x); r = list; }
                    return true;
                }
                if (v.ValueKind != JsonValueKind.Object) return false;
                var o = New(t);
                Fill(v, o);
                r = o;
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidOperationException || ex is OverflowException || ex is InvalidCastException) { return false; }
        }
    }
}
