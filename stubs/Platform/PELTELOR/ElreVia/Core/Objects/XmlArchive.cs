// Stand-in for the IDE platform: the element names and type lookup shared by the XML archive writer
// and reader. An archive is <Archive> holding one value: <Null/>, <String>, <Value type=...> (numbers,
// enums, GUIDs, dates), <List type=...>, <Dictionary type=...> of <Entry> pairs, or <Object type=...
// guid=...> with a <Field name=...> for each field marked [DefaultSerialization] (of a structure without
// such marks: each of its fields). An object without the default constructor that reading needs, which
// copies itself (ICloneable), is kept in memory as its copy: <Copy index=...>, read back as a new copy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PELTELOR.ElreVia.Core.Objects
{
    internal static class XmlArchive
    {
        /// <summary>The copies that archives of this process hold by index (Copy elements).</summary>
        internal static readonly List<ICloneable> Copies = new List<ICloneable>();

        /// <summary>Whether the archive keeps the object as its own copy, having no default constructor to read it back with.</summary>
        internal static bool KeepsCopy(object value)
        {
            return value is ICloneable && value.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null;
        }

        internal static IEnumerable<KeyValuePair<string, FieldInfo>> StoredFields(Type type)
        {
            // a structure of the framework (Rectangle, Point, ...) has no marked fields: it is stored by all of its fields
            if (type.IsValueType && !type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(f => Attribute.IsDefined(f, typeof(DefaultSerializationAttribute))))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    yield return new KeyValuePair<string, FieldInfo>(field.Name, field);
                yield break;
            }
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    DefaultSerializationAttribute attr = (DefaultSerializationAttribute)Attribute.GetCustomAttribute(field, typeof(DefaultSerializationAttribute));
                    if (attr != null)
                        yield return new KeyValuePair<string, FieldInfo>(attr.Name, field);
                }
            }
        }

        /// <summary>The properties that a class stores ([DefaultSerialization] on a property with get and set), by stored name.</summary>
        internal static IEnumerable<KeyValuePair<string, PropertyInfo>> StoredProperties(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (PropertyInfo property in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    DefaultSerializationAttribute attr = (DefaultSerializationAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultSerializationAttribute));
                    if (attr != null && property.CanRead && property.CanWrite)
                        yield return new KeyValuePair<string, PropertyInfo>(attr.Name, property);
                }
            }
        }

        /// <summary>Finds a type by its assembly-qualified name among the loaded assemblies (plug-ins included).</summary>
        internal static Type FindType(string stName)
        {
            return Type.GetType(stName,
                an => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == an.Name),
                (a, n, ic) => a != null ? a.GetType(n, false, ic) : Type.GetType(n, false, ic),
                false);
        }
    }
}
