/*
 * Holds one integer per body type, used as LF_BodyType in UserPartnerPreferences.
 */
namespace Wellalix.Server.API.DataObjects
{
    public class PrefBodyType
    {
        public int Slim { get; set; }
        public int Normal { get; set; }
        public int Sporty { get; set; }
        public int Chubby { get; set; }
    }
}
