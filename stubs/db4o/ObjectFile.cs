// Stand-in for the db4o object database, written from the program's calls: the file a container
// is kept in, made for the objects the program stores. The file holds the graph of stored objects
// with each object once, so shared objects and cycles (an element's children and their parent)
// come back as they were.
// Objects are written field by field, every instance field of the class and its base classes,
// private ones included, marked [Serializable] or not; [Serializable] classes with an ISerializable
// form of their own (Hashtable, Dictionary, OrderedDictionary, ...) are written through that form.
// Delegates (event handlers) and [NonSerialized] fields are left out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

namespace Db4objects.Db4o
{
    internal static class ObjectFile
    {
        private const string Header = "db4o stand-in 1";
        private const byte Null = 0, Reference = 1, NewObject = 2, Struct = 3, Primitive = 4, EnumValue = 5, TypeName = 6;
        private static readonly StreamingContext Context = new StreamingContext(StreamingContextStates.Persistence);
        private static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

        internal static void Write(string path, IList<object> objects)
        {
            object[] roots = new object[objects.Count];
            objects.CopyTo(roots, 0);
            using (BinaryWriter output = new BinaryWriter(File.Create(path), Encoding.UTF8))
            {
                output.Write(Header);
                new Writer(output).Write(roots);
            }
        }

        internal static object[] Read(string path)
        {
            using (BinaryReader input = new BinaryReader(File.OpenRead(path), Encoding.UTF8))
            {
                if (input.ReadString() != Header)
                    throw new InvalidDataException("Not a file of the db4o stand-in.");
                return (object[])new Reader(input).ReadAll();
            }
        }

        /// <summary>A copy of the object and of all it refers to, as written and read back.</summary>
        internal static object Copy(object obj)
        {
            using (MemoryStream data = new MemoryStream())
            {
                BinaryWriter output = new BinaryWriter(data, Encoding.UTF8);
                new Writer(output).Write(obj);
                output.Flush();
                data.Position = 0;
                return new Reader(new BinaryReader(data, Encoding.UTF8)).ReadAll();
            }
        }

        /// <summary>Objects of classes with their own ISerializable form are written through it.</summary>
        private static bool HasOwnForm(Type type)
        {
            return type.IsSerializable && typeof(ISerializable).IsAssignableFrom(type);
        }

        private static string Key(FieldInfo f)
        {
            return f.DeclaringType.Name + "." + f.Name;
        }

