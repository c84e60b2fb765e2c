/*
 * Lets a NumberPicker display each raw integer as the text that InchesFormatter.Format returns for
 * it.
 */
using Android.Widget;
using CyviRio.Core.Unit;
using Java.Lang;

namespace CyviRio.Android.Helpers
{
    public class NumberPickerInchFormatter : Java.Lang.Object, NumberPicker.IFormatter
    {
        public string Format(int value)
        {
            return InchesFormatter.Format(value);
        }
    }
}
