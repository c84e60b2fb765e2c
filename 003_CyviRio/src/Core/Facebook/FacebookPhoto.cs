/*
 * Turns Graph photo data into a FacebookPhoto that holds its id and two image URLs, the narrowest
 * image for the thumbnail and the widest for full size. The lowercase classes are plain shapes for
 * that data: a photos or albums wrapper exposes a data list, and FacebookAlbums nests an albums
 * wrapper.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using System.Collections.Generic;
using System.Linq;

namespace CyviRio.Core.Facebook
{
    public class FacebookPhoto
    {
        public string Id;
        public string ThumbSizeUrl;
        public string MaxSizeUrl;

        public FacebookPhoto(FacebookPhotoGraph graphSource)
        {
            Id = graphSource.id;
            // Sorting ascending by width puts the thumbnail first and the full-size image last. A
            // null images list gives null URLs, but an empty list throws InvalidOperationException
            // from First, and a null graphSource throws before any of this runs.
            ThumbSizeUrl = graphSource.images?.OrderBy(i => i.width)?.First()?.source;
            MaxSizeUrl = graphSource.images?.OrderBy(i => i.width)?.Last()?.source;
        }
    }

	public class FacebookPhotoImageGraph
	{
		public string source;
		public int width;
		public int height;
	}

	public class FacebookPhotoGraph
	{
		public string id;
		public List<FacebookPhotoImageGraph> images;
	}

    public class FacebookAlbumGraph
    {
        public string id;
        public string name;
    }

    public class FacebookPhotosGraph
    {
        public List<FacebookPhotoGraph> data;
    }

    public class FacebookAlbumsGraph
    {
        public List<FacebookAlbumGraph> data;
    }

    public class FacebookAlbums
    {
        public FacebookAlbumsGraph albums;
    }
}
