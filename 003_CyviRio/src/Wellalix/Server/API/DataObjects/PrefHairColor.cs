/*
 * Holds one integer per hair colour, used as LF_HairColor in UserPartnerPreferences.
 */
namespace Wellalix.Server.API.DataObjects
{
    public class PrefHairColor
    {
        public int Dark { get; set; }
        public int Blonde { get; set; }
        public int Red { get; set; }
        public int Fancy { get; set; }
    }
}
