using System;

namespace Wellalix.Server.API.DataObjects
{
    /// <summary>
    /// Bit flags, so several payment options can be offered together.
    /// </summary>
    [Flags]
    public enum PayForDateF
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Me
        /// </summary>
        Me = 1,

        /// <summary>
        /// Fifty fifty
        /// </summary>
        FiftyFifty = 2,

        /// <summary>
        /// You
        /// </summary>
        You = 4
    }
}
