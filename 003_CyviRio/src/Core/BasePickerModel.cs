/*
 * This holds the fields shared by picker models: an optional title, option flags, a button label
 * defaulting to "Save", and an abstract IsFilled check.
 */
namespace CyviRio.Core
{
    public abstract class BasePickerModel
    {
        public string Title = null;
        public PickerOption PickerOptionFlags;
        public abstract bool IsFilled();
        public string ButtonLabel = "Save";
    }
}