        private static List<FieldInfo> Fields(Type type)
        {
            lock (s_Fields)
            {
                List<FieldInfo> fields;
                if (s_Fields.TryGetValue(type, out fields))
                    return fields;
                fields = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!f.IsNotSerialized && !f.FieldType.IsPointer && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                            fields.Add(f);
                    }
                }
                s_Fields[type] = fields;
                return fields;
            }
        }

        private sealed class SameObject : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        private sealed class Writer
        {
            private readonly BinaryWriter m_Out;
            private readonly Dictionary<object, int> m_Objects = new Dictionary<object, int>(new SameObject());
            private readonly Dictionary<Type, int> m_Types = new Dictionary<Type, int>();

            internal Writer(BinaryWriter output) { m_Out = output; }

            internal void Write(object obj)
            {
                Type type = obj == null ? null : obj.GetType();
                TypeCode code = Type.GetTypeCode(type);
                int id;
                if (obj == null || obj is Delegate)
                {
                    m_Out.Write(Null);
                }
                else if (type.IsEnum)
                {
                    m_Out.Write(EnumValue);
                    WriteType(type);
                    Write(Convert.ChangeType(obj, Enum.GetUnderlyingType(type)));
                }
                else if (code > TypeCode.DBNull)
                {
                    // bool, char, the numbers, decimal, DateTime, string
                    m_Out.Write(Primitive);
                    m_Out.Write((byte)code);
                    if (code == TypeCode.DateTime)
                        m_Out.Write(((DateTime)obj).ToBinary());
                    else
                        m_Out.Write(obj is IFormattable ? ((IFormattable)obj).ToString(code == TypeCode.Single || code == TypeCode.Double ? "R" : null, CultureInfo.InvariantCulture) : obj.ToString());
                }
                else if (obj is Type)
                {
                    m_Out.Write(TypeName);
                    m_Out.Write(((Type)obj).AssemblyQualifiedName);
                }
                else if (type.IsValueType)
                {
                    m_Out.Write(Struct);
                    WriteType(type);
                    WriteFields(obj, type);
                }
                else if (m_Objects.TryGetValue(obj, out id))
                {
                    m_Out.Write(Reference);
                    m_Out.Write(id);
                }
                else
                {
                    m_Objects.Add(obj, m_Objects.Count);
                    m_Out.Write(NewObject);
                    if (type.IsArray)
                        WriteArray((Array)obj, type);
                    else if (HasOwnForm(type))
                        WriteOwnForm((ISerializable)obj, type);
                    else
                    {
                        WriteType(type);
                        WriteFields(obj, type);
                    }
                }
            }

            private void WriteArray(Array array, Type type)
            {
                if (array.Rank != 1)
                    throw new NotSupportedException("The db4o stand-in doesn't store arrays of more than one dimension.");
                WriteType(type);
                m_Out.Write(array.Length);
                if (type.GetElementType().IsPrimitive)
                {
                    byte[] bytes = new byte[Buffer.ByteLength(array)];
                    Buffer.BlockCopy(array, 0, bytes, 0, bytes.Length);
                    m_Out.Write(bytes.Length);
                    m_Out.Write(bytes);
                }
                else
                {
                    foreach (object item in array)
                        Write(item);
                }
            }

            private void WriteOwnForm(ISerializable obj, Type type)
            {
                SerializationInfo info = new SerializationInfo(type, new FormatterConverter());
                obj.GetObjectData(info, Context);
                WriteType(info.ObjectType);
                m_Out.Write(info.MemberCount);
                foreach (SerializationEntry entry in info)
                {
                    m_Out.Write(entry.Name);
                    Write(entry.Value);
                }
            }

            private void WriteFields(object obj, Type type)
            {
                List<FieldInfo> fields = Fields(type);
                m_Out.Write(fields.Count);
                foreach (FieldInfo f in fields)
                {
                    m_Out.Write(Key(f));
                    Write(f.GetValue(obj));
                }
            }

            private void WriteType(Type type)
            {
                int index;
                if (m_Types.TryGetValue(type, out index))
                {
                    m_Out.Write(index);
                    return;
                }
                m_Types.Add(type, m_Types.Count);
                m_Out.Write(-1);
                m_Out.Write(type.AssemblyQualifiedName);
            }
        }

        private sealed class Reader
        {
            private readonly BinaryReader m_In;
            private readonly List<object> m_Objects = new List<object>();
            private readonly List<Type> m_Types = new List<Type>();
            private readonly List<IDeserializationCallback> m_Callbacks = new List<IDeserializationCallback>();

            internal Reader(BinaryReader input) { m_In = input; }

            /// <summary>Reads the graph, then lets the collections read through their own form rebuild themselves.</summary>
            internal object ReadAll()
            {
                object result = Read();
                for (int i = m_Callbacks.Count - 1; i >= 0; i--)
                    m_Callbacks[i].OnDeserialization(null);
                return result;
            }

            private object Read()
            {
                byte tag = m_In.ReadByte();
                switch (tag)
                {
                    case Null:
                        return null;
                    case Reference:
                        return m_Objects[m_In.ReadInt32()];
                    case EnumValue:
                        Type enumType = ReadType();
                        return Enum.ToObject(enumType, Read());
                    case Primitive:
                        TypeCode code = (TypeCode)m_In.ReadByte();
                        if (code == TypeCode.DateTime)
                            return DateTime.FromBinary(m_In.ReadInt64());
                        string text = m_In.ReadString();
                        return code == TypeCode.String ? text : Convert.ChangeType(text, code, CultureInfo.InvariantCulture);
                    case TypeName:
                        return Type.GetType(m_In.ReadString(), true);
                    case Struct:
                        Type structType = ReadType();
                        object box = FormatterServices.GetUninitializedObject(structType);
                        ReadFields(box, structType);
                        return box;
                    case NewObject:
                        return ReadObject();
                    default:
                        throw new InvalidDataException("Unknown tag " + tag + " in the db4o stand-in's file.");
                }
            }

            private object ReadObject()
            {
                Type type = ReadType();
                if (type.IsArray)
                    return ReadArray(type);
                int id = m_Objects.Count;
                object obj = FormatterServices.GetUninitializedObject(type);
                m_Objects.Add(obj);
                if (HasOwnForm(type))
                {
                    SerializationInfo info = new SerializationInfo(type, new FormatterConverter());
                    int count = m_In.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string name = m_In.ReadString();
                        info.AddValue(name, Read());
                    }
                    ConstructorInfo constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                        new Type[] { typeof(SerializationInfo), typeof(StreamingContext) }, null);
                    constructor.Invoke(obj, new object[] { info, Context });
                }
                else
                {
                    ReadFields(obj, type);
                }
                if (obj is IDeserializationCallback)
                    m_Callbacks.Add((IDeserializationCallback)obj);
                if (obj is IObjectReference)
                {
                    obj = ((IObjectReference)obj).GetRealObject(Context);
                    m_Objects[id] = obj;
                }
                return obj;
            }

            private Array ReadArray(Type type)
            {
                Type element = type.GetElementType();
                int length = m_In.ReadInt32();
                Array array = Array.CreateInstance(element, length);
                m_Objects.Add(array);
                if (element.IsPrimitive)
                {
                    byte[] bytes = m_In.ReadBytes(m_In.ReadInt32());
                    Buffer.BlockCopy(bytes, 0, array, 0, bytes.Length);
                }
                else
                {
                    for (int i = 0; i < length; i++)
                        array.SetValue(Read(), i);
                }
                return array;
            }

            /// <summary>Fields no longer in the class are skipped; fields not in the file keep their default.</summary>
            private void ReadFields(object obj, Type type)
            {
                Dictionary<string, FieldInfo> fields = new Dictionary<string, FieldInfo>();
                foreach (FieldInfo f in Fields(type))
                    fields[Key(f)] = f;
                int count = m_In.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = m_In.ReadString();
                    object value = Read();
                    FieldInfo field;
                    if (!fields.TryGetValue(key, out field))
                        continue;
                    try
                    {
                        field.SetValue(obj, value);
                    }
                    catch (ArgumentException)
                    {
                        // The field's type has changed since the file was written: keep the default.
                    }
                }
            }

            private Type ReadType()
            {
                int index = m_In.ReadInt32();
                if (index >= 0)
                    return m_Types[index];
                Type type = Type.GetType(m_In.ReadString(), true);
                m_Types.Add(type);
                return type;
            }
        }
    }
}
