/*
 * Exposes a Picasso image loader through one read-only property.
 */
using Square.Picasso;

namespace CyviRio.Android.Infractructure
{
    public interface IAuthorizedPicasso
    {
        Picasso Picasso { get; }
    }
}
