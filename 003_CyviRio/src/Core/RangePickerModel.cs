/*
 * This is a range picker over option labels, chosen by min and max index. It always reports
 * filled, even with no options.
 */
using System.Collections.Generic;

namespace CyviRio.Core
{
    public class RangePickerModel : BasePickerModel
    {
        public List<string> Options;
        public int MaxIndex;
        public int MinIndex;

        public override bool IsFilled()
        {
            return true;
        }
    }
}
