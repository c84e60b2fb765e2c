/*
 * Keeps members that MvvmCross bindings reach only through reflection, so the Xamarin linker does
 * not strip them. Each method subscribes to a type's events and reads and writes its properties,
 * which makes those members visibly used. Self-assignments such as x = x exist to reference both
 * the getter and the setter.
 */
using Android.Widget;
using System;
using MvvmCross.Binding.Attributes;
using MvvmCross.Platform.IoC;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.Specialized;
using Android.Webkit;
using MvvmCross.Plugins.PictureChooser;
using Java.Security;
using Android.Views;
using Android.Content;
using Android.Text;
using MvvmCross.Binding.Droid.Views;

namespace CyviRio.Android.Linker
{
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            button.Click += new EventHandler((s, e) =>
            {
                // string.Format reads Text and the assignment writes it, so both accessors of Text
                // are kept.
                button.Text = string.Format("{0}", button.Text);
            });
        }

        public void Include(CheckBox checkBox)
        {
            checkBox.CheckedChange += delegate(object sender, CompoundButton.CheckedChangeEventArgs args)
            {
                checkBox.Checked = !checkBox.Checked;
            };
        }

        public void Include(NumberPicker numberpicker)
        {
            // Keeps the getter and setter of MaxValue, MinValue and Value for bound number
            // pickers.
            numberpicker.MaxValue = numberpicker.MaxValue;
            numberpicker.MinValue = numberpicker.MinValue;
            numberpicker.Value = numberpicker.Value;
        }

        public void Include(TextView text)
        {
            // TextView and EditText each subscribe to AfterTextChanged, TextChanged and Click, and
            // touch Hint and Enabled. EditText also touches Text directly.
            text.AfterTextChanged += delegate(object sender, AfterTextChangedEventArgs args)
            {
                text.Text = string.Format("{0}", text.Text);
            };
            text.TextChanged += delegate(object sender, TextChangedEventArgs args)
            {
                text.Text = string.Format("{0}", text.Text);
            };
            text.Hint = string.Format("{0}", text.Hint);
            text.Click += delegate(object sender, EventArgs args)
            {
            };
            text.Enabled = text.Enabled;
        }

        public void Include(EditText text)
        {
            text.AfterTextChanged += delegate(object sender, AfterTextChangedEventArgs args)
            {
                text.Text = string.Format("{0}", text.Text);
            };
            text.TextChanged += delegate(object sender, TextChangedEventArgs args)
            {
                text.Text = string.Format("{0}", text.Text);
            };
            text.Hint = string.Format("{0}", text.Hint);
            text.Click += delegate(object sender, EventArgs args)
            {
            };
            text.Enabled = text.Enabled;
            text.Text = text.Text;
        }

        public void Include(CompoundButton cb)
        {
            // CompoundButton is covered separately from CheckBox so bindings on other checked
            // widgets keep CheckedChange and Checked.
            cb.CheckedChange += (sender, args) =>
            {
                cb.Checked = !cb.Checked;
            };
        }

        public void Include(ProgressBar cb)
        {
            // Keeps Max and Progress accessors for bound progress bars.
            cb.Max = cb.Max;
            cb.Progress = cb.Progress;
        }

        public void Include(MvxRadioGroup cb)
        {
            cb.ItemsSource = cb.ItemsSource;
            // An empty handler is enough to keep the event's add accessor.
            cb.CheckedChange += (sender, args) => { };
        }

        public void Include(SeekBar sb)
        {
            sb.ProgressChanged += (s, e) =>
            {
                sb.Progress = sb.Progress + 1;
            };
        }

        public void Include(INotifyCollectionChanged changed)
        {
            changed.CollectionChanged += (s, e) =>
            {
                // Reads every property of the event args so their getters stay for
                // collection-change bindings.
                var test = string.Concat(
                    (object)e.Action, e.NewItems, (object)e.NewStartingIndex, e.OldItems, (object)e.OldStartingIndex);
            };
        }

        public void Include(ICommand command)
        {
            command.CanExecuteChanged += (s, e) =>
            {
                // Keeps CanExecuteChanged, CanExecute and Execute, which command bindings call.
                if (command.CanExecute(null))
                    command.Execute(null);
            };
        }

        public void Include(MvxPropertyInjector injector)
        {
            // Constructing one keeps MvxPropertyInjector's parameterless constructor for IoC
            // property injection.
            injector = new MvxPropertyInjector();
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) =>
            {
                // Reading PropertyName keeps its getter for property-change bindings.
                var test = e.PropertyName;
            };
        }

        public void Include(RatingBar ratingBar)
        {
            ratingBar.RatingBarChange += (sender, args) =>
            {
                // Keeps the getter and setter of Rating along with the RatingBarChange event.
                ratingBar.Rating = 0 + ratingBar.Rating;
            };
        }
    }
}
