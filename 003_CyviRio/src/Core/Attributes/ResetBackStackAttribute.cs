/*
 * Marker attribute with no data, plus a static HasAttribute helper that reports whether a member
 * carries it; a null member yields false.
 */
using System;
using System.Reflection;

namespace CyviRio.Core.Attributes
{
    public class ResetBackStackAttribute : Attribute
    {
        public override string ToString()
        {
            return "Should reset back stack";
        }

        public static bool HasAttribute(MemberInfo member)
        {
            if (member == null)
            {
                return false;
            }

            // Passing true also returns attributes declared on base members, so a member that
            // inherits the marker counts as marked.
            foreach (var attribute in member.GetCustomAttributes(true))
            {
                if (attribute is ResetBackStackAttribute)
                    return true;
            }

            return false;
        }
    }
}
