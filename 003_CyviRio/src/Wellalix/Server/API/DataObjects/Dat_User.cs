using System;

namespace Wellalix.Server.API.DataObjects
{
    /// <summary>
    /// Values start at 1, so 0 means no value set.
    /// </summary>
    public enum EducationLevel
    {
        /// <summary>
        /// The primary
        /// </summary>
        Primary = 1,
        /// <summary>
        /// The secondary
        /// </summary>
        Secondary = 2,

        /// <summary>
        /// The graduate
        /// </summary>
        Graduate = 3,

        /// <summary>
        /// The postgraduate
        /// </summary>
        Postgraduate = 4

    }

    public enum Ethnicity
    {
        /// <summary>
        /// The white
        /// </summary>
        White = 1,
        /// <summary>
        /// The amer indian
        /// </summary>
        AmerIndian = 2,

        /// <summary>
        /// The black
        /// </summary>
        Black = 3,

        /// <summary>
        /// The asian
        /// </summary>
        Asian = 4,

        /// <summary>
        /// The hispanic
        /// </summary>
        Hispanic = 5,

        /// <summary>
        /// The aboriginal
        /// </summary>
        Aboriginal = 6,

        /// <summary>
        /// The hindu
        /// </summary>
        Hindu = 7
    }

    public enum Gender
    {
        /// <summary>
        /// The male
        /// </summary>
        Male = 1,

        /// <summary>
        /// The female
        /// </summary>
        Female = 2,

        /// <summary>
        /// The transgender male
        /// </summary>
        TransgenderMale = 3,

        /// <summary>
        /// The transgender female
        /// </summary>
        TransgenderFemale = 4
    }

    /// <summary>
    /// Flags, so Male and Female together (3) means both genders.
    /// </summary>
    [Flags]
    public enum PrefGenderF
    {
        /// <summary>
        /// The male
        /// </summary>
        Male = 1,

        /// <summary>
        /// The female
        /// </summary>
        Female = 2,
    }

    public enum HairColor
    {

        /// <summary>
        /// The dark
        /// </summary>
        Dark = 1,
        /// <summary>
        /// The short
        /// </summary>
        Short = 2,

        /// <summary>
        /// The blonde
        /// </summary>
        Blonde = 3,

        /// <summary>
        /// The red
        /// </summary>
        Red = 4,

        /// <summary>
        /// The fancy other
        /// </summary>
        FancyOther = 5
    }

    public enum HairType
    {

        /// <summary>
        /// The bold
        /// </summary>
        Bold = 1,
        /// <summary>
        /// The short
        /// </summary>
        Short = 2,

        /// <summary>
        /// The long
        /// </summary>
        Long = 3,

        /// <summary>
        /// The fancy other
        /// </summary>
        FancyOther = 4
    }

    public enum PoliticalViews
    {
        /// <summary>
        /// The liberal
        /// </summary>
        Liberal = 1,
        /// <summary>
        /// The conservative
        /// </summary>
        Conservative = 2,

        /// <summary>
        /// The socialist
        /// </summary>
        Socialist = 3,

        /// <summary>
        /// The not interest
        /// </summary>
        NotInterest = 4
    }

    public enum Religion
    {
        /// <summary>
        /// The atheist
        /// </summary>
        Atheist = 1,
        /// <summary>
        /// The christian
        /// </summary>
        Christian = 2,

        /// <summary>
        /// The islamic
        /// </summary>
        Islamic = 3,

        /// <summary>
        /// The Buddhism
        /// </summary>
        Buddhism = 4,

        /// <summary>
        /// The Hinduism
        /// </summary>
        Hinduism = 5,

        /// <summary>
        /// The Judaism
        /// </summary>
        Judaism = 6,

        /// <summary>
        /// The other
        /// </summary>
        Other = 7
    }

    public enum ReligionImportance
    {
        /// <summary>
        /// The week
        /// </summary>
        Week = 1,
        /// <summary>
        /// The strong
        /// </summary>
        Strong = 2
    }

    /// <summary>
    /// None is 1 rather than 0, so 0 still means not answered.
    /// </summary>
    public enum Grade3
    {
        /// <summary>
        /// none
        /// </summary>
        None = 1,

        /// <summary>
        /// Some
        /// </summary>
        Some = 2,

        /// <summary>
        /// heavy
        /// </summary>
        Heavy = 3
    }

    public enum PrefImportance
    {
        /// <summary>
        /// not matter
        /// </summary>
        Not = 1,
        /// <summary>
        /// Some
        /// </summary>
        Some = 2,

        /// <summary>
        /// Very 
        /// </summary>
        Very = 3
    }

    public enum SexualOrientation
    {
        /// <summary>
        /// Hetero
        /// </summary>
        Hetero = 1,
        /// <summary>
        /// Homo
        /// </summary>
        Homo = 2,

        /// <summary>
        /// Bi-
        /// </summary>
        Bi = 3
    }

    public enum PrefAge
    {
        /// <summary>
        /// Much younger
        /// </summary>
        MuchYounger = 1,
        /// <summary>
        /// Younger
        /// </summary>
        Younger = 2,

        /// <summary>
        /// Just same
        /// </summary>
        SameAge = 3,

        /// <summary>
        /// Older
        /// </summary>
        Older = 4,

        /// <summary>
        /// Much older
        /// </summary>
        MuchOlder = 5
    }
}
