/*
 * Applies a creator's evening free-time choice to weekly time slots, using the window from 18 to
 * 22 inclusive (five hourly slots). SetTimeSlots marks matching existing slots as weekly in place.
 * CreateTimeSlots builds new slots instead. Later leaves both without work: nothing is changed and
 * the new list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Helpers
{
    public class CreatorFreeTimeHelper
    {
        /// <summary>
        /// Both bounds are inclusive in each method because both compare with &lt;= and &gt;=.
        /// </summary>
        private static int MIN_EVENING_HOUR = 18;
        private static int MAX_EVENING_HOUR = 22;
        public static void SetTimeSlots(CreatorFreeTimeOption option, List<UserAvailableTimeSlot> userTimeSlots)
        {
            // The list is changed in place and must not be null. Slots outside the chosen days or
            // hours keep whatever Recurrency they already had, because nothing is reset here.
            if (option == CreatorFreeTimeOption.Later) return;

            var firstStepPool = userTimeSlots.Where(x => x.Hour >= MIN_EVENING_HOUR && x.Hour <= MAX_EVENING_HOUR);
               
            // An option that is neither weekend choice, such as EveningAll, falls through to every
            // evening slot on all seven days.
            var resultPool = option == CreatorFreeTimeOption.EveningWeekend
                ? firstStepPool.Where(x => x.DayOfWeek == DayOfWeek.Sunday || x.DayOfWeek == DayOfWeek.Saturday)
                : option == CreatorFreeTimeOption.EveningsBesidesWeekend
                    ? firstStepPool.Where(x => x.DayOfWeek != DayOfWeek.Sunday && x.DayOfWeek != DayOfWeek.Saturday)
                    : firstStepPool;

            // The Where filters are lazy, so the filtering actually runs here as the loop
            // enumerates.
            foreach (var timeSlot in resultPool)
            {
                timeSlot.Recurrency = SlotRecurrency.Weekly;
            }
        }

        /// <summary>
        /// Builds new slots for seven consecutive days starting today, so each weekday appears
        /// once; for example EveningAll yields 7 × 5 = 35 slots.
        /// </summary>
        public static List<UserAvailableTimeSlot> CreateTimeSlots(CreatorFreeTimeOption option)
        {
            var result = new List<UserAvailableTimeSlot>();

            if (option == CreatorFreeTimeOption.Later)
                return result;

            var today = DateTime.Today;

            // Seven days from today cover every weekday once.
            for (var i = 0; i < 7; i++)
            { 
                // DateTime.Today is midnight, so AddHours(hour) lands on the hour itself. For
                // example, EveningWeekend keeps only Saturday and Sunday, which gives 2 × 5 = 10
                // slots.
                var date = today.AddDays(i);

                if (option == CreatorFreeTimeOption.EveningsBesidesWeekend && (date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday))
                    continue;

                if (option == CreatorFreeTimeOption.EveningWeekend && date.DayOfWeek != DayOfWeek.Sunday && date.DayOfWeek != DayOfWeek.Saturday)
                    continue;

                for (var hour = MIN_EVENING_HOUR; hour <= MAX_EVENING_HOUR; hour++)
                {
                    result.Add(new UserAvailableTimeSlot
                    {
                        DateTime = date.AddHours(hour),
                        DayOfWeek = date.DayOfWeek,
                        Hour = hour,
                        Recurrency = SlotRecurrency.Weekly
                    });
                }
            }

            return result;
        }
    }
}
