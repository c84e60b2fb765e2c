/*
 * Search settings that ProfileService downloads, replacing null with a new empty instance, and
 * sends back with SaveUserSearchProfile.
 */
using System;

namespace Wellalix.Server.API.DataObjects
{
    public class UserSearchProfile
    {
        public Guid UserID { get; set; }

        public DateTargetPlaceF TargetPlace { get; set; }

        public int Distance { get; set; }

        public DatePurposeF Purpose { get; set; }

        public PayForDateF PayForDate { get; set; }

        public bool AvoidMyFbFriends { get; set; }
    }
}
