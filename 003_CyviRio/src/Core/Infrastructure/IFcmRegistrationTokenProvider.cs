/*
 * Read-only contract exposing a registration identifier as a string.
 */
using System;
namespace CyviRio.Core.Infrastructure
{
	public interface IFcmRegistrationTokenProvider
	{
		String RegistrationId { get; }

	}
}
