/*
 * Carries the partner preferences that ProfileService downloads into
 * DataProvider.UserPartnerPreferences and sends back on save. Most LF_ fields are nested Pref
 * objects, while piercing, tattoos, smoking and sexual preferences are plain integers. The age
 * minimum and maximum share the PrefAge type.
 */
using System;

namespace Wellalix.Server.API.DataObjects
{
    public class UserPartnerPreferences
    {
        public Guid UserID { get; set; }
        public PrefAge LF_Age_min { get; set; }
        public PrefAge LF_Age_max { get; set; }
        public PrefBodyType LF_BodyType { get; set; }
        public PrefHeight LF_Height { get; set; }
        public PrefHair LF_Hair { get; set; }
        public PrefHairColor LF_HairColor { get; set; }
        public int LF_Piercing { get; set; }
        public int LF_Tattoos { get; set; }
        public int LF_Smoking { get; set; }
        public PrefEthnicity LF_Ethnicity { get; set; }
        public PrefGenderF LF_Gender { get; set; }
        public int LF_SexualPreferences { get; set; }
        public PrefImportance LF_EducationLevel { get; set; }
        public PrefImportance LF_PoliticalViews { get; set; }
        public PrefImportance LF_Religion { get; set; }
    }
}
