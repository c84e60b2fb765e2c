/*
 * These extension methods convert between PrefImportance and the integers -1, 0 and 1, so Not,
 * Some and Very round-trip through an int.
 */
namespace CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects
{
    public static class PrefImportanceConverter
    {
        public static int ToInt(this PrefImportance prefImportance)
        {
            switch(prefImportance)
            {
                case PrefImportance.Not:
                    return -1;
                case PrefImportance.Some:
                    return 0;
                case PrefImportance.Very:
                    return 1;
                // Any other enum value falls back to 0, the same number as Some.
                default:
                    return 0;
            }
        }

        public static PrefImportance ToPrefImportance(this int val)
        {
            switch (val)
            {
                case -1:
                    return PrefImportance.Not;
                case 0:
                    return PrefImportance.Some;
                case 1:
                    return PrefImportance.Very;
                // Unknown numbers such as 2 or -5 map to Some, so the method never throws. For
                // example, 5.ToPrefImportance().ToInt() gives 0.
                default:
                    return PrefImportance.Some;
            }
        }
    }
}
