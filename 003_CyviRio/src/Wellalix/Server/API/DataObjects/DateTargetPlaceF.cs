using System;

namespace Wellalix.Server.API.DataObjects
{
    /// <summary>
    /// Defines possible target places for the date
    /// </summary>
    [Flags]
    public enum DateTargetPlaceF
    {
        /// <summary>
        /// Bit values so that several places can be combined; None means no place chosen.
        /// </summary>
        None = 0,
        /// <summary>
        /// The "My home"
        /// </summary>
        MyPlace = 1,

        /// <summary>
        /// The "My home with pick up"
        /// </summary>
        MyPlaceCanPickYouUp = 2,

        /// <summary>
        /// The "Any public place"
        /// </summary>
        AnyPublic = 4,

        /// <summary>
        /// The "Specific public place"
        /// </summary>
        SpecificPublic = 8,

        /// <summary>
        /// The "Your home"
        /// </summary>
        YourPlace = 16,
        
        /// <summary>
        /// The "Your home with pick up"
        /// </summary>
        YourPlacePickMeUp = 32
    }
}
