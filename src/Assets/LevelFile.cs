/*
 * Reads and writes a Level as one binary-serialized object graph in a file. Reading returns null
 * when the file is absent. Every type name in the stream goes through a binder that accepts only
 * primitives, strings, arrays and List<T> of accepted types, and types from the assembly that
 * defines Level. Any other type stops deserialization with an exception.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class LevelFile
{

public LevelFile()
    {
    }

    public static Level ReadLevelFile(string fileName)
    {
        Level level = null;
        if (File.Exists(fileName))
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new LevelBinder();
            using (FileStream file = File.OpenRead(fileName))
            {
                level = (Level)bf.Deserialize(file);
            }
        }
        return level;
    }

    public static void SaveLevelFile(string fileName, Level obj)
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file;
        // An existing file is emptied by Truncate before the new graph is written over it.
        if (File.Exists(fileName))
        {
            file = new FileStream(fileName, FileMode.Truncate);
        }
        else
        {
            file = File.Create(fileName);
        }

        using (file)
        {
            bf.Serialize(file, obj);
        }
    }

    // only lets level data types be created when reading a level file
    private sealed class LevelBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null for a name it cannot resolve, so that case ends in the
            // same exception as a rejected type.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type != null && IsAllowed(type))
            {
                return type;
            }
            throw new SerializationException("Type not allowed in level file: " + typeName);
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsPrimitive || type == typeof(string))
            {
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsAllowed(type.GetGenericArguments()[0]);
            }
            return type.Assembly == typeof(Level).Assembly;
        }
    }

};
