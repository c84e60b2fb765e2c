/*
 * This class calls the Facebook Graph endpoint for albums and photos. Each instance owns one
 * HttpClient, built on an AuthenticatedHttpClientHandler that is fed by
 * AccessTokenProvider.GetToken and pointed at ApiSettings.FacebookApiUrl. All four methods share
 * that client. Each method builds a Refit client over it and awaits a single request. Any
 * exception is discarded and null is returned instead, so callers must check for null rather than
 * catch.
 */
using Refit;
using System.Net.Http;
using System.Threading.Tasks;
using System;
using CyviRio.Communication;
using CyviRio.Communication.Infractructure;
using CyviRio.Core.Facebook;

namespace CyviRio.Core
{
    public class FacebookRestService
    {
        /// <summary>
        /// The field initializer runs before the constructor body. BaseAddress is set there before
        /// any request, and HttpClient throws if its properties are changed after the first send.
        /// </summary>
        protected HttpClient httpClient = new HttpClient(new AuthenticatedHttpClientHandler(new AccessTokenProvider().GetToken));
        public FacebookRestService()
        {
            httpClient.BaseAddress = new Uri(ApiSettings.FacebookApiUrl);
        }

        public async Task<FacebookAlbums> GetAlbums(string token)
        {
            // A new Refit client is created for each call over the shared HttpClient. The token
            // argument is passed to the endpoint method as given.
            FacebookEndpoint facebookEndpoint = RestService.For<FacebookEndpoint>(httpClient);

            try
            {
                return await facebookEndpoint.GetAlbums(token);
            }
            catch (Exception)
            {

            }
            // This is reached only when the request or deserialization throws, and the exception
            // itself is dropped.
            return null;
        }

        public async Task<FacebookPhotosGraph> GetAlbumPhotos(string token, string id)
        {
            FacebookEndpoint facebookEndpoint = RestService.For<FacebookEndpoint>(httpClient);

            try
            {
                // The same pattern applies: any failure fetching this album's photos ends in null.
                return await facebookEndpoint.GetAlbumPhotos(token, id);


            }
            catch (Exception)
            {

            }
            return null;
        }

        

        public async Task<FacebookPhotoGraph> GetPhoto(string token, string id)
        {
            FacebookEndpoint facebookEndpoint = RestService.For<FacebookEndpoint>(httpClient);

            try
            {
                return await facebookEndpoint.GetPhoto(token, id);
            }
            catch (Exception)
            {

            }
            return null;
        }

        public async Task<FacebookPhotosGraph> GetUserPhotos(string token)
        {
            FacebookEndpoint facebookEndpoint = RestService.For<FacebookEndpoint>(httpClient);

            try
            {
                return await facebookEndpoint.GetUserPhotos(token);
            }
            catch (Exception)
            {

            }
            return null;
        }

    }



}
