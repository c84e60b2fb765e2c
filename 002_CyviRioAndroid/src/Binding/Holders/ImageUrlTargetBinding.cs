using System;
using Android.Widget;
using CyviRio.Android.Infractructure;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Platform;

namespace CyviRio.Android.Binding.Holders
{
    /// <summary>
    /// The "ImageUrl" target of an ImageView: loads the bound URL through the authorized Picasso,
    /// since the backend's picture addresses need the user's token; PictureCache invalidates the
    /// same instance when a picture changes.
    /// </summary>
    public class ImageUrlTargetBinding : MvxAndroidTargetBinding
    {
        public ImageUrlTargetBinding(ImageView target) : base(target)
        {
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value)
        {
            var url = value as string;
            // A null path makes Picasso cancel the view's pending load and clear it, so a recycled
            // cell never shows the previous item's picture; an empty path would throw instead.
            Mvx.Resolve<IAuthorizedPicasso>()
                .Picasso
                .Load(string.IsNullOrEmpty(url) ? null : url)
                .Into((ImageView)target);
        }
    }
}
