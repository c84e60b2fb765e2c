/*
 * Holds session data in static fields so view models share one copy without passing it around.
 * CalendarPageViewModel writes UserTimeSlots after loading, and DatePlaceViewModel reads and edits
 * UserSearchProfile in place. DisposeAllData drops the data objects together.
 */
using System.Collections.Generic;
using CyviRio.Communication.Contract.DataObjects;

namespace CyviRio.Core.Comunication.Infractructure
{
    public class DataProvider
    {
        public static CyviRio.Communication.Contract.DataObjects.UserProfile UserProfile;
        public static UserProfile DateProfile;

        public static MyDate MyDate;
        public static UserPhotos UserPhotos;
        public static UserPhotos DatePhotos;
        public static UserPartnerPreferences UserPartnerPreferences;
        public static UserSearchProfile UserSearchProfile;

        public static List<Communication.Contract.DataObjects.UserAvailableTimeSlot> UserTimeSlots;

        public static bool GetSearchProfileInProgress;

        /// <summary>
        /// Nulls every data field; GetSearchProfileInProgress keeps its value.
        /// </summary>
        public static void DisposeAllData()
        {
            UserProfile = null;
            DateProfile = null;
            DatePhotos = null;
            MyDate = null;

            UserPhotos = null;
            UserPartnerPreferences = null;

            UserSearchProfile = null;
            UserTimeSlots = null;
        }
    }
}
