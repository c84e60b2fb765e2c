/*
 * Declares an attribute named PreserveAttribute, a name the Xamarin linker recognizes to keep
 * marked code from being removed; its two public fields hold the flags it reads.
 */
using System;

namespace RefitInternalGenerated
{
	/// <summary>
	/// Inherited = true lets derived classes count as marked too.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class |
	                 AttributeTargets.Constructor |
	                 AttributeTargets.Enum |
	                 AttributeTargets.Event |
	                 AttributeTargets.Field |
	                 AttributeTargets.Interface |
	                 AttributeTargets.Method |
	                 AttributeTargets.Delegate |
	                 AttributeTargets.Property |
	                 AttributeTargets.Struct,
	                 Inherited = true)]
	sealed class PreserveAttribute : Attribute
	{
		//
		// Summary:
		//     Whether to preserve all members.
		public bool AllMembers;
		//
		// Summary:
		//     Whether to add conditional preserve.
		public bool Conditional;
	}
}
