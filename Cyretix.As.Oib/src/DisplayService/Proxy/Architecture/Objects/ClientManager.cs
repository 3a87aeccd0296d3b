/*
 * Keeps one static map from an endpoint string to its DisplayServiceClient, shared by every caller
 * in the process, so a client can be registered, removed and looked up by that string.
 */
namespace Cyretix.As.Oib.DisplayService.Proxy.Architecture.Objects
{
	using System.Collections.Generic;

	// Internal type only used by the DisplayService framework, not by an external user
	internal static class ClientManager
	{
		static readonly Dictionary<string, DisplayServiceClient> DictionaryInstances = new Dictionary<string, DisplayServiceClient>();

		internal static void AddClientReceiverInstance(string strEpa, DisplayServiceClient receiver)
		{
			// Add throws if the string is already registered, so the old entry must be removed
			// before the string is registered again.
			DictionaryInstances.Add(strEpa, receiver);
		}

		internal static void RemoveClientReceiverInstance(string strEpa)
		{
			DictionaryInstances.Remove(strEpa);
		}

		internal static DisplayServiceClient GetClientReceiverInstance(string strEpa)
		{
			// Returns null instead of throwing when nothing is registered under the string.
			return !DictionaryInstances.ContainsKey(strEpa) ? null : DictionaryInstances[strEpa];
		}

	}
}
