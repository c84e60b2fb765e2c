/*
 * Plain (non-flag) enums for profile and preference attributes, where each field holds one member.
 * Every enum here starts at 1, so a default 0, such as an unset field, matches no named member and
 * stays distinct from any chosen answer.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
	public enum PoliticalViews
	{
		Liberal = 1,
		Conservative = 2,
		Socialist = 3,
		NotInterest = 4
	}

	/// <summary>
	/// Values ascend with relative age, from 1 (MuchYounger) to 5 (MuchOlder), with SameAge = 3 in
	/// the middle.
	/// </summary>
	public enum PrefAge
	{
		MuchYounger = 1,
		Younger = 2,
		SameAge = 3,
		Older = 4,
		MuchOlder = 5
	}

	public enum PrefImportance
	{
		Not = 1,
		Some = 2,
		Very = 3
	}

	public enum Religion
	{
		Atheist = 1,
		Christian = 2,
		Islamic = 3,
		Buddhism = 4,
		Hinduism = 5,
		Judaism = 6,
		Other = 7
	}

	public enum ReligionImportance
	{
		Weak = 1,
		Strong = 2
	}

	public enum SexualOrientation
	{
		Hetero = 1,
		Homo = 2,
		Bi = 3
	}

	/// <summary>
	/// None is 1, not 0, so it is a stated answer distinct from an unset default of 0.
	/// </summary>
	public enum Grade3
	{
		None = 1,
		Some = 2,
		Heavy = 3
	}

	public enum Ethnicity
	{
		White = 1,
		AmerIndian = 2,
		Black = 3,
		Asian = 4,
		Hispanic = 5,
		Aboriginal = 6,
		Hindu = 7
	}

	public enum EducationLevel
	{
		Primary = 1,
		Secondary = 2,
		Graduate = 3,
		Postgraduate = 4
	}

	public enum Gender
	{
		Male = 1,
		Female = 2
	}

	public enum HairColor
	{
		Dark = 1,
		Blonde = 2,
		Red = 3,
		FancyOther = 4
	}

	public enum HairType
	{
		Bold = 1,
		Short = 2,
		Long = 3,
		FancyOther = 4
	}
}
