/*
 * Contract for Facebook logout and photo retrieval. Photos arrive through the result callback, not
 * as the task's return value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using CyviRio.Core.Facebook;

namespace CyviRio.Core.Infrastructure
{
    public interface IFacebookService
    {
        void Logout();
        Task GetUsersPhotos(Action<List<FacebookPhoto>> result);
    }

}
