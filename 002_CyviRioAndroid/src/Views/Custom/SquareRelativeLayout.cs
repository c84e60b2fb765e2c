/*
 * A RelativeLayout whose height is measured under the same constraint as its width, which keeps it
 * square when the width is fixed.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace CyviRio.Android.Views.Custom
{
    public class SquareRelativeLayout : RelativeLayout
    {
        /// <summary>
        /// The JNI handle constructor lets the runtime wrap Java-created instances. The other
        /// constructors match the Android view constructors used during XML inflation.
        /// </summary>
        public SquareRelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public SquareRelativeLayout(Context context) : base(context) { }
        public SquareRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SquareRelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public SquareRelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The width spec is passed for both dimensions. With an exact width of 300px, the
            // height is measured as exactly 300px.
            base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
        }
    }
}
