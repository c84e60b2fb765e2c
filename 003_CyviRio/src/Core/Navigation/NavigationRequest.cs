/*
 * Navigation targets numbered from 1, so a default 0 matches no member, not even None.
 */
namespace CyviRio.Core.Navigation
{
    public enum NavigationRequest
    {
        None = 1,
        Profile = 2,
        SearchGeneral = 3,
        SearchPreferences = 4,
        SearchTimeslots = 5,
        SearchPlaces = 6
    }
}
