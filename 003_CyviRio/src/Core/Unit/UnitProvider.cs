using CyviRio.Core.Comunication.Infractructure;
using MvvmCross.Platform;

namespace CyviRio.Core.Unit
{
    /// <summary>
    /// Picks the unit of each measure from the profile's imperial flag on every call.
    /// </summary>
    public class UnitProvider
    {
        /// <summary>
        /// Metric is used when no profile is loaded.
        /// </summary>
        private bool isImperailUnits => DataProvider.UserProfile?.ImperialUnitsSystem ?? false;

        public DistanceUnit GetDistanceUnit()
        {
            if (!isImperailUnits)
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
            if (!isImperailUnits)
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
            if (!isImperailUnits)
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
