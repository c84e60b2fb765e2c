/*
 * These are per-height preference integers, carried as UserPartnerPreferences.LF_Height. Unset
 * fields stay zero.
 */
namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
    public class PrefHeight
    {
        public int Short { get; set; }
        public int Normal { get; set; }
        public int Tall { get; set; }
    }
}
