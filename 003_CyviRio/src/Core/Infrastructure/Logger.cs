/*
 * Static Log method accepting a message; its body performs no action.
 */
using CyviRio.Core.Infrastructure;

namespace CyviRio.Core.Infrastructure
{
	public class Logger
	{
        public static void Log(string message)
		{
		}
	}
}
