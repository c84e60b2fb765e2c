/*
 * Measurement unit choices. In each enum the metric unit is 0, which is the default.
 */
namespace CyviRio.Core.Unit
{
    public enum DistanceUnit
    {
        km  = 0,
        mile = 1
    }

    public enum HeightUnit
    {
        cm = 0,
        inch = 1
    }

    public enum WeightUnit
    {
        kg = 0,
        lbs = 1
    }
}
