/*
 * Shows a week of hourly availability as a 25-by-8 grid of cell view models and keeps it in step
 * with the profile service. On appearing it builds the grid at once from the last known slots,
 * then rebuilds it when the server replies. On disappearing it converts the grid back to slots and
 * saves them if any cell was tapped. The today field is the shared reference date, so grid columns
 * and converted slots line up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using CyviRio.Core.Infrastructure;
using CyviRio.Communication.Service;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels.Calendar
{
    public class CalendarPageViewModel : BaseViewModel
    {
        List<CalendarItemViewModel> _items = new List<CalendarItemViewModel>();

        private List<CyviRio.Communication.Contract.DataObjects.UserAvailableTimeSlot> _lastTimeSlots = new List<CyviRio.Communication.Contract.DataObjects.UserAvailableTimeSlot>();

        private string _monthName;

        public override string Title
        {
            get { return "My free time".Localize(); }
        }

        public List<CalendarItemViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        public string MonthName
        {
            get { return _monthName; }
            set
            {
                _monthName = value;
                RaisePropertyChanged(() => MonthName);
            }
        }

        public CalendarPageViewModel()
        {
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Saves only when some cell was tapped; the last saved slots are updated only after
            // the server reports success, and a failure is shown in an alert.
            if (Items.Count(x=>x.WasChanged) > 0)
            {
                // Uses the same today as the grid build, so each column maps back to the date it
                // showed.
                var slots = CalendarHelper.ConvertItemsToTimeslots(today, Items);
                var service = new ProfileService();
                service
                    .SaveUserAvailableTimeSlots(slots)
                    .Subscribe(x =>
                    {
                        Console.WriteLine("TimeSlots saved");
                        // Remembered so the next ViewAppearing draws the saved state before the
                        // server answers.
                        _lastTimeSlots = slots;
                    }, e =>
                    {
                        Console.WriteLine("TimeSlots save request error");
                        dialogService.Alert("Can not save free time", "Error", false, "OK");
                    }, () =>
                    {
                        Console.WriteLine("TimeSlots save request completed");
                    });
            }
        }

        /// <summary>
        /// Refreshed on every ViewAppearing, then used for building, filling and saving alike.
        /// </summary>
        DateTime today  = DateTime.Today;

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            today = DateTime.Today;
            var service = new ProfileService();
            var request = service.GetUserAvailableTimeSlots();
            // Draws the grid immediately from the cached slots (empty on first show), so the page
            // has content while waiting for the reply.
            Items = InitializeWithTimeSlots(_lastTimeSlots);
            request
                .Subscribe(x =>
                {
                    _lastTimeSlots = x;
                    CyviRio.Core.Comunication.Infractructure.DataProvider.UserTimeSlots = x;
                    // Replaces the whole grid, so any taps made before the reply arrives are
                    // discarded along with their WasChanged flags.
                    Items = InitializeWithTimeSlots(x);
                }, e =>
                {
                    // On failure the grid keeps the cached slots and nothing is shown to the user.
                    Console.WriteLine("TimeSlots request error");        
                }, () =>
                {
                    Console.WriteLine("TimeSlots request completed");
                });
        }

        /// <summary>
        /// Builds 25 rows by 8 columns (200 cells); the first row shows seven days from today, the
        /// first column shows hours such as "09:00".
        /// </summary>
        private List<CalendarItemViewModel> InitializeEmptyCalendar()
        {
            var dayNames = CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames;
            var weekDays = new List<CalendarItemViewModel>();
            MonthName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.Month);

            _items = new List<CalendarItemViewModel>();
            for (int i = 0; i < 25; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    var itemVM = new CalendarItemViewModel();
                    // Row-major index: row i, column j gives j + i*8; e.g. row 2, column 3 is 19.
                    itemVM.Index = j + i*8;

                    //First row
                    if (itemVM.IsFirstRow && !itemVM.IsFirstColumn)
                    {
                        // Column 1 is today, as in CalendarHelper.
                        itemVM.DayNo = today.AddDays(j - 1).Day;
                        // Formatted with the current culture's abbreviated day name.
                        itemVM.DayName = today.AddDays(j - 1).ToString("ddd");
                    }
                    else if(itemVM.IsFirstColumn && !itemVM.IsFirstRow)
                    {
                        // Pads single-digit hours: row 10 gives hour 9, so "09:00"; row 11 gives
                        // "10:00"; row 24 gives "23:00".
                        string tZero = i - 1 < 10 ? "0" : "";
                        // Row i holds hour i - 1 (row 0 is the day header), so row 1 is "00:00".
                        itemVM.Hour = tZero + (i - 1) + ":00";
                    }
                    // Every cell is added, including the corner at index 0, which gets neither a
                    // day nor an hour.
                    weekDays.Add(itemVM);
                }
            }
            return weekDays;
        }

        /// <summary>
        /// Builds a fresh empty grid and overwrites each cell whose Index the helper reports with
        /// the helper's item. An Index outside 0 to 199 throws, and a repeated Index keeps the last
        /// item.
        /// </summary>
        private List<CalendarItemViewModel> InitializeWithTimeSlots(List<CyviRio.Communication.Contract.DataObjects.UserAvailableTimeSlot> list)
        {
            var slotItems = CalendarHelper.ConvertTimeSlotsToItems(today, list);
            var emptyCalendar = InitializeEmptyCalendar();
            foreach (var a in slotItems)
            {
                emptyCalendar[a.Index] = a;
            }
            return emptyCalendar;
        }

        private MvxCommand<CalendarItemViewModel> _itemSelectedCommand;
        public System.Windows.Input.ICommand ItemSelectedCommand
        {
            get
            {
                _itemSelectedCommand = _itemSelectedCommand ?? new MvxCommand<CalendarItemViewModel>(DoItemSelectedCommand);
                return _itemSelectedCommand;
            }
        }

        /// <summary>
        /// Only logs; cells change through each cell's own ChangeSelection.
        /// </summary>
        private void DoItemSelectedCommand(CalendarItemViewModel item)
        {
            Console.WriteLine("Item selected");
        }
    }
}
