/*
 * Empty subclass of BaseViewModel; the search tab view model inherits from it.
 */
namespace CyviRio.Core.ViewModels
{
    public class SingleTabViewModel : BaseViewModel
    {
    }
}
