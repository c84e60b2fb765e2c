/*
 * Empty intro screen view model, reached through IntroViewModel.ShowStartViewModel.
 */
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Infrastructure;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels
{
	public class Intro0ViewModel : MvxViewModel
	{
		public Intro0ViewModel()
		{
		}
	}
}
