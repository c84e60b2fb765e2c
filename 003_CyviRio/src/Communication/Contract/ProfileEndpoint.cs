using CyviRio.Communication.Contract.Wellalix.Server.API;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using Refit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyviRio.Communication.Contract
{
    /// <summary>
    /// Refit client for the profile, date and history routes. The Task-returning methods run once
    /// when awaited. The IObservable ones send the request when subscribed.
    /// </summary>
    public interface ProfileEndpoint
    {
        [Get("/api/v1/profile")]
        Task<DataObjects.UserProfile> GetMyProfile();

        [Delete("/api/v1/profile")]
        Task DeleteMyProfile();

        [Get("/api/v1/profile/photos")]
        Task<DataObjects.UserPhotos> GetMyPhotos();

        [Get("/api/v1/profile/available_timeslots")]
        IObservable<List<DataObjects.UserAvailableTimeSlot>> GetUserAvailableTimeSlots();

        [Post("/api/v1/profile/available_timeslots")]
        IObservable<int?> SaveUserAvailableTimeSlots(List<DataObjects.UserAvailableTimeSlot> timeslots);

        [Post("/api/v1/profile")]
        Task<int?> SaveMyProfile(DataObjects.UserProfile userProfile);

        [Get("/api/v1/profile/partner_preference")]
        Task<DataObjects.UserPartnerPreferences> GetUserPartnerPreference();

        [Post("/api/v1/profile/partner_preference")]
        Task<int?> SaveUserPartnerPreference(DataObjects.UserPartnerPreferences partnerPreferences);

        [Get("/api/v1/profile/search_profile")]
        Task<DataObjects.UserSearchProfile> GetUserSearchProfile();

        [Post("/api/v1/profile/search_profile")]
        Task<int?> SaveUserSearchProfile(DataObjects.UserSearchProfile searchProfile);

        /// <summary>
        /// The photo is uploaded as the raw stream body. The server returns the new photo's id.
        /// </summary>
        [Post("/api/v1/profile/photo")]
        Task<DataObjects.UserPhoto> UploadPhoto(Stream content);

        [Delete("/api/v1/profile/photo/{imageNum}")]
        Task<int?> DeletePhoto(string imageNum);

        [Get("/api/v1/dates")]
        IObservable<DataObjects.MyDate> GetMyDate();

        [Post("/api/v1/dates")]
        IObservable<object> PostMyDate();

        /// <summary>
        /// The dateId value is substituted into the route.
        /// </summary>
        [Post("/api/v1/dates/{dateId}/accept")]
        IObservable<object> AcceptDate(Guid dateId);

        [Post("/api/v1/dates/{dateId}/reject")]
        IObservable<object> RejectDate(Guid dateId, DataObjects.RejectDateData rejectDate);

        [Post("/api/v1/dates/{dateId}/close")]
        IObservable<object> CloseDate(Guid dateId);

        [Post("/api/v1/dates/{dateId}/report")]
        IObservable<object> ReportDate(Guid dateId, DataObjects.ReportUserData rejectDate);


        /// <summary>
        /// Fetches another user's profile, as opposed to GetMyProfile, which returns the caller's
        /// own.
        /// </summary>
        [Get("/api/v1/profile/{userId}/profile")]
        IObservable<DataObjects.UserProfile> GetUserProfile(Guid userId);

        [Get("/api/v1/profile/{userId}/photos")]
        IObservable<DataObjects.UserPhotos> GetUserPhotos(Guid userId);

        [Get("/api/v1/history")]
        IObservable<List<DataObjects.UserHistoryEntry>> GetHistory();

        [Delete("/api/v1/history/{entryId}")]
        IObservable<object> DeleteHistoryItem(long entryId);

        [Delete("/api/v1/history")]
        IObservable<object> ClearHistory();

        [Post("/api/v1/profile/photo/{photoid}")]
        IObservable<object> SetProfilePicture(string photoId);
    }
}
