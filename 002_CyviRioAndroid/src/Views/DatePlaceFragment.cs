/*
 * Shows the date-place list and lets the view model request new places through the Play Services
 * place picker. While resumed, the fragment registers itself as the view model's place provider.
 * AddNewPlace turns a place type into a request code and starts the picker if Play Services is
 * available. OnActivityResult maps the code back to the type and hands the picked name, address
 * and coordinates, or a cancellation, to the view model. The application-wide
 * PlacePickerRequestSent flag is raised when the picker starts and lowered when its result
 * arrives, and DatePlaceAdapter picks a cell layout per item view-model type.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Location.Places.UI;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;

using Android.Util;

using Android.Views;
using CyviRio.Android.Infractructure;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Shared.Cache;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Views;
using MvvmCross.Platform.IoC;
using CyviRio.Core.ViewModels.Datte.Place;
using CyviRio.Core.ViewModels.Interfaces;
using CyviRio.Core.Infrastructure;
using MvvmCross.Binding.Droid.Views;
using CyviRio.Core.ViewModels.Main;
using CyviRio.Core.ViewModels.Place;
using MvvmCross.Binding.Droid.BindingContext;
using CyviRio.Core.ViewModels;

namespace CyviRio.Android.Views
{
    /// <summary>
    /// Hosted in content_frame of the activity for MainScreenViewModel and added to the back stack.
    /// </summary>
    [MvxFragment(typeof(MainScreenViewModel), Resource.Id.content_frame, true)]
    [Register("DatePlaceFragment")]
    public class DatePlaceFragment : BaseFragment<DatePlaceViewModel>, IPlaceProvider
    {
        protected override int FragmentLayoutId => Resource.Layout.Fragment_DatePlace;

        /// <summary>
        /// Offset added to a PlaceType to form the picker request code. OnActivityResult accepts
        /// codes 111 to 113, so types 1 to 3 round-trip; for example, type 2 is sent as 112 and
        /// read back as 2.
        /// </summary>
        int PLACE_PICKER_REQUEST = 110;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            MvxListView listView = view.FindViewById<MvxListView>(Resource.Id.mvxListView);

            // Replaces the list's adapter so each row gets a layout chosen by its item type,
            // sharing the fragment's binding context.
            listView.Adapter = new DatePlaceAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);

            return view;
        }

        /// <summary>
        /// The Application must be a CyviRioApplication; its flag marks that the picker is open
        /// until a result comes back.
        /// </summary>
        public void AddAddress(int requestCode)
        {

            var builder = new PlacePicker.IntentBuilder();

            // When Play Services is unavailable, nothing is started and the flag stays unset, so
            // no result will arrive for this request.
            if (checkPlayServices())
            {
                (Activity.Application as CyviRioApplication).PlacePickerRequestSent = true;
                StartActivityForResult(builder.Build(Activity), requestCode);
            }
        }

        /// <summary>
        /// Returns true when Play Services is usable. Otherwise, if the problem is one the user can
        /// resolve, it shows the platform's error dialog, which the back key cannot dismiss; it
        /// returns false in both failure cases.
        /// </summary>
        bool checkPlayServices()
        {
            GoogleApiAvailability googleApiAvailability = GoogleApiAvailability.Instance;
            int status = googleApiAvailability.IsGooglePlayServicesAvailable(Activity);
            if (status != ConnectionResult.Success)
            {
                if (googleApiAvailability.IsUserResolvableError(status))
                {
                    Dialog dialog = googleApiAvailability.GetErrorDialog(Activity, status, 2404);
                    dialog.SetCancelable(false);
                    dialog.Show();
                }
                return false;
            }
            return true;
        }

        public void AddNewPlace(PlaceType placeType)
        {
            AddAddress((int)placeType + PLACE_PICKER_REQUEST);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Registered here and withdrawn in OnPause, so the view model reaches the picker
            // through this fragment just while the screen is in the foreground.
            ViewModel.PlaceProvider = this;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PlaceProvider = null;
        }

        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Accepts codes 111 to 113; results for other request codes are not handled here.
            if (requestCode > PLACE_PICKER_REQUEST && requestCode <= PLACE_PICKER_REQUEST + 3)
            {
                (Activity.Application as CyviRioApplication).PlacePickerRequestSent = false;
                // The application flag is cleared above for both outcomes, before the result code
                // is checked.
                if (resultCode == Result.Ok)
                {
                    var place = PlacePicker.GetPlace(data, Activity);
                    // Subtracting the offset recovers the PlaceType; for example, 113 becomes 3.
                    ViewModel.NewAddress((PlaceType)(requestCode - PLACE_PICKER_REQUEST),place.NameFormatted.ToString(),
                                         place.AddressFormatted.ToString(), place.LatLng.Latitude, place.LatLng.Longitude);
                }
				else if (ViewModel != null)
				{
                    // A cancelled or failed pick is reported only if the view model is still
                    // attached.
                    ViewModel.NewAddressCanceled((PlaceType)(requestCode - PLACE_PICKER_REQUEST));
				}
            }
        }
    }

    /// <summary>
    /// Maps each row's view-model type to a cell layout and to a view type used for row recycling.
    /// </summary>
    public class DatePlaceAdapter : MvxAdapter
    {
        public DatePlaceAdapter(global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
        }

        /// <summary>
        /// Returned values must stay below ViewTypeCount. Items matching none of the listed types,
        /// PlaceTypeItemViewModel among them, share type 6.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var item = GetRawItem(position);
            if (item is AddPlaceItemViewModel)
                return 0;
            else if (item is PlaceCheckboxViewModel)
                return 1;
            else if (item is PlaceDistanceViewModel)
                return 2;
            else if (item is PlaceAddressViewModel)
                return 3;
            else if (item is SeparatorViewModel)
                return 4;
            else if (item is PlaceDescriptionViewModel)
                return 5;
            else
                return 6;
        }

        public override int ViewTypeCount
        {
            get
            {
                // Seven types, covering the values 0 to 6 from GetItemViewType.
                return 7;
            }
        }

        /// <summary>
        /// Overrides the template only for the listed item types; any other item keeps the
        /// templateId passed in by the base adapter.
        /// </summary>
        protected override View GetBindableView(View convertView, object source, ViewGroup parent, int templateId)
        {
            if (source is AddPlaceItemViewModel)
            {
                templateId = Resource.Layout.Cell_Add_Place;
            }
            else if (source is PlaceCheckboxViewModel)
            {
                templateId = Resource.Layout.Cell_Place_Checkbox;
            }
            else if (source is PlaceTypeItemViewModel)
            {
                templateId = Resource.Layout.Cell_Place_Type;
            }
            else if (source is PlaceDistanceViewModel)
            {
                templateId = Resource.Layout.Cell_Place_Distance;
            }
            else if (source is PlaceAddressViewModel)
            {
                templateId = Resource.Layout.Cell_Place_Address;
            }
            else if (source is SeparatorViewModel)
            {
                templateId = Resource.Layout.Cell_Separator;
            }
            else if (source is PlaceDescriptionViewModel)
            {
                templateId = Resource.Layout.Cell_Place_Description;
            }
            var view = base.GetBindableView(convertView, source, parent, templateId);
            return view;
        }
    }

}
