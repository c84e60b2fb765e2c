/*
 * Edits the three date place choices (my place, a public place, your place) stored on the shared
 * search profile, shown as a flat list of item view models. The list is rebuilt from the profile
 * every time Items is read. Every change that alters which rows exist raises Items so the view
 * rereads it, while distance changes only write the value. Checking a place type asks the place
 * provider for an address; NewAddress and NewAddressCanceled are the methods that store or clear
 * it. A profile save is requested when the page disappears.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Service;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.ViewModels.Interfaces;
using CyviRio.Core.ViewModels.Place;

namespace CyviRio.Core.ViewModels.Datte.Place
{
    public class DatePlaceViewModel : BaseViewModel
    {
        public override string Title
        {
            get { return "A place for a date"; }
        }

        public IPlaceProvider PlaceProvider { get; set; }

        /// <summary>
        /// Read live from DataProvider each time, so edits go straight into the shared profile
        /// object; building the list requires it to be non-null.
        /// </summary>
        private UserSearchProfile UserSearchProfile
        {
            get { return DataProvider.UserSearchProfile; }
        }

        /// <summary>
        /// Returns a new list on every read, reflecting the profile at that moment.
        /// </summary>
        public List<BasePlaceItemViewModel> Items
        {
            get { return CreatePlaceItemViewModels(); }
        }

        /// <summary>
        /// Order is description, separator, then for each type its toggle row, its detail rows when
        /// the place is set, and a separator between types.
        /// </summary>
        public List<BasePlaceItemViewModel> CreatePlaceItemViewModels()
        {
            var list = new List<BasePlaceItemViewModel>();
            list.Add(new PlaceDescriptionViewModel() { Description = "PlaceDateDescription".Localize() });
            list.Add(new SeparatorViewModel());
            //My in list
            list.Add(new PlaceTypeItemViewModel()
            {
                Name = "My place",
                IsSelected = UserSearchProfile.MyPlace != null,
                OnSelectionChange = b =>
                {
                    // Runs only on later toggles: the initializer sets IsSelected before
                    // OnSelectionChange, so building the row calls nothing. Checking does not set
                    // the place here; unchecking clears it and rebuilds the list, dropping the
                    // detail rows.
                    if (b)
                    {
                        PlaceProvider.AddNewPlace(PlaceType.My);
                    }
                    else
                    {
                        UserSearchProfile.MyPlace = null;
                        OnDataChange();
                    }
                }
            });
            if (UserSearchProfile.MyPlace != null)
            {
                AddMyPlaceItems(list);
            }
            list.Add(new SeparatorViewModel());

            //Public
            list.Add(new PlaceTypeItemViewModel()
            {
                Name = "Public",
                IsSelected = UserSearchProfile.PublicPlace != null,
                OnSelectionChange = b =>
                {
                    // Same pattern for the public place.
                    if (b)
                    {
                        PlaceProvider.AddNewPlace(PlaceType.Public);
                    }
                    else
                    {
                        UserSearchProfile.PublicPlace = null;
                        OnDataChange();
                    }
                }
            });
            if (UserSearchProfile.PublicPlace != null)
            {
                AddPublicPlaceItems(list);
            }
            list.Add(new SeparatorViewModel());

            //Your
            list.Add(new PlaceTypeItemViewModel()
            {
                Name = "Your place",
                IsSelected = UserSearchProfile.YourPlace != null,
                OnSelectionChange = b =>
                {
                    if (b)
                    {
                        PlaceProvider.AddNewPlace(PlaceType.Your);
                    }
                    else
                    {
                        UserSearchProfile.YourPlace = null;
                        OnDataChange();
                    }
                }
            });
            if (UserSearchProfile.YourPlace != null)
            {
                AddYourPlaceItems(list);
            }
            return list;
        }

        /// <summary>
        /// Address row, pick-up checkbox, and a distance row only while PickUp is on; toggling
        /// PickUp rebuilds the list so the distance row appears or goes.
        /// </summary>
        private void AddMyPlaceItems(List<BasePlaceItemViewModel> list)
        {
            list.Add(new PlaceAddressViewModel()
            {
                Address = UserSearchProfile.MyPlace.BaseAddress,
                Name = UserSearchProfile.MyPlace.BaseAddressName
            });
            // IsSelected is set before the callback is attached, so creating the row doesn't write
            // PickUp or rebuild.
            list.Add(new PlaceCheckboxViewModel()
            {
                IsSelected = UserSearchProfile.MyPlace.PickUp,
                Name = "I can pick you up",
                OnSelectionChange = b =>
                {
                    UserSearchProfile.MyPlace.PickUp = b;
                    OnDataChange();
                }
            });
            if (UserSearchProfile.MyPlace.PickUp)
            {
                list.Add(new PlaceDistanceViewModel()
                {
                    DistanceInKm = UserSearchProfile.MyPlace.Distance,
                    OnDistanceChanged = i =>
                    {
                        // Receives kilometres from PlaceDistanceViewModel; no rebuild is needed,
                        // since the distance row shows the value itself.
                        UserSearchProfile.MyPlace.Distance = i;
                    }
                });
            }
        }

        /// <summary>
        /// The public place always has an address and a distance row, with no pick-up choice.
        /// </summary>
        private void AddPublicPlaceItems(List<BasePlaceItemViewModel> list)
        {
            list.Add(new PlaceAddressViewModel()
            {
                Address = UserSearchProfile.PublicPlace.BaseAddress,
                Name = UserSearchProfile.PublicPlace.BaseAddressName
            });
            list.Add(new PlaceDistanceViewModel()
            {
                DistanceInKm = UserSearchProfile.PublicPlace.Distance,
                OnDistanceChanged = i =>
                {
                    UserSearchProfile.PublicPlace.Distance = i;
                }
            });
        }

        /// <summary>
        /// Your place lists address, distance, then the pick-up checkbox; unlike my place, the
        /// distance row is shown whether or not PickUp is set.
        /// </summary>
        private void AddYourPlaceItems(List<BasePlaceItemViewModel> list)
        {
            list.Add(new PlaceAddressViewModel()
            {
                Address = UserSearchProfile.YourPlace.BaseAddress,
                Name = UserSearchProfile.YourPlace.BaseAddressName
            });
            list.Add(new PlaceDistanceViewModel()
            {
                DistanceInKm = UserSearchProfile.YourPlace.Distance,
                OnDistanceChanged = i =>
                {
                    UserSearchProfile.YourPlace.Distance = i;
                }
            });
            list.Add(new PlaceCheckboxViewModel()
            {
                IsSelected = UserSearchProfile.YourPlace.PickUp,
                Name = "You pick me up",
                OnSelectionChange = b =>
                {
                    UserSearchProfile.YourPlace.PickUp = b;
                    OnDataChange();
                }
            });
        }

        private void OnDataChange()
        {
            RaisePropertyChanged(() => Items);
        }

        /// <summary>
        /// Stores a new place of the given type with a 10 km radius and pick-up off; lat and lng
        /// are narrowed to float. Returns without storing or notifying if there is no search
        /// profile. An unmatched type stores nothing but still rebuilds.
        /// </summary>
        public void NewAddress(PlaceType placeType, string name, string address, double lat, double lng)
        {
            var ps = new TargetPlaceScope()
            {
                BaseAddress = address,
                BaseAddressName = name,
                BaseAddressPosition = new LatLon()
                {
                    Lat = (float)lat,
                    Lon = (float)lng
                },
                Distance = 10,
                PickUp = false
            };
            if (UserSearchProfile == null) return;
            
            switch (placeType)
            {
                case PlaceType.My:
                    UserSearchProfile.MyPlace = ps;
                    break;
                case PlaceType.Public:
                    UserSearchProfile.PublicPlace = ps;
                    break;
                case PlaceType.Your:
                    UserSearchProfile.YourPlace = ps;
                    break;
            }
            OnDataChange();
        }

        /// <summary>
        /// Clears the slot for the given type, so the rebuilt list shows that type unchecked with
        /// no detail rows.
        /// </summary>
        public void NewAddressCanceled(PlaceType placeType)
        {
            if (UserSearchProfile == null) return;
            switch (placeType)
            {
                case PlaceType.My:
                    UserSearchProfile.MyPlace = null;
                    break;
                case PlaceType.Public:
                    UserSearchProfile.PublicPlace = null;
                    break;
                case PlaceType.Your:
                    UserSearchProfile.YourPlace = null;
                    break;
            }
            OnDataChange();
        }

        /// <summary>
        /// Requests a profile save each time the page goes away, whether or not anything changed.
        /// </summary>
        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            var service = new ProfileService();
            service.SaveUserSearchProfile();
        }
    }
}
