/*
 * Gives display labels for weight units and converts whole pounds and kilograms, truncating the
 * results.
 */
namespace CyviRio.Core.Unit
{
    public static class WeightUnitExtension
    {
        public static string AsLabel(this WeightUnit unit)
        {
            switch (unit)
            {
                case WeightUnit.kg: return "kg";
                case WeightUnit.lbs: return "lbs";
                // Any unlisted value gets a null label.
                default: return null;
            }
        }
    }

    public static class WeightUnitConverter
    {
        private static double oneLbsInKg = 0.45359237;

        public static int LbsToKg(this int lbs)
        {
            // 10 lbs → 4.54 kg, truncated to 4.
            return (int) (lbs*oneLbsInKg);
        }

        public static int KgToLbs(this int kg)
        {
            // 10 kg → 22.05 lbs, truncated to 22.
            return (int) (kg/oneLbsInKg);
        }
    }


}
