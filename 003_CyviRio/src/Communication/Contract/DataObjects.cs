/*
 * Request and response shapes, with their enums, that the client exchanges with the server's
 * profile, date and history routes. With Refit's default JSON serialization, property names become
 * field names and enums go out as numbers. Renaming a property or renumbering an enum member
 * therefore changes what is sent and read. UserProfile, UserSearchProfile and
 * UserPartnerPreferences each describe one user, keyed by UserID. The date classes describe a
 * proposed date and the answers to it.
 */
using System;
using System.Collections.Generic;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Communication.Contract
{
    namespace DataObjects
    {
        /// <summary>
        /// PhotoId is a string, the same type that SetProfilePicture and DeletePhoto take in their
        /// route.
        /// </summary>
        public class UserPhoto
        {
            public string PhotoId { get; set; }
        }

        public class UserPhotos
        {
            public UserPhoto[] Photos { get; set; }
        }

        /// <summary>
        /// Most fields are nullable, so a value that was never set can be told apart from zero,
        /// false or an enum member.
        /// </summary>
        public class UserProfile
        {
            public Guid UserID { get; set; }
            public string FacebookID { get; set; }
            public bool NotInitialized { get; set; }
            
            public string Name { get; set; }
            public DateTime? BirthDate { get; set; }
            public int? Age { get; set; }
            public decimal? Height { get; set; }
            public decimal? Weight { get; set; }
            public HairType? HairType { get; set; }
            public HairColor? HairColor { get; set; }
            public Grade3? Piercing { get; set; }
            public Grade3? Tattoos { get; set; }
            public Grade3? Smoking { get; set; }
            
            public Ethnicity? Ethnicity { get; set; }
            public Gender? Gender { get; set; }

            public SexualOrientation? SexualOrientation { get; set; }
            public UserSexualPreference? SexualPreferences { get; set; }

            public EducationLevel? EducationLevel { get; set; }
            /// <summary>
            /// The list is not created by default, so it is null until it is assigned or
            /// deserialized.
            /// </summary>
            public List<string> SpokenLanguages { get; set; }

            public PoliticalViews? PoliticalViews { get; set; }
            public Religion? Religion { get; set; }

            public ReligionImportance? ReligionImportance { get; set; }

            public string Description { get; set; }

            public string CurrentLocation { get; set; }

            public int? FriendsCount { get; set; }

            public string ContactDetails { get; set; }
            public bool? ContactDetailsConfirmed { get; set; }

            public decimal? CurrentBalance { get; set; }
            public bool ImperialUnitsSystem { get; set; }

            /// <summary>
            /// Null means no value was given, while 0 means no flag is set, because the enum below
            /// has no member for zero.
            /// </summary>
            public UserNotificationFlags? UserNotificationFlags { get; set; }

            public bool? CanScheduleDate { get; set; }
        }

        public class UserSearchProfile
        {
            public Guid UserID { get; set; }
            
            /// <summary>
            /// There is one scope for each kind of place, and each has its own base address,
            /// position, distance and pick-up choice.
            /// </summary>
            public TargetPlaceScope MyPlace { get; set; }
            public TargetPlaceScope PublicPlace { get; set; }
            public TargetPlaceScope YourPlace { get; set; }

            public DatePurposeF Purpose { get; set; }
            public PayForDateF PayForDate { get; set; }
            public bool AvoidMyFbFriends { get; set; }
        }

        public class TargetPlaceScope
        {
            public string BaseAddressName { get; set; }
            public string BaseAddress { get; set; }
            public LatLon BaseAddressPosition { get; set; }
            public int Distance { get; set; }
            public bool PickUp { get; set; }
        }

        public class LatLon
        {
            /// <summary>
            /// A float keeps only about seven significant digits, so a longitude such as 123.456789
            /// is rounded at about the fifth decimal place.
            /// </summary>
            public float Lat { get; set; }
            public float Lon { get; set; }
        }

        /// <summary>
        /// This holds what the user looks for in a partner, with minimum and maximum age in
        /// separate properties.
        /// </summary>
        public class UserPartnerPreferences
        {
            public Guid UserID { get; set; }

            public PrefAge LF_Age_min { get; set; }
            public PrefAge LF_Age_max { get; set; }
            public PrefBodyType LF_BodyType { get; set; }
            public PrefHeight LF_Height { get; set; }
            public PrefHair LF_Hair { get; set; }
            public PrefHairColor LF_HairColor { get; set; }
            /// <summary>
            /// These are plain int? values here, while UserProfile stores the same traits as
            /// Grade3?.
            /// </summary>
            public int? LF_Piercing { get; set; }
            public int? LF_Tattoos { get; set; }
            public int? LF_Smoking { get; set; }
            public PrefEthnicity LF_Ethnicity { get; set; }
            public PrefGenderF LF_Gender { get; set; }
            public UserSexualPreference LF_SexualPreferences { get; set; }
            /// <summary>
            /// PrefImportanceConverter turns PrefImportance values into -1, 0 or 1 and back.
            /// </summary>
            public PrefImportance LF_EducationLevel { get; set; }
            public PrefImportance LF_PoliticalViews { get; set; }
            public PrefImportance LF_Religion { get; set; }
        }

        public class UserAvailableTimeSlot
        {
            /// <summary>
            /// The full DateTime is carried alongside a separate Hour and DayOfWeek.
            /// </summary>
            public DateTime DateTime { get; set; }
            public int Hour { get; set; }
            public DayOfWeek DayOfWeek { get; set; }
            public SlotRecurrency Recurrency { get; set; }
        }

        public class UserHistoryEntry
        {
            public Guid UserID { get; set; }
            /// <summary>
            /// This Id is the value DeleteHistoryItem puts in its route. The same route with id 0
            /// is used by ClearHistory.
            /// </summary>
            public long Id { get; set; }
            public DateTime DateTime { get; set; }
            public Guid PartnerId { get; set; }
            public string Where { get; set; }
            public string Name { get; set; }
            public int Age { get; set; }
        }

        public class Place
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public LatLon AddressPosition { get; set; }
            public DateTargetPlaceF Type { get; set; }
        }

        public class MyDate
        {
            public Guid DateId { get; set; }
            public Guid DateUserId { get; set; }
            public DateStatus Status { get; set; }
            /// <summary>
            /// Read Price together with PriceISOCurrency, because the amount has no currency of its
            /// own.
            /// </summary>
            public decimal Price { get; set; }
            public string PriceISOCurrency { get; set; }
            public DateTime ConfirmTillUtc { get; set; }
            public Place Where { get; set; }
            public DateTime When { get; set; }
            public DatePurposeF Purpose { get; set; }
            public int MatchRating { get; set; }
            /// <summary>
            /// This is a string here, while UserSearchProfile.PayForDate uses the PayForDateF type.
            /// </summary>
            public string PayForDate { get; set; }
            public string DateUserContact { get; set; }
        }

        public class RejectDateData
        {
            public RejectReason Reason { get; set; }
            public string Message { get; set; }
        }


        public class ReportUserData
        {
            public ReportReason Reason { get; set; }
            public string Message { get; set; }
            public Guid ReportedUserId { get; set; }
            public Guid RejectDateId { get; set; }
        }

        public class AcceptPurchaseDate{
            public Guid DateId { get; set; }
            public decimal AmountUSD { get; set; }
            /// <summary>
            /// The lower-case property names go onto the wire exactly as written.
            /// </summary>
            public bool fromCurrentBalance { get; set; }
            public string payment_method_nonce { get; set; }
        };

        public class CloseDateData
        {
            public int Rating { get; set; }
            public string Message { get; set; }
            /// <summary>
            /// This may hold several reasons OR-ed together, for example DontLikePlace |
            /// UserBadBhaviour = 9.
            /// </summary>
            public DateRatingExplanation DateRatingExplanation { get; set; }
        };

        /// <summary>
        /// Values are meant to be combined with bitwise OR, so each member is a distinct power of two
        /// and the combined reasons can be told apart.
        /// </summary>
        [Flags]
        public enum DateRatingExplanation
        {
            DontLikePlace = 1,
            DontLikeUser = 2,
            UserBadBhaviour = 8,
            /// <summary>
            /// Listing 8 before 4 does not affect the values. For example, DontLikeUser |
            /// ExpectingOther = 6.
            /// </summary>
            ExpectingOther = 4
        }

        [Flags]
        public enum UserNotificationFlags
        {
            /// <summary>
            /// Flags combine, so NewDate | DateReminder = 5 and all three together = 7.
            /// </summary>
            NewDate = 1,
            DateUpdated = 2,
            DateReminder = 4,
        }

        public enum RejectReason{
		    /// <summary>
		    /// There are no explicit values, so the members are numbered 0, 1 and 2.
		    /// </summary>
		    ImBusyThatTime,
		    DontLikeUser,
		    Other
	    }

        public enum ReportReason{
            /// <summary>
            /// Numbering starts at 1, so Other is 5, and default(ReportReason), which is 0, has no
            /// name.
            /// </summary>
            BadPhotos = 1,
            BadBehaviour,
            FeelFake,
            FeelsSpam,
            Other
        }

        public enum DateStatus{
	        /// <summary>
	        /// Numbering runs from 1 to 6, so Expired is 3 and Closed is 6. A default value of 0
	        /// matches no member.
	        /// </summary>
	        Proposed = 1,
	        Scheduled,
            Expired,
		    Rejected,
		    Completed,
		    Closed,
	    }

        public enum UserSexualPreference{
            /// <summary>
            /// The scale is symmetric around Ambient, which is 0 and is also the default value.
            /// </summary>
            VerySubmissive = -2,
            Submissive = -1,
            Ambient = 0,
            Dominant = 1,
            VeryDominant = 2
        }

        /// <summary>
        /// This enum starts at 0 and has no Expired member, so a numeric cast to DateStatus does
        /// not keep names. For example, Rejected is 2 here, and 2 is Scheduled in DateStatus.
        /// </summary>
        public enum MyDateStatus { Proposed, Scheduled, Rejected, Completed, Closed }
    }
}
