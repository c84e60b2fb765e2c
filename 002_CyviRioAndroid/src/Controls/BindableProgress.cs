/*
 * Shows or hides a full-screen, non-cancelable progress dialog through a single bool property.
 */
using Android.Content;
using Android.App;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace CyviRio.Android.Controls
{
    public class BindableProgress
    {
        private readonly Context _context;
        private Dialog _dialog;

        public BindableProgress(Context context)         
        {
            _context = context; 
        }

        /// <summary>
        /// Visible is true exactly while a dialog exists; setting the current value does nothing,
        /// so repeated true never stacks dialogs and false while hidden never dismisses a null
        /// dialog.
        /// </summary>
        public bool Visible
        {
            get { return _dialog != null; }
            set
            {
                if (value == Visible)
                {
                    return;
                }

                if (value)
                {
                    _dialog = new Dialog(_context);
                    _dialog.SetContentView(Resource.Layout.fullscreen_progress);
                    _dialog.SetCancelable(false);
                    // The transparent window background leaves only the fullscreen_progress layout
                    // visible.
                    _dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                    _dialog.Show();
                }
                else
                {
                    _dialog.Dismiss();
                    _dialog = null;
                }
            }
        }
    }
}
