/*
 * MvvmCross view model contract with main-screen and bottom-menu flags, a GoHome method and a
 * settable GoHomeAction delegate.
 */
using MvvmCross.Core.ViewModels;
using System;

namespace CyviRio.Core.ViewModels.Interfaces
{
    public interface IDaterBaseViewModel : IMvxViewModel
    {
        bool IsMainScreen { get; set; }
        bool BottomMenuVisible { get; set; }
        void GoHome();

        Action GoHomeAction { get; set; }
    }
}
