/*
 * These are partner-preference values per body type, one integer each, sent inside
 * UserPartnerPreferences as LF_BodyType.
 */
namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
    public class PrefBodyType
    {
        public int Slim { get; set; }
        public int Normal { get; set; }
        public int Sporty { get; set; }
        public int Chubby { get; set; }
    }
}
