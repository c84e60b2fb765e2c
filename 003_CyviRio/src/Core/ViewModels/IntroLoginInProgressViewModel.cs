/*
 * Empty view model for the screen shown after the Facebook login call succeeds, while the profile
 * loads.
 */
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels
{
	public class IntroLoginInProgressViewModel : MvxViewModel
	{
		public IntroLoginInProgressViewModel()
		{
		}
	}
}
