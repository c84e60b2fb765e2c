/*
 * This is integer picker data with Min, Max and a unit label. IsFilled treats any nonzero Value as
 * filled, even a negative one.
 */
namespace CyviRio.Core
{
    public class IntPickerModel : BasePickerModel
    {
        public int Max;
        public int Min;
        public int Value;
        public string Unit;

        public override bool IsFilled()
        {
            return (Value != 0);
        }
    }
}
