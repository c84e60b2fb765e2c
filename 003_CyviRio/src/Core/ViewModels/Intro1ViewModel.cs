/*
 * Intro screen whose continue command opens IntroLoginToFacebookViewModel, while the remaining
 * properties return fixed strings for the view to bind.
 */
using System.Windows.Input;
using CyviRio.Core.Comunication.Infractructure;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Navigation;

namespace CyviRio.Core.ViewModels
{
	public class Intro1ViewModel : MvxViewModel
	{
		MvxCommand _continueCommand;
		/// <summary>
		/// The command is created on first read and cached in the field, so every binding gets the
		/// same instance.
		/// </summary>
		public ICommand ContinueCommand => _continueCommand = _continueCommand ?? new MvxCommand(DoContinueCommand);

		private void DoContinueCommand()
		{
			ShowViewModel<IntroLoginToFacebookViewModel>();
		}

		public string Welcome => "welcomeDating";

		public string NoAds => "noAds";

		public string NoSpam => "noSpam";

		public string NoTrash => "noTrash";

		public string NoTalking => "noTalking";

		public string Continue => "welcomeContinue";

		public Intro1ViewModel()
		{


		}
	}
}
