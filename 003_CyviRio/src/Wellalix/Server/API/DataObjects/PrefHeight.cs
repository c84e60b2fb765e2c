/*
 * Holds one integer per height class, used as LF_Height in UserPartnerPreferences.
 */
namespace Wellalix.Server.API.DataObjects
{
    public class PrefHeight
    {
        public int Short { get; set; }

        public int Normal { get; set; }

        public int Tall { get; set; }
    }
}
