/*
 * Contract for adding a new place of a given PlaceType: My, Public or Your.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Core.ViewModels.Datte.Place;
using CyviRio.Core.ViewModels.Main;

namespace CyviRio.Core.ViewModels.Interfaces
{
    public interface IPlaceProvider
    {
        void AddNewPlace(PlaceType placeType);
    }
}
