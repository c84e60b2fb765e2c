/*
 * One available slot for a user: date and time, hour, weekday and SlotRecurrency; ProfileService
 * sends and receives lists of them.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using System;

namespace Wellalix.Server.API.DataObjects
{
    public class UserAvailableTimeSlot
    {
        public Guid UserID { get; set; }
        public DateTime DateTime { get; set; }
        public int Hour { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public SlotRecurrency Recurrency { get; set; }

    }
}
