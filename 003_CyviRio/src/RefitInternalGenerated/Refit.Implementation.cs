/*
 * Declares an internal sealed PreserveAttribute for types, constructors, methods, properties,
 * fields and events, carrying two public flags, AllMembers and Conditional; compiler warnings are
 * turned off around the declaration and restored after.
 */
#pragma warning disable
namespace RefitInternalGenerated
{
    using System;
    
    [global::System.AttributeUsageAttribute(((System.AttributeTargets.Class | System.AttributeTargets.Struct) 
                    | (System.AttributeTargets.Enum | System.AttributeTargets.Constructor)) 
                    | (System.AttributeTargets.Method | System.AttributeTargets.Property) 
                    | (System.AttributeTargets.Field | System.AttributeTargets.Event) 
                    | (System.AttributeTargets.Interface | System.AttributeTargets.Delegate))]
    sealed class PreserveAttribute : System.Attribute
    {
        
        public bool AllMembers;
        
        public bool Conditional;
    }
}
#pragma warning restore
