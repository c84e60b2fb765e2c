/*
 * Holds the current MvvmCross view model as a readable and writable property.
 */
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.Service
{
    public interface INavigationService
    {
        MvxViewModel CurrentViewModel { get; set; }
    }
                
}
