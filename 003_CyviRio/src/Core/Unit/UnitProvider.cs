/*
 * Chooses metric or imperial units for distance, weight and height from the current user profile's
 * setting.
 */
using CyviRio.Core.Comunication.Infractructure;
using MvvmCross.Platform;

namespace CyviRio.Core.Unit
{
    public class UnitProvider
    {
        /// <summary>
        /// Read again on each call, so a changed profile takes effect at once; with no profile
        /// loaded it falls back to false, i.e. metric.
        /// </summary>
        private bool isImperialUnits => DataProvider.UserProfile?.ImperialUnitsSystem ?? false;

        public DistanceUnit GetDistanceUnit()
        {
            if (!isImperialUnits)
            {
                return DistanceUnit.km;
            }
            else
            {
                return DistanceUnit.mile;
            }


        }

        public WeightUnit GetWeightUnit()
        {
            if (!isImperialUnits)
            {
                return WeightUnit.kg;
            }
            else
            {
                return WeightUnit.lbs;
            }
        }

        public HeightUnit GetHeightUnit()
        {
            if (!isImperialUnits)
            {
                return HeightUnit.cm;
            }
            else
            {
                return HeightUnit.inch;
            }
        }
    }
}
