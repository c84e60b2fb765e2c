/*
 * Single-method contract that opens a location given as latitude and longitude doubles.
 */
namespace CyviRio.Core.Infrastructure
{
	public interface IOpenLocationOnMap
	{
		void OpenLocation(double lat, double lng);
	}
}
