/*
 * Three tab positions numbered 0 to 2, with Left as the default.
 */
using MvvmCross.Core.ViewModels;

using CyviRio.Core.Infrastructure;
using CyviRio.Core.Helpers;

namespace CyviRio.Core.ViewModels.Main
{
    public enum SelectedTab
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
