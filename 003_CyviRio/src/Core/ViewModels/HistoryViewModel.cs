/*
 * Loads the user's history each time the view appears and wraps every entry in a
 * HistoryItemViewModel. RefreshList is passed as each item's delete callback, so deleting one row
 * reloads the whole list. IsBusy is set before loading and cleared on completion or error. The
 * clear action is exposed through IViewModelWithCustomAction as a menu item labelled "clear". It
 * reloads the list after the server clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRio.Core.ViewModels.Interfaces;

namespace CyviRio.Core.ViewModels
{
    public class HistoryViewModel : BaseViewModel, IViewModelWithCustomAction
    {
        private List<HistoryItemViewModel> _items;
        public List<HistoryItemViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public override string Title => "History";

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            IsBusy = true;
            RefreshList();
        }

        private void RefreshList()
        {
            new Communication.Service.ProfileService().GetHistory()
                .Subscribe(o =>
                {
                    // The whole list is replaced, giving one change notification instead of
                    // editing rows in place.
                    Items = o.Select(w => new HistoryItemViewModel(w, RefreshList)).ToList();
                }, error =>
                {
                    System.Console.WriteLine("cannot reject date");
                    dialogService.Alert("Cannot get history", "Error", false, "OK");
                    IsBusy = false;
                }, () => {
                    // Busy is cleared on completion rather than on the first value, so it stays on
                    // until the observable finishes.
                    IsBusy = false;
                });
        }

        private void ClearHistoryAction()
        {
            IsBusy = true;
            new Communication.Service.ProfileService().ClearHistory()
                .Subscribe(o =>
                {
                    IsBusy = false;
                    RefreshList();
                }, error =>
                {
                    IsBusy = false;
                });
        }

        public Action CustomMenuAction => ClearHistoryAction;
        public string CustomMenuActionText => "clear";
    }
}
