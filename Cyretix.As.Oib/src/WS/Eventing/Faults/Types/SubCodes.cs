namespace Cyretix.As.Oib.WS.Eventing.Faults.Types
{
	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class DeliveryModeRequestedUnvailable 
	{
		/// <summary>
		/// "Unvailable" is part of the sub-code string on the wire; keep it as it is.
		/// </summary>
		public const string SubCode = "DeliveryModeRequestedUnvailable";
		public const string Reason = "The requested delivery mode is not supported.";
	}

	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class EventSourceUnableToProcess 
	{
		/// <summary>
		/// No Reason text is defined for this sub-code.
		/// </summary>
		public const string SubCode = "EventSourceUnableToProcess";
	}
	
	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class FilteringNotSupported 
	{
		public const string SubCode = "FilteringNotSupported";
		public const string Reason = "Filtering is not supported.";
	}

	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class FilteringRequestedUnavailable 
	{
		public const string SubCode = "FilteringRequestedUnavailable";
		public const string Reason = "The requested filter dialect is not supported.";
	}

	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class InvalidExpirationType 
	{
		public const string SubCode = "InvalidExpirationType";
		public const string Reason = "The expiration time requested is invalid.";
	}
	
	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class UnableToRenew 
	{
		/// <summary>
		/// No Reason text is defined for this sub-code.
		/// </summary>
		public const string SubCode = "UnableToRenew";
	}

	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class UnsupportedExpirationType 
	{
		public const string SubCode = "UnsupportedExpirationType";
		public const string Reason = "Only expiration durations are supported."; 
	}

	/// <summary>
	/// Declares a fault subcodes in WS eventing services.
	/// </summary>
	public sealed class UnsupportedEndpointAndBindingType 
	{
		public const string SubCode = "UnsupportedEndpointAndBindingType";
		public const string Reason = "This combination of transfer protocol and security is not supported.";
	}
}
