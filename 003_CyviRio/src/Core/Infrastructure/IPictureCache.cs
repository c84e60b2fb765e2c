/*
 * Contract for invalidating one cached picture, identified by its URL string.
 */
namespace CyviRio.Core.Infrastructure
{
    public interface IPictureCache
    {
        void Invalidate(string pictureUrl);
    }
}
