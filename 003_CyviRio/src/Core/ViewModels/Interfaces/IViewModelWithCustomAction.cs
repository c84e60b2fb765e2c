/*
 * Exposes a read-only custom menu action together with its display text.
 */
using System;

namespace CyviRio.Core.ViewModels.Interfaces
{
    public interface IViewModelWithCustomAction
    {
        Action CustomMenuAction { get; }
        string CustomMenuActionText { get; }
    }
}
