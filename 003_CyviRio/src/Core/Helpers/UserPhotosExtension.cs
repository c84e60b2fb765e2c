/*
 * Turns a user's photo records into full photo URLs, one for each photo.
 */
using System.Linq;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Helpers
{
    public static class UserPhotosExtension
    {
        public static string[] PhotoUrls(this UserPhotos userPhotos, string userId)
        {
            if (userPhotos == null)
            {
                // A null container or a null photo list both give null rather than an empty array,
                // so callers must check for null.
                return null;
            }

            if (userPhotos.Photos == null)
            {
                return null;
            }

            // Each URL joins a fixed base address, the user id and the photo id. Order and count
            // follow Photos.
            return userPhotos.Photos.Select(w => $"https://api.dating-service.example/api/userprofile/photos/{userId}/{w.PhotoId}").ToArray();
        }
    }
}
