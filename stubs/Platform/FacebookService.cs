// Stand-in for 002's Infractructure/FacebookService.cs and the Facebook SDK login that IntroActivity
// uses (LoginManager and the current access token). The user's photos are read album by album
// through the core's FacebookRestService from the graph stand-in, as FacebookService reads them
// through the SDK's graph requests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyviRio.Core;
using CyviRio.Core.Facebook;
using CyviRio.Core.Infrastructure;

namespace CyviRio.Platform
{
    public class FacebookService : IFacebookService
    {
        /// <summary>The SDK's access token: null until the user has logged in to Facebook.</summary>
        public string CurrentAccessToken { get; set; }

        /// <summary>How the next login ends: with this token, or cancelled by the user when it is null.</summary>
        public string NextLoginToken { get; set; }

        /// <summary>When set, the next login fails with this message.</summary>
        public string NextLoginError { get; set; }

        public void Logout() => CurrentAccessToken = null;

        public void LogIn(Action<string> onSuccess, Action onCancel, Action<string> onError)
        {
            if (NextLoginError != null)
            {
                onError(NextLoginError);
            }
            else if (NextLoginToken == null)
            {
                onCancel();
            }
            else
            {
                CurrentAccessToken = NextLoginToken;
                onSuccess(NextLoginToken);
            }
        }

        /// <summary>The result gets each album's photos, or null when there are none.</summary>
        public async Task GetUsersPhotos(Action<List<FacebookPhoto>> result)
        {
            var graph = new FacebookRestService();
            var albums = (await graph.GetAlbums(CurrentAccessToken))?.albums?.data;
            if (albums == null || albums.Count == 0)
            {
                result(null);
                return;
            }

            foreach (var album in albums)
            {
                var photos = await graph.GetAlbumPhotos(CurrentAccessToken, album.id);
                result(photos?.data?.Select(p => new FacebookPhoto(p)).ToList());
            }
        }
    }
}
