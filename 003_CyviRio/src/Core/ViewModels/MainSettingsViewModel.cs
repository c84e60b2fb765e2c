/*
 * Holds toolbar state: a back command that publishes a message, a title whose presence switches
 * between title and logo, and an optional custom menu action with its label. Setters re-raise the
 * derived visibility properties, so views bound to those flags refresh when their source changes.
 */
namespace CyviRio.Core.ViewModels
{
    using System;
    using CyviRio.Core.Comunication.Infractructure;
    using CyviRio.Core.Messages;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using MvvmCross.Plugins.Messenger;
    using Stateless;

    public class MainSettingsViewModel : MvxViewModel
    {
        private MvxCommand _settingsCommand;
        
        /// <summary>
        /// Always false, so a bound done element stays hidden.
        /// </summary>
        public bool DoneVisibility => false;
        
        public System.Windows.Input.ICommand SettingsCommand
        {
            get
            {
                _settingsCommand = _settingsCommand ?? new MvxCommand(DoSettingsCommand);
                return _settingsCommand;
            }
        }

        public void DoSettingsCommand()
        {
            // Publishes a message instead of navigating; the subscriber decides where back leads.
            Mvx.Resolve<IMvxMessenger>().Publish(new NavigateBackMessage(this));
        }

        private string _toolbarTitle;
        public string ToolbarTitle
        {
            get { return _toolbarTitle;}
            // TitleVisibility and LogoVisibility have no fields of their own, so they must be
            // raised here or bound views keep stale values.
            set
            {
                _toolbarTitle = value;
                RaisePropertyChanged(() => ToolbarTitle);
                RaisePropertyChanged(() => TitleVisibility);
                RaisePropertyChanged(() => LogoVisibility);
            }
        }
        /// <summary>
        /// A null title shows the logo, but an empty string still counts as a title and hides it.
        /// </summary>
        public bool TitleVisibility => ToolbarTitle != null;

        public bool LogoVisibility => !TitleVisibility;
        
        public bool CustomActionVisibility => customMenuAction != null;

        private Action customMenuAction;
        public Action CustomMenuAction
        {
            get { return customMenuAction; }
            set
            {
                customMenuAction = value;
                // Clearing the action also drops its label, so a later action does not inherit old
                // text.
                if (value == null)
                {
                    _customActionText = null;
                }
                RaisePropertyChanged(() => CustomActionVisibility);
                RaisePropertyChanged(() => CustomActionCommand);
                RaisePropertyChanged(() => CustomActionText);
            }
        }

        /// <summary>
        /// A new command wrapping the current action is built on every read, which is why the
        /// setter raises this property.
        /// </summary>
        public System.Windows.Input.ICommand CustomActionCommand => new MvxCommand(CustomMenuAction);
        
        private string _customActionText;
        public string CustomActionText
        {
            get { return _customActionText;}
            set
            {
                _customActionText = value;
                RaisePropertyChanged(() => CustomActionText);
            }
        }

    }
}
