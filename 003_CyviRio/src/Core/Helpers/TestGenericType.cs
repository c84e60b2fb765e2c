/*
 * Tests whether an object's runtime type, or any of its base classes, is a constructed form of an
 * open generic type definition.
 */
using System;
using System.Reflection;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Helpers
{
    public class TestGenericType
    {
        public static bool IsInstanceOfGenericType(Type genericType, object instance)
        {
            var type = instance.GetType();
            // Walks the base-class chain until it reaches null. Interfaces are never checked, so
            // passing typeof(IList<>) returns false even for a List<int>. A null instance throws.
            while (type != null)
            {
                // genericType must be an open definition such as typeof(List<>). An instance of a
                // class derived from List<int> matches on its base type.
                if (type.GetTypeInfo().IsGenericType &&
                    type.GetGenericTypeDefinition() == genericType)
                {
                    return true;
                }
                type = type.GetTypeInfo().BaseType;
            }
            return false;
        }
    }
}
