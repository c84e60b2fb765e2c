/*
 * This picker holds a list of three-state checkboxes. It counts as filled only when the list is
 * non-null and has at least one item.
 */
using System.Collections.Generic;

namespace CyviRio.Core
{
    public class TripleStateListPickerModel : BasePickerModel
    {
        public List<TripleStateCheckboxModel> List;

        public override bool IsFilled()
        {
            return List != null && List.Count > 0;
        }
    }
}
