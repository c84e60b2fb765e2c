/*
 * Holds a user's profile as exchanged with the backend: DownloadUserProfile stores it in
 * DataProvider.UserProfile, SaveProfile sends it back, and GetUserProfile fetches another user's.
 * Apart from UserID and NotInitialized, every field is nullable (the strings and the language list
 * by being references), so an unset value stays null rather than a default such as zero.
 */
using System;
using System.Collections.Generic;

namespace Wellalix.Server.API.DataObjects
{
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
        public int? SexualPreferences { get; set; }
        public EducationLevel? EducationLevel { get; set; }
        public List<string> SpokenLanguages { get; set; }
        public PoliticalViews? PoliticalViews { get; set; }
        public Religion? Religion { get; set; }
        public ReligionImportance? ReligionImportance { get; set; }
        public string Description { get; set; }
        public string CurrentLocation { get; set; }
        public int? FriendsCount { get; set; }
    }
}
