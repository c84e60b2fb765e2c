/*
 * Holds one integer per hair style, used as LF_Hair in UserPartnerPreferences.
 */
namespace Wellalix.Server.API.DataObjects
{
    public class PrefHair
    {
        public int Bold { get; set; }
        public int Short { get; set; }
        public int Long { get; set; }
        public int Fancy { get; set; }
    }
}
