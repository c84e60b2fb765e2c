/*
 * Gives display labels for distance units and converts whole miles and kilometres, truncating the
 * results.
 */
namespace CyviRio.Core.Unit
{
    public static class DistanceUnitExtension
    {
        public static string AsLabel(this DistanceUnit unit)
        {
            switch (unit)
            {
                case DistanceUnit.km: return "km";
                case DistanceUnit.mile: return "mile";
                // Any unlisted value gets a null label.
                default: return null;
            }
        }
    }

    public static class DistanceUnitConverter
    {
        private static double oneMileInKm = 1.609344;

        public static int MilesToKm(this int mile)
        {
            // 10 miles → 16.09 km, truncated to 16.
            return (int) (mile*oneMileInKm);
        }

        public static int KmToMiles(this int km)
        {
            // 10 km → 6.21 miles, truncated to 6.
            return (int) (km/oneMileInKm);
        }
    }
}
