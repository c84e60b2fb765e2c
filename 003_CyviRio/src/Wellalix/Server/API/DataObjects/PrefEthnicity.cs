/*
 * Holds one integer per listed ethnicity; UserPartnerPreferences carries it as LF_Ethnicity when
 * preferences are downloaded or saved.
 */
namespace Wellalix.Server.API.DataObjects
{
    public class PrefEthnicity
    {
        public int White { get; set; }
        public int AmerIndian { get; set; }
        public int Black { get; set; }
        public int Asian { get; set; }
        public int Hispanic { get; set; }
        public int Aboriginal { get; set; }
        public int Hindu { get; set; }
    }
}
