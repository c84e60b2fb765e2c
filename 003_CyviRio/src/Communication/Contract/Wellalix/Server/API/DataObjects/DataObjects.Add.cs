/*
 * Flag enums for date preferences, plus a plain recurrence enum. Members are powers of two, so
 * several can be combined with bitwise OR. For example, Lunch | Cinema = 5 stores two purposes in
 * one value, and a bitwise AND test recovers each one.
 */
using System;
using Refit;

using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
    /// <summary>
    /// PrefGenderF has no zero member, so an empty selection has no name. Male | Female = 3 stands
    /// for both.
    /// </summary>
    [System.FlagsAttribute]
    public enum PrefGenderF
    {
        Male   = 1,
        Female = 2
    }

    [System.FlagsAttribute]
    public enum PayForDateF
    {
        None        = 0,
        Me          = 1,
        FiftyFifty  = 2, 
        You         = 4
    }

    [System.FlagsAttribute]
    public enum DatePurposeF
    {
        None    = 0,
        Lunch   = 1,
        Walk    = 2,
        Cinema  = 4,
        Sport   = 8,
        Sex     = 16
    }


    [System.FlagsAttribute]
    public enum DateTargetPlaceF
    {
        None                    = 0,
        MyPlace                 = 1,
        MyPlaceCanPickYouUp     = 2, 
        AnyPublic               = 4,
        SpecificPublic          = 8,
        YourPlace               = 16,
        YourPlacePickMeUp       = 32
    }


    /// <summary>
    /// SlotRecurrency is not a flag set, so its values are exclusive and are not meant to be
    /// combined.
    /// </summary>
    public enum SlotRecurrency
    {
        None = 0,
        Daily = 1,
        Weekly = 2
    }

}
