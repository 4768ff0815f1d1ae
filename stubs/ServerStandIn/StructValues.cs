// Stands in for the game server's message building: typed default values and values copied by field name.
using System;
using System.Collections.Generic;
using System.Reflection;
using SoyEngine;

/// <summary>
/// A fresh struct's slots hold type tags, which BinaryProtocol.EncodeRemoteStruct would write as
/// strings; FillDefaults gives every slot a value of its type first.
/// </summary>
public class StructValues
{
    /// <summary>
    /// "int" 0, "long" 0L, "short" (short)0, any other tag "", "x.y" an empty list of y; lists of
    /// structs stay empty and nested structs are filled the same way.
    /// </summary>
    public static void FillDefaults(IRemoteStruct st)
    {
        object[] fields = st.getFieldList;
        for (int i = 0; i < fields.Length; i++)
        {
            if (fields[i] is IRemoteStruct)
            {
                FillDefaults((IRemoteStruct)fields[i]);
            }
            else if (fields[i] is string)
            {
                fields[i] = DefaultOf((string)fields[i]);
            }
        }
    }

    private static object DefaultOf(string tag)
    {
        string[] parts = tag.Split('.');
        if (parts.Length > 1)
        {
            // The same list types BinaryProtocol.DecodeRemoteStruct makes, so the properties' casts hold.
            switch (parts[1])
            {
                case "int":
                    return new List<int>();
                case "long":
                    return new List<long>();
                case "short":
                    return new List<short>();
                default:
                    return new List<string>();
            }
        }
        switch (tag)
        {
            case "int":
                return 0;
            case "long":
                return 0L;
            case "short":
                return (short)0;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Sets each property of to whose name and type match a property of from (what the client
    /// sent comes back where the reply carries it).
    /// </summary>
    public static void CopyByName(IRemoteStruct from, IRemoteStruct to)
    {
        foreach (PropertyInfo target in to.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!target.CanWrite || target.GetIndexParameters().Length > 0)
            {
                continue;
            }
            object value;
            try
            {
                PropertyInfo source = from.GetType().GetProperty(target.Name, BindingFlags.Public | BindingFlags.Instance);
                if (source == null || !source.CanRead || source.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                value = source.GetValue(from);
            }
            catch (Exception)
            {
                continue;
            }
            if (value != null && target.PropertyType.IsInstanceOfType(value))
            {
                target.SetValue(to, value);
            }
        }
    }
}
