/*
 * Converts between a user's available time slots and calendar grid cells addressed by one index.
 * Each row of 8 cells is an hour, and columns 1–7 are days counted from today.
 * ConvertTimeSlotsToItems and ConvertItemsToTimeslots go in opposite directions over the same
 * index formula, which the three GetXFromIndex methods decode. The two enum types are mapped by
 * member name through ConvertTo.
 */
using System;
using System.Collections.Generic;
using CyviRio.Core.ViewModels.Calendar;
using System.Linq;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Core
{
    public static class CalendarHelper
    {
        public static T ConvertTo<T>(this object value) where T : struct, IConvertible
        {
            // Maps by name, so the source value's ToString must match a member of T; otherwise
            // Enum.Parse throws.
            return (T)Enum.Parse(typeof(T), value.ToString());
        }

        public static List<CalendarItemViewModel> ConvertTimeSlotsToItems(DateTime today, List<UserAvailableTimeSlot> list)
        {
            var items = new List<CalendarItemViewModel>();

            if (list != null)
            {
                foreach (var item in list)
                {
                    // Daily slots are kept only when their local time falls between today and six
                    // days later.
                    if (item.Recurrency == SlotRecurrency.Daily &&
                        (item.DateTime.ToLocalTime() < today || item.DateTime.ToLocalTime() > today.AddDays(6)))
                        continue;
                    var index = (int)item.DayOfWeek - (int)today.DayOfWeek;
                    index = ((index + 7) % 7) + 1;
                    // E.g. today Wednesday, slot Monday at hour 9: column (1-3+7)%7+1 = 6, index
                    // (9+1)*8+6 = 86.
                    var i = (item.Hour + 1) * 8 + index;
                    var x = new CalendarItemViewModel
                    {
                        Index = i,
                        CurrentState =
                            item.Recurrency.ConvertTo<ViewModels.Calendar.CalendarItemStates>()
                    };
                    items.Add(x);
                }
            }

            return items;
        }

        public static DayOfWeek GetDayOfWeekFromIndex(DateTime today, int index)
        {
            var date = GetDateTimeFromIndex(today, index);

            return date.DayOfWeek;
        }

        public static DateTime GetDateTimeFromIndex(DateTime today, int index)
        {
            // Reverses the column: index 86 gives 86%8-1 = 5 days after today.
            var numberOfDaysToStart = (index % 8) - 1;

            return today.AddDays(numberOfDaysToStart);
        }

        public static int GetHourFromIndex(DateTime today, int index)
        {
            // Index 86 gives 86/8-1 = hour 9; today is not used.
            var hour = (index / 8) - 1;

            return hour;
        }

        public static List<UserAvailableTimeSlot> ConvertItemsToTimeslots(DateTime today,
            List<CalendarItemViewModel> items)
        {
            var list = new List<UserAvailableTimeSlot>();

            // Cells in state 0 produce no slot; items must not be null, since Where throws on
            // null.
            foreach (var item in items.Where(x => x.CurrentState != 0))
            {
                var slot = new UserAvailableTimeSlot();
                var date = GetDateTimeFromIndex(today, item.Index);
                slot.DateTime = date.ToUniversalTime();
                slot.DayOfWeek = GetDayOfWeekFromIndex(today, item.Index);
                slot.Recurrency = item.CurrentState.ConvertTo<Communication.Contract.Wellalix.Server.API.DataObjects.SlotRecurrency>();
                slot.Hour = GetHourFromIndex(today, item.Index);
                list.Add(slot);
            }

            return list;
        }
    }
}
