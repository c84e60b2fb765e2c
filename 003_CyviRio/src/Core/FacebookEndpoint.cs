using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyviRio.Core.Facebook;
using Refit;

namespace CyviRio.Core
{
    /// <summary>
    /// Refit interface for the Facebook Graph API; each Get route fills {token} and {id} from the
    /// same-named parameters. The access token travels in the query string of every call.
    /// </summary>
    public interface FacebookEndpoint
    {

#region Album endpoint
        [Get ("/me?access_token={token}&fields=albums")]
        Task<FacebookAlbums> GetAlbums(String token);

        /// <summary>
        /// The id is an album id, taken from the albums response.
        /// </summary>
        [Get("/{id}/photos?access_token={token}")]
        Task<FacebookPhotosGraph> GetAlbumPhotos(String token, String id);
#endregion  

#region Photo
        [Get("/{id}?access_token={token}&fields=images")]
        Task<FacebookPhotoGraph> GetPhoto(String token, String id);
#endregion

#region Users  
        [Get("/me/photos?access_token={token}")]
        Task<FacebookPhotosGraph> GetUserPhotos(String token);
#endregion


    }
}
