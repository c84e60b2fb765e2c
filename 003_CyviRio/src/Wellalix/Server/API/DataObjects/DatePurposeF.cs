using System;

namespace Wellalix.Server.API.DataObjects
{
    /// <summary>
    /// Bit flags, so one date may have several purposes.
    /// </summary>
    [Flags]
    public enum DatePurposeF
    {
        /// <summary>
        ///none
        /// </summary>
        None = 0,
        /// <summary>
        /// Lunch
        /// </summary>
        Lunch = 1,

        /// <summary>
        /// Walk
        /// </summary>
        Walk = 2,

        /// <summary>
        /// Cinema
        /// </summary>
        Cinema = 4,

        /// <summary>
        /// Sport
        /// </summary>
        Sport = 8,

        /// <summary>
        /// Sex
        /// </summary>
        Sex = 16
    }
}
