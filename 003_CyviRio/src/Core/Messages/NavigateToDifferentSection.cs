/*
 * Messenger message that names the tab to switch to. The tab is fixed at construction and is
 * exposed only through a getter.
 */
using MvvmCross.Plugins.Messenger;
using CyviRio.Core.ViewModels.Main;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Messages
{
    public class NavigateToDifferentSection : MvxMessage
    {
        private SelectedTab selectedTab;

        public NavigateToDifferentSection(object sender, SelectedTab selectedTab) : base(sender)
        {
            this.selectedTab = selectedTab;
        }

        /// <summary>
        /// Read-only view of the private field set in the constructor.
        /// </summary>
        public SelectedTab SelectedTab => selectedTab;
    }
}
