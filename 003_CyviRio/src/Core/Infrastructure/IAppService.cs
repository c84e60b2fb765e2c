/*
 * Read-only contract exposing the app's directory and version as strings.
 */
namespace CyviRio.Core.Infrastructure
{
    public interface IAppService
    {
		string AppDirectory { get; }
		string AppVersion { get; }

	}
}
