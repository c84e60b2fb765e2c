/*
 * Distance slider row that stores kilometres and shows them in the user's unit, taken from the
 * UnitProvider resolved at construction. Distance converts both ways, DistanceName pairs it with
 * the unit label, and OnDistanceChanged always receives kilometres.
 */
using System;
using CyviRio.Core.Infrastructure;
using CyviRio.Core.Unit;
using MvvmCross.Platform;

namespace CyviRio.Core.ViewModels.Place
{
    public class PlaceDistanceViewModel : BasePlaceItemViewModel
    {
        private UnitProvider unitProvider;

        private static int maxDistanceInKm = 100;

        public PlaceDistanceViewModel()
        {
            unitProvider = Mvx.Resolve<UnitProvider>();
        }

        public string DistanceDescription { get { return "How far can you go?".Localize(); } }
        
        private int _distanceInKm;
        /// <summary>
        /// Set-only and silent, so seeding the starting value in an initializer neither notifies
        /// nor calls OnDistanceChanged.
        /// </summary>
        public int DistanceInKm
        {
            set { _distanceInKm = value; }
        }
        public int Distance
        {
            get
            { 
                return unitProvider.GetDistanceUnit() == DistanceUnit.km ? _distanceInKm : _distanceInKm.KmToMiles();
            }
            set
            {
                if (unitProvider.GetDistanceUnit() == DistanceUnit.km)
                {
                    _distanceInKm = value;
                }
                else
                {
                    // A miles value is converted back to kilometres before storing, so the stored
                    // value and the callback stay in km.
                    _distanceInKm = value.MilesToKm();
                }
                RaisePropertyChanged(() => Distance);
                RaisePropertyChanged(() => DistanceName);
                if (OnDistanceChanged != null) OnDistanceChanged(_distanceInKm);
            }
        }

        public int MaxDistance
        {
            get
            {
                // The 100 km cap, converted when the user's unit is miles.
                return unitProvider.GetDistanceUnit() == DistanceUnit.km ? maxDistanceInKm : maxDistanceInKm.KmToMiles();
            }
        }

        public string DistanceName { get { return string.Format("{0} {1}", Distance, unitProvider.GetDistanceUnit().AsLabel()); } }

        public Action<int> OnDistanceChanged;
    }
}
