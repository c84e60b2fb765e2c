/*
 * This is the Refit client for the user's profile, photos, partner preferences, search profile,
 * time slots, dates and history. Refit generates the implementation. Each method maps to one HTTP
 * verb and route, [Body] parameters become the request body, and each {placeholder} is filled from
 * the parameter named by AliasAs.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Refit;
using System.Collections.Generic;


using CyviRio.Communication.Contract;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Communication.Contract
{
    /// <summary>
    /// Refit client for the profile, date and history routes. Calls returning Task run when awaited; calls
    /// returning IObservable send their request when subscribed, so an unsubscribed call never
    /// reaches the server.
    /// </summary>
    public interface ProfileEndpoint
    {
        [Get("/api/userprofile/")]
        Task<UserProfile> GetMyProfile();

        [Delete("/api/userprofile/")]
        Task DeleteMyProfile();

        [Get("/api/userprofile/photos/")]
        Task<UserPhotos> GetMyPhotos();

        [Get("/api/userprofile/timeslots/")]
        IObservable<List<UserAvailableTimeSlot>> GetUserAvailableTimeSlots();

        /// <summary>
        /// The whole list is posted in one request, and nothing is sent until the observable is
        /// subscribed.
        /// </summary>
        [Post("/api/userprofile/timeslots/")]
        IObservable<int?> SaveUserAvailableTimeSlots([Body] List<UserAvailableTimeSlot> timeslots);

        [Post("/api/userprofile/")]
        Task<int?> SaveMyProfile([Body] UserProfile userProfile);


        [Get("/api/userpartnerpref/")]
        Task<UserPartnerPreferences> GetUserPartnerPreference();

        [Post("/api/userpartnerpref/")]
        Task<int?> SaveUserPartnerPreference([Body] UserPartnerPreferences partnerPreferences);


        [Get("/api/usersearchprofile/")]
        Task<UserSearchProfile> GetUserSearchProfile();

        [Post("/api/usersearchprofile/")]
        Task<int?> SaveUserSearchProfile([Body] UserSearchProfile searchProfile);

        /// <summary>
        /// The body stream is sent as raw JPEG bytes, so callers must pass image data already
        /// encoded as JPEG. The server returns the new photo's id.
        /// </summary>
        [Post("/api/userprofile/photos/null/")]
        [Headers("Content-Type: image/jpeg")]
        Task<UserPhoto> UploadPhoto([Body] Stream content);

        /// <summary>
        /// The string is placed into the final path segment, and Refit URL-encodes it there.
        /// </summary>
        [Delete("/api/userprofile/photos/null/{imageNum}")]
        Task<int?> DeletePhoto([AliasAs("imageNum")] string imageNum);

        [Get("/api/date/mydate/")]
        IObservable<MyDate> GetMyDate();

        /// <summary>
        /// This sends no body, and the route carries no date id.
        /// </summary>
        [Post("/api/date/mydate/")]
        IObservable<object> PostMyDate();

        /// <summary>
        /// This route sits under /api/dateupdate/, while reject, close and report sit under
        /// /api/date/.
        /// </summary>
        [Post("/api/dateupdate/{dateId}/accept")]
        IObservable<object> AcceptDate([AliasAs("dateId")] Guid dateId);

        [Post("/api/date/reject/{dateId}")]
        IObservable<object> RejectDate([AliasAs("dateId")] Guid dateId, [Body] RejectDateData rejectDate);

        /// <summary>
        /// No body is sent, so closing carries no rating or message.
        /// </summary>
        [Post("/api/date/close/{dateId}")]
        IObservable<object> CloseDate([AliasAs("dateId")] Guid dateId);

        [Post("/api/date/report/{dateId} ")]
        IObservable<object> ReportDate([AliasAs("dateId")] Guid dateId, [Body] ReportUserData rejectDate);
	
        [Get("/api/userprofile/{userId}")]
        IObservable<UserProfile> GetUserProfile([AliasAs("userId")] Guid userId);

        [Get("/api/userprofile/photos/{userId}")]
        IObservable<UserPhotos> GetUserPhotos([AliasAs("userId")] Guid userId);

        [Get("/api/userprofile/history")]
        IObservable<List<UserHistoryEntry>> GetHistory();

        /// <summary>
        /// This takes the UserHistoryEntry.Id of the entry to remove.
        /// </summary>
        [Delete("/api/userprofile/history/{entryId}")]
        IObservable<object> DeleteHistoryItem([AliasAs("entryId")] long entryId);

        /// <summary>
        /// This reuses the per-entry delete route with the fixed entry id 0.
        /// </summary>
        [Delete("/api/userprofile/history/0")]
        IObservable<object> ClearHistory();

        /// <summary>
        /// This takes a photo id string, the same type as UserPhoto.PhotoId.
        /// </summary>
        [Post("/api/userprofile/setprofileimage/{photoId}")]
        IObservable<object> SetProfilePicture([AliasAs("photoId")] string photoId);
    }
}
