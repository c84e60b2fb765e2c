/*
 * These are per-hair-colour preference integers, carried as UserPartnerPreferences.LF_HairColor.
 * Unset fields stay zero.
 */
namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
    public class PrefHairColor
    {
        public int Dark { get; set; }
        public int Blonde { get; set; }
        public int Red { get; set; }
        public int Fancy { get; set; }
    }
}
