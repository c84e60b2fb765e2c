/*
 * Empty view model with no state or commands, used by the bottom menu view.
 */
namespace CyviRio.Core.ViewModels.Main
{
    #region using
    
    using MvvmCross.Core.ViewModels;
    
    #endregion

    public class BottomMenuViewModel : MvxViewModel
    {
        
    }
}
