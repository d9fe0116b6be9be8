/*
 * Writes an object of type T to a file with BinaryFormatter and reads it back. Reading installs a
 * binder that accepts only T and the declared types of its fields, collected recursively once per
 * T.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace AlveTo.Game
{
    public static class ObjectSerializer<T>
    {
        public static void Serialize(T obj, string path)
        {
            // FileMode.Create replaces any existing file at path.
            using (Stream stream = File.Open(path, FileMode.Create))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, obj);
            }

        }

        public static T Deserialize(string path)
        {
            T obj;
            // FileMode.Open throws if the file does not exist.
            using (Stream stream = File.Open(path, FileMode.Open))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new FieldTypesBinder();
                obj = (T)formatter.Deserialize(stream);
            }
            return obj;
        }

        // Binds only T and the types its fields hold, so a changed file can make no object of another type.
        class FieldTypesBinder : SerializationBinder
        {
            static readonly HashSet<Type> Allowed = FieldTypes(typeof(T), new HashSet<Type>());

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matching is by full type name alone; the assembly name from the stream is not
                // compared.
                foreach (Type type in Allowed)
                    if (type.FullName == typeName)
                        return type;
                throw new SerializationException("Unexpected type " + typeName + " in " + typeof(T).Name + " file");
            }

            static HashSet<Type> FieldTypes(Type type, HashSet<Type> types)
            {
                // Add returns false for a type already seen, which stops the walk on cycles, such
                // as a class with a field of its own type.
                if (types.Add(type))
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        FieldTypes(field.FieldType, types);
                return types;
            }
        }
    }
}
