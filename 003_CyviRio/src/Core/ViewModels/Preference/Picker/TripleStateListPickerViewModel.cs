/*
 * List picker that wraps each entry in the model's list in a checkbox item view model.
 */
namespace CyviRio.Core.ViewModels.Preference.Picker
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using CyviRio.Core.Service;
    using CyviRio.Core.ViewModels.Picker;

    public class TripleStateListPickerViewModel : BasePickerViewModel
    {
        public TripleStateListPickerModel MyModel => Model as TripleStateListPickerModel;

        /// <summary>
        /// New wrappers are built on each read. With no model, or a model of another type, this
        /// returns null.
        /// </summary>
        public List<TripleStateCheckboxPickerViewModel> Items => MyModel?.List.Select(w => new TripleStateCheckboxPickerViewModel(w)).ToList();

        public override Task Initialize()
        {
            return base.Initialize();
        }
    }
}
