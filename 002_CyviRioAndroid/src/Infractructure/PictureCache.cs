/*
 * Removes a picture URL from the authorized Picasso instance's memory cache, so the next load of
 * that URL does not come from there.
 */
using MvvmCross.Platform;
using CyviRio.Core.Infrastructure;

namespace CyviRio.Android.Infractructure
{
    public class PictureCache : IPictureCache
    {
        public void Invalidate(string pictureUrl)
        {
            Mvx.Resolve<IAuthorizedPicasso>()
                .Picasso
                .Invalidate(pictureUrl);
        }
    }
}
