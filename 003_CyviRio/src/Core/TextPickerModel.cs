/*
 * This is a text picker whose IsFilled is false for a null, empty or whitespace-only Value, such
 * as "   ", and true otherwise.
 */
using System;

namespace CyviRio.Core
{
    public class TextPickerModel : BasePickerModel
    {
        public string Value = null;
        public InputType InputType { get; set; }
        public override bool IsFilled()
        {
            return (false == String.IsNullOrWhiteSpace(Value));
        }
    }
}
