/*
 * Holds the date-location choices: flags for my place, a public place or your place, the pick-up
 * options, and lists of named places for the first two.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Model
{
    public class DatePlace
    {
        public bool MyPlace { get; set; }
        public bool MyPlaceICanPickUp { get; set; }
        public List<Place> MyPlaces { get; set; }
        public bool PublicPlace { get; set; }
        public List<Place> PublicPlaces { get; set; }
        public bool YourPlace { get; set; }
        public bool YourPlaceYouPickUp { get; set; }

        /// <summary>
        /// The constructor starts both lists empty, so callers can add places without null checks
        /// unless a setter later assigns null.
        /// </summary>
        public DatePlace()
        {

            MyPlaces = new List<Place>();
            PublicPlaces = new List<Place>();

        }
    }
}
