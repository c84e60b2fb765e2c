/*
 * Converts dp to pixels with the screen density, rounding half up: 3 dp at density 1.5 gives 4.5 +
 * 0.5 = 5 px.
 */
using Android.Content;

namespace CyviRio.Android.Helpers
{
    public class DpHelper
    {
        private float scale;

        public DpHelper(Context context)
        {
            scale = context.Resources.DisplayMetrics.Density;
        }

        public int DpToPx(int dp)
        {
            return (int)((dp * scale) + 0.5f);
        }
    }
}
