/*
 * One history record; its numeric Id is what DeleteHistoryEntry passes, alongside partner, place,
 * name, age and time.
 */
using System;

namespace Wellalix.Server.API.DataObjects
{
    public class UserHistoryEntry
    {
        public Guid UserID { get; set; }
        public long Id { get; set; }
        public DateTime DateTime { get; set; }
        public Guid PartnerId { get; set; }
        public String Where { get; set; }
        public String Name { get; set; }
        public int Age { get; set; }
    }
}
