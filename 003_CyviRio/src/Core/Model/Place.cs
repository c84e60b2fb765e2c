// ReSharper disable once CheckNamespace

namespace CyviRio.Core.Model
{
    /// <summary>
    /// A named place with a selection flag for pickers.
    /// </summary>
    public class Place
    {
        public string Name { get; set; }
        public bool IsSelected { get; set; }
    }
}
