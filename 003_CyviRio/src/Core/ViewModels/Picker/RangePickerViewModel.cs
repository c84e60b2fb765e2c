/*
 * Exposes a range picker model as two indices into its option list, with the option text at each
 * and whether they differ. Either index setter raises every property, since the values and IsRange
 * all derive from the indices.
 */
using MvvmCross.Core.ViewModels;
using CyviRio.Core.ViewModels.Preference.Picker;
using CyviRio.Core.ViewModels.Picker;

namespace CyviRio.Core.ViewModels.Picker
{
    public class RangePickerViewModel : BasePickerViewModel
    {
        private RangePickerModel MyModel
        {
            get
            {
                return Model as RangePickerModel;
            }
        }
        /// <summary>
        /// E.g. options 18, 19, 20 with MinIndex 0 and MaxIndex 2 give MinValue "18", MaxValue "20"
        /// and IsRange true; equal indices give false.
        /// </summary>
        public bool IsRange
        {
            get
            {
                return MyModel.MaxIndex != MyModel.MinIndex;
            }
        }

        public int MaxIndex
        {
            get { return MyModel.MaxIndex; }
            set 
            {
                MyModel.MaxIndex = value;
                RaiseAllPropertiesChanged();
            }
        }

        public string MaxValue
        {
            get { return MyModel.Options[MaxIndex]; }
        }

        public int MinIndex
        {
            get { return MyModel.MinIndex; }
            set 
            {
                MyModel.MinIndex = value;
                RaiseAllPropertiesChanged();
            }
        }

        public string MinValue
        {
            get { return MyModel.Options[MinIndex]; }
        }

        public int Options
        {
            get { return MyModel.Options.Count; }
        }

    }
}
