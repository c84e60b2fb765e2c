/*
 * There is one integer per ethnicity option for partner preferences, carried by
 * UserPartnerPreferences.LF_Ethnicity. Every field stays zero unless set.
 */
namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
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
