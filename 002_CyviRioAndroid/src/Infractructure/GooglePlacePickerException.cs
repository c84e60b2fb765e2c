/*
 * A Java exception type with no message, cause or extra data of its own.
 */
namespace CyviRio.Android.Infractructure
{
    public class GooglePlacePickerException : Java.Lang.Exception
    {
        public GooglePlacePickerException()
        {
        }
    }    
}
