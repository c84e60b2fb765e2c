/*
 * Wraps the profile, photo, time slot, date and history calls of ProfileEndpoint, each method
 * building a Refit client over the inherited authenticated httpClient. Download methods put their
 * results in static DataProvider properties, and save methods send whatever those properties hold,
 * so a caller downloads, edits the stored object, then saves. Uploading or deleting a photo ends
 * in RefreshUserPhotos, which republishes the photo list to MvvmCross messenger subscribers. Task
 * methods catch and log exceptions; IObservable methods hand back Refit's observable, so request
 * failures arrive through it rather than the local catch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using CyviRio.Communication.Contract;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Messages;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Refit;

namespace CyviRio.Communication.Service
{
    public class ProfileService : BaseAuthorizedService
    {
        /// <summary>
        /// Stores the fetched profile in DataProvider.UserProfile and then refreshes photos; a
        /// thrown error or a null profile returns false before anything is stored.
        /// </summary>
        public async Task<bool> DownloadUserProfile()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            UserProfile userProfile;
            try
            {
                userProfile = await profileApi.GetMyProfile();
            }
            catch (Exception ex)
            {
              Console.WriteLine(ex);
              return false;
            }

            if (userProfile == null)
            {
                return false;
            }
			 
            DataProvider.UserProfile = userProfile;
            Console.WriteLine(userProfile?.UserID.ToString() ?? "empty");
            // Photo errors are handled inside RefreshUserPhotos, so the result here stays true
            // once the profile is stored.
            await RefreshUserPhotos();
            return true;
        }

        /// <summary>
        /// Returns true once DeleteMyProfile completes; no DataProvider state is cleared here.
        /// </summary>
        public async Task<bool> DeleteUserProfile()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                await profileApi.DeleteMyProfile();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            return true;
        }

        public async Task<bool> DownloadUserPartnerPreference()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            UserPartnerPreferences preferences;
            try
            {
                preferences = await profileApi.GetUserPartnerPreference();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }

            // A null result is stored as is, unlike in DownloadUserSearchProfile, so
            // DataProvider.UserPartnerPreferences can end up null.
            DataProvider.UserPartnerPreferences = preferences;
            return true;
        }

        public async Task<bool> DownloadUserSearchProfile()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            UserSearchProfile searchProfile;
            try
            {
                searchProfile = await profileApi.GetUserSearchProfile();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }

            // A null result becomes a new empty UserSearchProfile, so later reads and
            // SaveUserSearchProfile get an object, not null.
            DataProvider.UserSearchProfile = searchProfile ?? new UserSearchProfile();
            return true;
        }

        /// <summary>
        /// Keeps the previous DataProvider.UserPhotos when the call throws or returns null. The
        /// PhotosChangedMessage is published in every case, so subscribers re-read the store even
        /// after a failed fetch.
        /// </summary>
        public async Task RefreshUserPhotos()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                var photos = await profileApi.GetMyPhotos();
                if(photos != null)
                { 
                    DataProvider.UserPhotos = photos;
                }

            }
            catch(Exception)
            {
                Console.WriteLine("cannot fetch photos");
            }

            var messenger = Mvx.Resolve<IMvxMessenger>();
            messenger.Publish(new PhotosChangedMessage(this));
        }

        /// <summary>
        /// The photo list is refreshed on success and on failure, so subscribers see the server's
        /// current photos either way; only the returned bool tells the caller which happened.
        /// </summary>
        public async Task<bool> UploadPhoto(Stream photoContent)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                await profileApi.UploadPhoto(photoContent);
                await RefreshUserPhotos();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                await RefreshUserPhotos();
                return false;
            }
        }

        /// <summary>
        /// A failed delete is only logged and the caller gets no result; the refresh still runs, so
        /// the photo list shows whether the photo is gone.
        /// </summary>
        public async Task DeletePhoto(string imageNum)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                await profileApi.DeletePhoto(imageNum);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            await RefreshUserPhotos();
        }

        /// <summary>
        /// Sends whatever DataProvider.UserProfile holds at call time. Failures are logged and
        /// give false, so the caller can tell whether the save worked.
        /// </summary>
        public async Task<bool> SaveProfile()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                await profileApi.SaveMyProfile(DataProvider.UserProfile);
                Console.WriteLine("Profiled saved");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends DataProvider.UserPartnerPreferences; errors are only logged, so unlike SaveProfile
        /// the caller cannot learn whether the save worked.
        /// </summary>
        public async Task SaveUserPartnerPreference()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                await profileApi.SaveUserPartnerPreference(DataProvider.UserPartnerPreferences);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sends DataProvider.UserSearchProfile as it stands; failures are logged and not reported
        /// to the caller.
        /// </summary>
        public async Task SaveUserSearchProfile()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                await profileApi.SaveUserSearchProfile(DataProvider.UserSearchProfile);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Nothing is awaited here, so the catch covers only building the call and then returns
        /// null; callers need to handle both a null observable and errors emitted by it.
        /// </summary>
        public IObservable<List<UserAvailableTimeSlot>> GetUserAvailableTimeSlots()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);
            try
            {
                return profileApi.GetUserAvailableTimeSlots();
            }
            catch (Exception)
            {
                Console.WriteLine("cannot fetch timeslots");
            }

            return null;
        }

        public IObservable<Nullable<int>> SaveUserAvailableTimeSlots(List<UserAvailableTimeSlot> list)
        {
            // The store is updated before the request is built, so DataProvider.UserTimeSlots
            // keeps the new list even when the server save fails.
            DataProvider.UserTimeSlots = list;

            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.SaveUserAvailableTimeSlots(list);
            }
            catch (Exception)
            {
                Console.WriteLine("cannot fetch timeslots");
            }

            return null;
        }

        /// <summary>
        /// Same pattern as GetUserAvailableTimeSlots: the observable, or null if building the call
        /// throws.
        /// </summary>
        public IObservable<MyDate> GetMyDate()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.GetMyDate();
            }
            catch (Exception)
            {
                Console.WriteLine("cannot fetch timeslots");
            }

            return null;
        }

        /// <summary>
        /// Fetches another user's profile by id; the result is not stored in DataProvider.
        /// </summary>
        public IObservable<UserProfile> GetUserProfile(Guid userId)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.GetUserProfile(userId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        public IObservable<UserPhotos> GetUserPhotos(Guid userId)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.GetUserPhotos(userId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Setting the profile picture does not call RefreshUserPhotos, so no PhotosChangedMessage
        /// is published from here.
        /// </summary>
        public IObservable<Object> SetProfilePicture(String photoId)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.SetProfilePicture(photoId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Accept, reject, report and close each act on one date by its Guid and return null only
        /// if building the call throws.
        /// </summary>
        public IObservable<Object> AcceptDate(Guid dateId)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.AcceptDate(dateId);
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot accept date " + ex.Message);
                return null;
            }
        }

        public IObservable<Object> RejectDate(Guid dateId, RejectReason rejectReason)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                // The reason travels in a RejectDateData body next to the date id.
                var rejectDateData = new RejectDateData
                {
                    Reason = rejectReason,
                };

                return profileApi.RejectDate(dateId, rejectDateData);
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot reject date " + ex.Message);
                return null;
            }
        }

        public IObservable<object> ReportDate(Guid dateId, ReportReason reportReason)
        {

            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                // The reason is wrapped in ReportUserData, the same shape as the body RejectDate
                // sends.
                var reportUserData = new ReportUserData
                {
                    Reason = reportReason,
                };

                return profileApi.ReportDate(dateId, reportUserData);
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot report date " + ex.Message);
                return null;
            }
        }

        public IObservable<Object> CloseDate(Guid dateId)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            try
            {
                return profileApi.CloseDate(dateId);
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot close date " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The history methods have no catch, so an exception while building the call reaches the
        /// caller instead of becoming null.
        /// </summary>
        public IObservable<Object> DeleteHistoryEntry(long entryId)
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            return profileApi.DeleteHistoryItem(entryId);
        }

        public IObservable<object> ClearHistory()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            return profileApi.ClearHistory();
        }

        public IObservable<List<UserHistoryEntry>> GetHistory()
        {
            var profileApi = RestService.For<ProfileEndpoint>(httpClient);

            return profileApi.GetHistory();
        }
    }
}
