/*
 * Wraps the subscription whose state was found invalid and renders it as text.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	public class SubscriptionStateInvalidDetails
	{
		public Subscription Subscription { get; }

		internal SubscriptionStateInvalidDetails(Subscription subscription)
		{
			Subscription = subscription;
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Exceptions are swallowed, so a failed format yields an empty string instead of
			// throwing.
			try
			{
				stringBuilder.AppendFormatSafe("Subscription: '{0}'", Subscription);
			}
			catch
			{
			}
			return stringBuilder.ToString();
		}
	}
}
