/*
 * Single-method contract for opening a URL given as a string.
 */
using CyviRio.Core.Infrastructure;

namespace CyviRio.Core
{
    public interface IExternalInteraction
    {
        void OpenUrl(string url);
    }
}
