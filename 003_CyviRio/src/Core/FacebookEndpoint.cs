using System.Net.Http;
using System.Threading.Tasks;
using CyviRio.Core.Facebook;
using Refit;

namespace CyviRio.Core
{
    /// <summary>
    /// Refit interface; each Get route fills {token} and {id} from the same-named parameters.
    /// </summary>
    public interface FacebookEndpoint
    {

#region Album endpoint
//https://developers.facebook.com/docs/graph-api/reference/v2.7/album
		[Get("/v2.7/me/albums?fields=id,cover_photo,name&access_token={token}")]
		Task<FacebookAlbums> GetAlbums(string token);

		/// <summary>
		/// The id argument does not appear in this route.
		/// </summary>
		[Get("/v2.7/me/photos/uploaded?fields=id&access_token={token}")]
		Task<FacebookPhotosGraph> GetAlbumPhotos(string token, string id);
#endregion  

#region Photo
//https://developers.facebook.com/docs/graph-api/reference/v2.7/photo
		[Get("/v2.7/{id}?fields=picture&access_token={token}")]
		Task<FacebookPhotoGraph> GetPhoto(string token, string id);
#endregion

#region Users  
//https://developers.facebook.com/docs/graph-api/reference/v2.7/user/photos
		[Get("/v2.7/me/photos?fields=id&access_token={token}&limit=500")]
		Task<FacebookPhotosGraph> GetuserPhotos(string token);
#endregion


    }
}
