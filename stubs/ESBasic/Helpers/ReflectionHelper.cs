// Stand-in for the ESBasic library: reading and writing members by name.
using System;
using System.Reflection;

namespace ESBasic.Helpers
{
    public static class ReflectionHelper
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object GetProperty(object obj, string propertyName)
        {
            return FindProperty(obj.GetType(), propertyName).GetValue(obj, null);
        }

        public static void SetProperty(object obj, string propertyName, object val)
        {
            FindProperty(obj.GetType(), propertyName).SetValue(obj, val, null);
        }

        public static object GetFieldValue(object obj, string fieldName)
        {
            return FindField(obj.GetType(), fieldName).GetValue(obj);
        }

        public static void SetFieldValue(object obj, string fieldName, object val)
        {
            FindField(obj.GetType(), fieldName).SetValue(obj, val);
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo info = t.GetProperty(name, Flags | BindingFlags.DeclaredOnly);
                if (info != null) return info;
            }
            throw new MissingMemberException(type.FullName, name);
        }

        private static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo info = t.GetField(name, Flags | BindingFlags.DeclaredOnly);
                if (info != null) return info;
            }
            throw new MissingFieldException(type.FullName, name);
        }
    }
}
