/*
 * One cell of an 8-column availability grid. Its Index decides whether it is a header (row 0 or
 * column 0), and CurrentState picks which of three backgrounds shows. Tapping a non-header cell
 * advances the state and marks the cell as changed, so the page knows to save.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels.Calendar
{
    public class CalendarItemViewModel : MvxViewModel
    {
        /// <summary>
        /// Set only by ChangeSelection and never cleared here; the page saves when any cell has it,
        /// and rebuilding the grid creates new cells with it false.
        /// </summary>
        public bool WasChanged = false;

        private CalendarItemStates _currentState;

        private int _index;
        /// <summary>
        /// Setting it re-raises IsFirstRow and IsFirstColumn because both are computed from it;
        /// e.g. Index 19 is row 2, column 3.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                RaisePropertyChanged(() => Index);
                RaisePropertyChanged(() => IsFirstRow);
                RaisePropertyChanged(() => IsFirstColumn);
            }
        }

        public bool IsFirstColumn
        {
            get { return Index % 8 == 0; }
        }

        private string _hour;
        public string Hour
        {
            get { return _hour; }
            set
            {
                _hour = value;
                RaisePropertyChanged(() => Hour);
            }
        }

        public bool IsFirstRow
        {
            get { return Index / 8 == 0; }
        }
       
        private int? _dayNo;
        public int? DayNo
        {
            get { return _dayNo; }
            set
            {
                _dayNo = value;
                RaisePropertyChanged(() => DayNo);
            }
        }

        private string _dayName;
        public string DayName
        {
            get { return _dayName; }
            set
            {
                _dayName = value;
                RaisePropertyChanged(() => DayName);
            }
        }
        /// <summary>
        /// Raises the three background flags too, since each is derived from the state.
        /// </summary>
        public CalendarItemStates CurrentState
        {
            get { return _currentState; }
            set
            {
                _currentState = value;
                RaisePropertyChanged(() => CurrentState);
                RaisePropertyChanged(() => BackgroundOffVisible);
                RaisePropertyChanged(() => BackgroundSingleVisible);
                RaisePropertyChanged(() => BackgroundWeeklyVisible);
            }
        }
        public bool BackgroundOffVisible
        {
            get { return _currentState == CalendarItemStates.Off; }
        }
        public bool BackgroundSingleVisible
        {
            get { return _currentState == CalendarItemStates.None; }
        }
        public bool BackgroundWeeklyVisible
        {
            get { return _currentState == CalendarItemStates.Weekly; }
        }

        string _width = "30dp";
        public string Width
        {
            get { return _width; }
            set
            {
                _width = value;
                RaisePropertyChanged(() => Width);
            }
        }

        private MvxCommand _changeSelection;

        public System.Windows.Input.ICommand ChangeSelection
        {
            get
            {
                _changeSelection = _changeSelection ?? new MvxCommand(() =>
                {
                    // Header cells (day names and hours) ignore taps and are never marked changed.
                    if (IsFirstRow || IsFirstColumn) return;
                    // Adds one to the underlying value modulo 3, so underlying values 0, 1 and 2
                    // advance in turn and 2 wraps back to 0.
                    CurrentState = (CalendarItemStates)(((int)_currentState +1)%3);
                    WasChanged = true;
                });
                return _changeSelection;
            }
        }
    }
}
