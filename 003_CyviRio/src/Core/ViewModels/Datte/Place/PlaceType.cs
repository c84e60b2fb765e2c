/*
 * Place kinds numbered from 1, so a default 0 matches no member.
 */
using MvvmCross.Core.ViewModels;

using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;

namespace CyviRio.Core.ViewModels.Datte.Place
{
    public enum PlaceType
    {
        My = 1,
        Public = 2,
        Your = 3
    }
}
