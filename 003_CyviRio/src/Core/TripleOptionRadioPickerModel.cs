/*
 * This is a three-way radio picker holding the selected option and its negative, neutral and
 * positive labels. The constructor that takes a type fills the labels for an importance or a like
 * scale. IsFilled always reports true.
 */
namespace CyviRio.Core
{
    public class TripleOptionRadioPickerModel : BasePickerModel
    {
        public int SelectedOption { get; set; }
        public string NegativeLabel { get; set; }
        public string NeutralLabel { get; set; }
        public string PositiveLabel { get; set; }

        /// <summary>
        /// This leaves every label null, so callers set them through the properties.
        /// </summary>
        public TripleOptionRadioPickerModel()
        {

        }

        public TripleOptionRadioPickerModel(TripleOptionRadioPickerType type)
        {
            switch(type)
            {
                case TripleOptionRadioPickerType.Importance:
                    NegativeLabel = "NotImportant";
                    NeutralLabel = "SomehowImportant";
                    PositiveLabel = "VeryImportant";
                    break;
                case TripleOptionRadioPickerType.Like:
                    NegativeLabel = "DontLike";
                    NeutralLabel = "DoesntMatter";
                    PositiveLabel = "Like";
                    break;
                // Any other type value leaves all three labels null.
                default:
                    break;
            }
        }

        public override bool IsFilled()
        {
            return true;
        }
    }
}
