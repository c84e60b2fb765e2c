/*
 * Gives MvvmCross binding a layout inflater for the Android context it was built with.
 */
using Android.Content;
using Android.Views;
using MvvmCross.Binding.Droid.Views;

namespace CyviRio.Android.Controls
{
    public class MvxAndroidLayoutInflaterHolder : IMvxLayoutInflaterHolder
    {
        private Context context;

        public MvxAndroidLayoutInflaterHolder(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Each read calls LayoutInflater.From on the stored context rather than keeping one
        /// inflater.
        /// </summary>
        public LayoutInflater LayoutInflater => LayoutInflater.From(context);
    }
}
