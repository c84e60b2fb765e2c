/*
 * Calendar item states with implicit values Off = 0, None = 1 and Weekly = 2, so Off is the
 * default of an unset field.
 */
using System.Runtime.CompilerServices;
using MvvmCross.Core.ViewModels;

using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Core.Navigation;
using CyviRio.Core.ViewModels.Profile;

namespace CyviRio.Core.ViewModels.Calendar
{
    public enum CalendarItemStates
    {
        Off,
        None,
        Weekly
    }
}
