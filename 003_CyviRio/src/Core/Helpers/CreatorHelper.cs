/*
 * Static entry point for the profile creator. It shares the current step and the total field
 * count, and it fetches the creator pages from UserProfileService.
 */
using System.Collections.Generic;
using CyviRio.Core.Comunication.Infractructure;
using CyviRio.Core.Service;
using CyviRio.Core.ViewModels;
using CyviRio.Core.ViewModels.Profile;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Helpers
{


    public class CreatorHelper
    {
        /// <summary>
        /// A mutable static, so every CreatorHelper instance and every caller reads and writes the
        /// same step.
        /// </summary>
        public static int CurrentStep = 0;

		public static int TotalFieldCount => UserProfileService.TotalFieldCount;

        public List<MvxViewModel> GetCreatorViewModels(int step = 0)
        {
            // Each call builds a new UserProfileService and returns the view models it gives for
            // the step.
            return new UserProfileService().GetUserProfileForCreator(step);
        }
    }
}
