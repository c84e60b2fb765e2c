/*
 * This is plain state for one three-state checkbox. State starts at 0, MaxHeight at -1, and the
 * text and icon name start as null.
 */
namespace CyviRio.Core
{
    public class TripleStateCheckboxModel
    {
        public int State = 0;
        public string Label = null;
        public string IconName = null;
        public bool IsSquare = false;
        public bool IsEmpty = false;
        public bool TwoStateMode = false;
        public int MaxHeight = -1;
    }
}
