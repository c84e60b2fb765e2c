/*
 * Holds one pending navigation request, None by default, which NavigationToMainHelper reads and
 * which Clear resets to None.
 */
namespace CyviRio.Core.Navigation
{
    public class NavigationRequestProvider
    {
        public NavigationRequest NavigationRequest { get; set; } = NavigationRequest.None;
        public void Clear()
        {
            NavigationRequest = NavigationRequest.None;
        }
    }
}
