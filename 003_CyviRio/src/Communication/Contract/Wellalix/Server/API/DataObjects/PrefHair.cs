/*
 * These are per-hair-option preference integers, carried as UserPartnerPreferences.LF_Hair. Unset
 * fields stay zero.
 */
namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
    public class PrefHair
    {
        public int Bold { get; set; }
        public int Short { get; set; }
        public int Long { get; set; }
        public int Fancy { get; set; }
    }
}
