/*
 * Collects the signed-in user's Facebook photos through the Graph API. It first asks for the
 * user's albums, then requests each album's photos, and follows "next" paging for both. Each page
 * of photos is passed to the caller's callback on its own, so the callback runs many times with
 * partial lists, and with null when a response lacks data. GraphCallback turns the Java callback
 * interface into a C# event. Follow-up pages are run synchronously with ExecuteAndWait inside the
 * handler of the previous page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Newtonsoft.Json;
using System.Linq;
using CyviRio.Core.Facebook;
using CyviRio.Core.Infrastructure;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace CyviRio.Android.Infractructure
{
    public class FacebookService : IFacebookService
    {
        public void Logout()
        {
            LoginManager.Instance.LogOut();
        }

        /// <summary>
        /// There is no await inside, so the returned task completes as soon as the request is
        /// started. Photos reach the caller only through result.
        /// </summary>
        public async Task GetUsersPhotos(Action<List<FacebookPhoto>> result)
        {
            var requestParameters = new Bundle();
            // Asks the "me" node for its albums edge, with a page limit of 100.
            requestParameters.PutString("fields", "albums");
            requestParameters.PutInt("limit", 100);

            var callback = new GraphCallback();
            callback.RequestCompleted += (sender, e) =>
            {
                AlbumsGetFromGraphHandler(e.Response, result);
            };

            var request = new GraphRequest(AccessToken.CurrentAccessToken, "me", requestParameters, HttpMethod.Get, callback).ExecuteAsync();
        }

        /// <summary>
        /// Requests one album's photos with only the images field, 100 per page. Results go to
        /// PhotoHandler.
        /// </summary>
        async Task GetAlbumPhotosFromGraph(string albumId, Action<List<FacebookPhoto>> result)
        {
            var requestParameters = new Bundle();
            requestParameters.PutString("fields", "images");
            requestParameters.PutInt("limit", 100);

            var callback = new GraphCallback();
            callback.RequestCompleted += (sender, e) =>
            {
                PhotoHandler(e.Response, result);
            };

            var request = new GraphRequest(AccessToken.CurrentAccessToken, $"{albumId}/photos", requestParameters, HttpMethod.Get, callback).ExecuteAsync();
        }

        /// <summary>
        /// Turns one photo page into FacebookPhoto objects and passes them to result. It then
        /// fetches the next page, if there is one, and handles it by calling itself recursively.
        /// </summary>
        private void PhotoHandler(GraphResponse response, Action<List<FacebookPhoto>> result)
        {
            var actionResult = response.JSONObject;

            if (actionResult != null && actionResult.Has("data"))
            {
                var photoGraph = JsonConvert.DeserializeObject<FacebookPhotosGraph>(actionResult.ToString());
                var photos = photoGraph.data.Select(w => new FacebookPhoto(w)).ToList();
                result.Invoke(photos);
            }
            else
            {
                // A missing or data-less response yields a null callback and ends paging for this
                // album.
                result.Invoke(null);
                return;
            }

            //Get more pages
            var request = response.GetRequestForPagedResults(GraphResponse.PagingDirection.Next);
            if (request != null)
            {
                var callback = new GraphCallback();
                callback.RequestCompleted += (sender, e) =>
                {
                    PhotoHandler(e.Response, result);
                };
                request.Callback = callback;

                request.ExecuteAndWait();
            }
        }

        /// <summary>
        /// Handles one page of albums. Album entries are nested under the "albums" object of the
        /// response. A request is started for each album, then the next album page, if any, is
        /// handled recursively.
        /// </summary>
        private void AlbumsGetFromGraphHandler(GraphResponse response, Action<List<FacebookPhoto>> result)
        {
            var actionResult = response.JSONObject;

            if (actionResult != null && actionResult.Has("albums") && actionResult.GetJSONObject("albums").Has("data"))
            {
                var albumsGraph = JsonConvert.DeserializeObject<FacebookAlbumsGraph>(actionResult.GetJSONObject("albums").ToString());
                if (albumsGraph.data != null)
                {
                    // The async lambda is not awaited by ForEach, so all album requests start
                    // right away. Their photo pages can reach result interleaved.
                    albumsGraph.data.ForEach(async w =>
                    {
                        await GetAlbumPhotosFromGraph(w.id, result);
                    });
                }
                else
                {
                    result.Invoke(null);
                    return;
                }
            }
            else
            {
                result.Invoke(null);
                return;
            }


            //Get more pages
            var request = response.GetRequestForPagedResults(GraphResponse.PagingDirection.Next);
            if (request != null)
            {
                var callback = new GraphCallback();
                callback.RequestCompleted += (sender, e) =>
                {
                    AlbumsGetFromGraphHandler(e.Response, result);
                };
                request.Callback = callback;

                request.ExecuteAndWait();
            }
        }
    }

    class GraphCallback : Java.Lang.Object, GraphRequest.ICallback
    {
        /// <summary>
        /// Starting the event with an empty handler means Invoke never finds it null, even with no
        /// subscribers.
        /// </summary>
        public event EventHandler<GraphResponseEventArgs> RequestCompleted = (e, o) => { };

        public void OnCompleted(GraphResponse reponse)
        {
            RequestCompleted.Invoke(this, new GraphResponseEventArgs(reponse));
        }
    }

    /// <summary>
    /// Carries a GraphResponse through the RequestCompleted event.
    /// </summary>
    public class GraphResponseEventArgs : EventArgs
    {
        GraphResponse _response;

        public GraphResponseEventArgs(GraphResponse response)
        {
            _response = response;
        }

        public GraphResponse Response
        {
            get { return _response; }
        }
    }
}
