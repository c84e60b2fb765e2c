using System;
using System.Threading.Tasks;
using Refit;

using CyviRio.Core.Facebook;

namespace CyviRio.Core
{
    /// <summary>
    /// Refit interface for the Facebook Graph API. The access token travels in the query string of
    /// every call.
    /// </summary>
    public interface FacebookEndpoint
    {
        [Get ("/me?access_token={token}&fields=albums")]
        Task<FacebookAlbums> GetAlbums(String token);

        /// <summary>
        /// The id is an album id, taken from the albums response.
        /// </summary>
        [Get("/{id}/photos?access_token={token}")]
        Task<FacebookPhotosGraph> GetAlbumPhotos(String token, String id);

        [Get("/{id}?access_token={token}&fields=images")]
        Task<FacebookPhotoGraph> GetPhoto(String token, String id);

        [Get("/me/photos?access_token={token}")]
        Task<FacebookPhotosGraph> GetuserPhotos(String token);
    }
}
