/*
 * Maps UI keys to English display text through a string extension method. Any key that is not in
 * the table comes back unchanged, so callers can pass raw enum names or labels and always get a
 * string back. The keys line up with names used elsewhere in the app: profile attribute values,
 * date purposes such as Lunch and Culture, payer choices, free-time options, and the labels that
 * UserSearchProfileService gives to its rows.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Infrastructure
{
    /// <summary>
    /// Static class, so Localize can be called on any string literal or on an enum's ToString()
    /// result.
    /// </summary>
    public static class StringLocalizationExtension
    {
        /// <summary>
        /// Filled once by the type initializer and only read afterwards. Keys must stay unique: the
        /// collection initializer calls Add, which throws ArgumentException on a duplicate, and
        /// that would surface as a TypeInitializationException the first time anything is
        /// localized. Keys use the default ordinal, case-sensitive comparison, so "sport" does not
        /// match "Sport". Many entries map a key to identical text, while others reword it, for
        /// example "Sporty" becomes "Athletic", "FiftyFifty" becomes "50/50" and "Graduate" becomes
        /// "Bachelor's degree". The free-time keys EveningAll, EveningsBesidesWeekend,
        /// EveningWeekend and Later match the CreatorFreeTimeOption member names used in
        /// CreatorFreeTimeHelper, so their ToString() values resolve here.
        /// </summary>
        readonly static Dictionary<string, string> dictionary = new Dictionary<string, string>
        {
            {"Dark", "Dark" },
            {"Blonde", "Blonde"},
            {"Red", "Red"},
            {"FancyOther", "Fancy/Other"},
            {"Bold", "Bold"},
            {"Short", "Short"},
            {"Long", "Long"},
            {"Male", "Male"},
            {"Female", "Female"},
            {"White", "White / Caucasian"},
            {"AmerIndian", "American Indian or Hawaiian"},
            {"Black", "Black / Afroamerican"},
            {"Asian", "Asian"},
            {"Hispanic", "Hispanic or Latino"},
            {"Aboriginal", "Aboriginal"},
            {"Hindu", "Hindu"},
            {"TransgenderMale", "Transgender Male"},
            {"TransgenderFemale", "Transgender Female"},
            {"Hetero", "Straight (heterosexual)"},
            {"Homo", "Gay/Lesbian (homosexual)"},
            {"Bi", "Bisexual"},
            {"Primary", "Primary"},
            {"Secondary", "Secondary"},
            {"Graduate", "Bachelor's degree"},
            {"Postgraduate", "Master's degree"},
            {"Liberal", "Liberal"},
            {"Conservative", "Conservative"},
            {"Socialist", "Socialist"},
            {"NotInterest", "Not Interest"},
            {"Atheist", "Atheist"},
            {"Christian", "Christian"},
            {"Islamic", "Islamic"},
            {"Buddhism", "Buddhism"},
            {"Hinduism", "Hinduism"},
            {"Judaism", "Judaism"},
            {"Other", "Other"},
            {"Week", "Week"},
            {"Strong", "Strong"},
            {"Lunch", "Lunch"},
            {"Walk", "Walk"},
            {"Culture", "Culture"},
            {"Sport", "Sport"},
            {"Sex", "Sex"},
            {"Me", "Me"},
            {"FiftyFifty", "50/50"},
            {"You", "You"},
            {"MuchYounger", "Much Younger"},
            {"Younger", "Younger"},
            {"SameAge", "Same Age"},
            {"Older", "Older"},
            {"MuchOlder", "Much Older"},
            {"Piercing", "Piercing"},
            {"Tatoos", "Tattoos"},
            {"Smoking", "Smoking"},
            {"EducationLevel", "Education level"},
            {"PoliticalViews", "Political views"},
            {"Religion", "Religion"},
            {"Gender", "Gender"},
            {"Height", "Height"},
            {"Normal", "Normal"},
            {"Tall", "Tall"},
            {"Slim", "Slim"},
            {"Sporty", "Athletic"},
            {"Chubby", "Chubby"},
            {"BodyType", "Body Type"},
            {"HairStyle", "Hair style"},
            {"HairColor", "Hair color"},
            {"Ethnicity", "Ethnicity"},
            {"Weight", "Weight"},
            {"SexualOrientation", "Sexual Orientation"},
            {"ReligionImportance", "Religion Importance"},
            {"None", "None"},
            {"Some", "Some"},
            {"Heavy", "Heavy"},
            {"DontLike", "Don’t like"},
            {"DoesntMatter", "Doesn’t matter"},
            {"Like", "Like"},
            {"NotImportant", "Not important"},
            {"SomehowImportant", "Somehow important"},
            {"VeryImportant", "Very important"},
            {"LookingFor", "I'm looking for"},
            {"Place", "Place"},
            {"MyFreeTime", "My free time"},
            {"Purpose", "Purpose"},
            {"YoullBeCharged", "You have to confirm your date by paying"},
            {"YoullNotBeCharged", "You will not be charged for this date"},
            {"PayingForDate", "Paying for date"},
            {"AvoidFbFriends", "Skip my Facebook friends"},
            {"Searching", "Searching" },
            {"SetupRequired", "Setup required"},
            {"SearchingDesc", "We are looking for a special date for you. Please be patient." },
            {"SetupRequiredDesc", "Setup your preferences for your perfect date: Time and Place"},
            {"LogoutConfirmMsg", "Do you want to log out?"},
            {"Cancel", "Cancel"},
            {"Confirm", "Confirm"},
            {"Logout", "Logout"},

            {"DeleteAccountConfirmMsg", "Do you want to delete account?"},
            {"DeleteAccount", "Delete Account"},
            {"Error", "Error"},
            {"CannotDeleteAccount", "Can not delete account. Please try again."},

            {"New date", "New date"},
            {"Date accept", "Date accept"},
            {"Date reminder", "Date reminder"},
            {"Can not accept date", "Can not accept date"},
            {"Choose payment method", "Choose payment method"},
            {"Change payment method", "Change payment method"},

            {"Cannot reject date", "Cannot reject date" },
            {"Cannot close date", "Cannot close date" },

            {"Accept", "Accept"},
            {"Close", "Close"},
            {"cannot fetch photos","Can not fetch photos"},
            {"Phone", "My Contact (Phone)"},
            {"ContactWillBeOneHourBeforeDate", "Contact will be available one hour before the date"},
            {"contactExplanationFirstTime", "You have to provide your contact (phone No) so you date will be able to contact you. Contact details are available only one hour before the meeting."},
            {"Reject", "Reject"},

            {"Report", "Report"},
            {"BadPhotos", "Bad pictures!"},
            {"BadBehaviour", "Bad behaviour!"},
            {"FeelFake", "I feel it's fake!"},
            {"FeelsSpam", "I feel it's spam!"},
            {"DontLikeUser", "I just dont like this User"},
            {"ReportUser", "Report the User"},
            {"ReportDesc", "Are you sure you one to report this user? Your date will be canceled. We treat reporting very seriously."},

            {"welcomeDating", "Innovative free dating app that guarantee a meeting proposal after a match!"},
            {"noAds", "No Ads."},
            {"noSpam", "No Spam."},
            {"noTrash", "No fake profiles."},
            {"noTalking","No endless conversations."},

            {"FbInfo", "We need information from your Facebook profile to build up your profile od Wellalix.\nDon't worry. Your data is completely safe and visible only for us.\nWe take your privacy seriously."},
            {"FbInfo2", "We NEVER post anything on your Facebook or bother your friends. We treat your privacy very seriously."},
            {"FbInfo2LearnMore", "Want to learn more?"},
            {"FbButtonText","To start using Wellalix sign in with Facebook"},

            {"Reject reason", "Reject reason" },

            {"HowItWorks", "How it works"},
            {"HowItWorksDesc", "It's very easy! All you need to do is follow those three steps:"},
            {"HowItWorksDesc1", "Register via Facebook and fill out your profile"},
            {"HowItWorksDesc2", "Tell us who are you looking for"},
            {"HowItWorksDesc3", "Select time, place and purpose of the date"},
            {"HowItWorksDesc4", "and start dating!"},
            {"welcomeContinue", "Start dating!"},
            {"learnMoreUrl", "http://www.dating-service.example/privacy"},

            {"GoToSearchPreferences", "Add date information" },

            {"SexualPreference", "Sexual Preference" },
            {"VerySubmissive", "Very Submissive" },
            {"Submissive", "Submissive" },
            {"Ambient", "Ambient" },
            {"Dominant", "Dominant" },
            {"VeryDominant", "Very Dominant" },

            {"ImBusyThatTime", "I'm busy that time" },
            {"CancelDate", "Cancel date" },

            {"RatingReasonDesc", "Rate date to start new searching" },

            {"PlaceDateDescription", "You can meet at your house, public place or your date's apartment. To visit someone, pin on map your localization and specify how far from that can you actually go from that" },

            {"EveningAll","Any evening" },
            {"EveningsBesidesWeekend","Any evening beside weekends" },
            {"EveningWeekend","Any evening on weekends" },
            {"Later","I will set it up later" },

            {"CreatorFreeTime", "When you are available for a date?"},
            {"ImperialUnitsSystem", "Use Imperial Units (lbs, feet, miles)"}

        };

        /// <summary>
        /// Returns the mapped text when the key exists and the original string otherwise. For
        /// example, "Tatoos" gives "Tattoos", while "Unknown" gives "Unknown". Keys that contain
        /// spaces, such as "New date", are matched exactly.
        /// </summary>
        public static string Localize(this string source)
        {
            // The indexer throws KeyNotFoundException for a missing key and ArgumentNullException
            // for a null source. Both are caught by the handler below.
            try
            {
                return dictionary[source];
            }
            catch (Exception)
            {
                // The fallback echoes the input, so a null source returns null and a missing key
                // shows up on screen as the raw key, not as an error.
                return source;
            }
        }
    }
}
