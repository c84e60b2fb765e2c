/*
 * Gives display labels for height units, converts whole inches and centimetres with truncation,
 * and formats inches as feet and inches.
 */
namespace CyviRio.Core.Unit
{
    public static class HeightUnitExtension
    {
        public static string AsLabel(this HeightUnit unit)
        {
            switch (unit)
            {
                case HeightUnit.cm: return "cm";
                // The inch label is an empty string, not null as for unlisted values.
                case HeightUnit.inch: return "";
                default: return null;
            }
        }
    }

    public static class HeightUnitConverter
    {
        private static double oneInchInCm = 2.54;

        public static int InchToCm(this int inch)
        {
            // 5 in → 12.7 cm → 12, and converting back gives 12/2.54 = 4.72 → 4, so a round trip
            // can lose a unit.
            return (int) (inch*oneInchInCm);
        }

        public static int CmToInch(this int cm)
        {
            return (int) (cm/oneInchInCm);
        }
    }

    public class InchesFormatter
    {
        public static string Format(int value)
        {
            //123 -> 10' 3''
            int modulo = value % 12;
            int feet = (value - modulo)/12;
            return $"{feet}\' {modulo}\'\'";
        }
    }
}
