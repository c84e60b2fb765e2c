/*
 * A ViewPager adapter with one page per entry in Model.PhotoUrls. Each page inflates
 * gallery_view_pager_item, whose root is used as an ImageView, and loads its photo through the
 * authorized Picasso. Model must be set before the pager asks for Count or pages.
 */
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using CyviRio.Android.Infractructure;
using CyviRio.Core.Model;
using MvvmCross.Platform;
using Square.Picasso;
using Java.Lang;

namespace CyviRio.Android.Views.Custom
{
    public class GalleryPagerAdapter : PagerAdapter
    {
        public GalleryModel Model { get; set; }

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            View view;
            // The layout root must be an ImageView, because FindImage and DestroyItem cast the
            // page view to one.
            view = LayoutInflater.From(container.Context).Inflate(Resource.Layout.gallery_view_pager_item, container, false);
            container.AddView(view);

            FindImage(view, position);

            return view;
        }

        private void FindImage(View view, int position)
        {
            Picasso picasso = Mvx.Resolve<IAuthorizedPicasso>().Picasso;
            // Fit waits until the view is measured, then scales the image to fit inside it without
            // cropping.
            picasso.Load(Model.PhotoUrls[position]).Fit().CenterInside().Into((ImageView)view);
        }

        public override bool IsViewFromObject(View view, Object @object)
        {
            // The page object returned by InstantiateItem is the view itself, so identity
            // comparison is enough.
            return view == @object;
        }

        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            container.RemoveView((ImageView)@object);
            
        }

        public override int Count
        {
            get { return Model.PhotoUrls.Length; }
        }
    }
}
