// ReSharper disable once CheckNamespace
namespace CyviRio.Core.Model
{
    public class GalleryModel
    {
        public string[] PhotoUrls { get; set; }
        public int selectedPhotoPosition = 0;

        /// <summary>
        /// Values up to the last index are accepted; larger values are silently ignored and
        /// PhotoUrls must be set before assigning.
        /// </summary>
        public int SelectedPhotoPosition
        {
            get
            {
                return selectedPhotoPosition;
            }
            set
            {
                if (value < PhotoUrls.Length)
                {
                    selectedPhotoPosition = value;
                }
            }
        }
    }
}
