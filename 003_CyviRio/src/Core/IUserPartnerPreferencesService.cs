/*
 * Returns a task holding a list of MvvmCross view models; callers await it before using the list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;

namespace CyviRio.Core
{
    public interface IUserPartnerPreferencesService
    {
        Task<List<MvxViewModel>> GetUserPartnerPreferencesForEdit();
    }
}
