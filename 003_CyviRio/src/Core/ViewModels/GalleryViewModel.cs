/*
 * Keeps the GalleryModel passed in at navigation so the view can read it after Initialize.
 */
using System.Threading.Tasks;
using CyviRio.Core.Model;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core.ViewModels
{
	public class GalleryViewModel : MvxViewModel<GalleryModel>
	{
		public GalleryModel Model;
		public override Task Initialize(GalleryModel parameter)
		{
			Model = parameter;

			return Task.CompletedTask;
		}
	}
}
