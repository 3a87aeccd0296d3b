/*
 * Records, for four links (service to application, service to core, proxy to service and proxy to
 * core), the last detected state change with its UTC detection time, plus a nullable flag for
 * whether each link is connected now. Setters and the constructor are internal, so only code in
 * the same assembly creates and fills an instance, while outside callers can only read it.
 * ShouldFireEvent says whether any of the four changes is set, and ToString builds a one-line log
 * text from the changed links and all four current states.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	public class ConnectionStateDetails
	{
		/// <summary>
		/// Every change starts as NoChange, so a new instance gives ShouldFireEvent false until a
		/// setter records a change.
		/// </summary>
		private ConnectionStateChange _stateChangeServiceToApplication = ConnectionStateChange.NoChange;
		private ConnectionStateChange _stateChangeServiceToCore = ConnectionStateChange.NoChange;
		private ConnectionStateChange _stateChangeProxyToService = ConnectionStateChange.NoChange;
		private ConnectionStateChange _stateChangeProxyToCore = ConnectionStateChange.NoChange;

		/// <summary>
		/// DateTime.MinValue stands for a time that was never set. ToString prints a time only when
		/// its matching change is not NoChange.
		/// </summary>
		private DateTime _stateChangeServiceToApplicationChanged = DateTime.MinValue;
		private DateTime _stateChangeServiceToCoreChanged = DateTime.MinValue;
		private DateTime _stateChangeProxyToServiceChanged = DateTime.MinValue;
		private DateTime _stateChangeProxyToCoreChanged = DateTime.MinValue;

		internal ConnectionStateDetails()
		{
		}

		public ConnectionStateChange StateChangeServiceToApplication
		{
			get { return _stateChangeServiceToApplication; }
			internal set { _stateChangeServiceToApplication = value; }
		}

		public DateTime StateChangeServiceToApplicationDetectedUTC
		{
			get { return _stateChangeServiceToApplicationChanged; }
			internal set { _stateChangeServiceToApplicationChanged = value; }
		}

		public ConnectionStateChange StateChangeServiceToCore
		{
			get { return _stateChangeServiceToCore; }
			internal set { _stateChangeServiceToCore = value; }
		}

		public DateTime StateChangeServiceToCoreDetectedUTC
		{
			get { return _stateChangeServiceToCoreChanged; }
			internal set { _stateChangeServiceToCoreChanged = value; }
		}

		public ConnectionStateChange StateChangeProxyToService
		{
			get { return _stateChangeProxyToService; }
			internal set { _stateChangeProxyToService = value; }
		}

		public DateTime StateChangeProxyToServiceDetectedUTC
		{
			get { return _stateChangeProxyToServiceChanged; }
			internal set { _stateChangeProxyToServiceChanged = value; }
		}

		public ConnectionStateChange StateChangeProxyToCore
		{
			get { return _stateChangeProxyToCore; }
			internal set { _stateChangeProxyToCore = value; }
		}

		public DateTime StateChangeProxyToCoreDetectedUTC
		{
			get { return _stateChangeProxyToCoreChanged; }
			internal set { _stateChangeProxyToCoreChanged = value; }
		}

		/// <summary>
		/// Null means the connection state is not known, and ToString prints 'Unknown' for it
		/// instead of True or False.
		/// </summary>
		public bool? CurrentlyConnectedServiceToApplication { get; internal set; }

		public bool? CurrentlyConnectedServiceToCore { get; internal set; }

		public bool? CurrentlyConnectedProxyToService { get; internal set; }

		public bool? CurrentlyConnectedProxyToCore { get; internal set; }

		internal bool ShouldFireEvent
		{
			get
			{
				// True as soon as one of the four changes differs from NoChange. Detection times
				// and current flags are not checked, so an instance with only current flags set
				// still returns false.
				return (_stateChangeServiceToApplication != ConnectionStateChange.NoChange ||
				        _stateChangeServiceToCore != ConnectionStateChange.NoChange ||
				        _stateChangeProxyToService != ConnectionStateChange.NoChange ||
				        _stateChangeProxyToCore != ConnectionStateChange.NoChange);
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// Any exception thrown while formatting is swallowed here, and the text appended up to
			// that point is returned.
			try
			{
				// Only changed links are written. For example, if only ProxyToCore changed, the
				// text starts with its StateChange part and then lists the four current states.
				if (_stateChangeServiceToApplication != ConnectionStateChange.NoChange)
				{
					sb.AppendFormatSafe("StateChange ServiceToApplication: '{0}', detected at UTC: {1}, ", _stateChangeServiceToApplication, _stateChangeServiceToApplicationChanged);
				}
				if (_stateChangeServiceToCore != ConnectionStateChange.NoChange)
				{
					sb.AppendFormatSafe("StateChange ServiceToCore: '{0}', detected at UTC: {1}, ", _stateChangeServiceToCore, _stateChangeServiceToCoreChanged);
				}
				if (_stateChangeProxyToService != ConnectionStateChange.NoChange)
				{
					sb.AppendFormatSafe("StateChange ProxyToService: '{0}', detected at UTC: {1}, ", _stateChangeProxyToService, _stateChangeProxyToServiceChanged);
				}
				if (_stateChangeProxyToCore != ConnectionStateChange.NoChange)
				{
					sb.AppendFormatSafe("StateChange ProxyToCore: '{0}', detected at UTC: {1}, ", _stateChangeProxyToCore, _stateChangeProxyToCoreChanged);
				}
				// The current states are always written, in a different order from the changes
				// above: proxy to service comes first. Each part ends with a comma and space
				// except the last, so the result has no trailing separator.
				sb.AppendFormatSafe("Current state Proxy To Service: '{0}', ", !CurrentlyConnectedProxyToService.HasValue ? "Unknown" : CurrentlyConnectedProxyToService.ToString());
				sb.AppendFormatSafe("Current state Service To Application: '{0}', ", !CurrentlyConnectedServiceToApplication.HasValue ? "Unknown" : CurrentlyConnectedServiceToApplication.ToString());
				sb.AppendFormatSafe("Current state Service To Core: '{0}', ", !CurrentlyConnectedServiceToCore.HasValue ? "Unknown" : CurrentlyConnectedServiceToCore.ToString());
				sb.AppendFormatSafe("Current state Proxy To Core: '{0}'", !CurrentlyConnectedProxyToCore.HasValue ? "Unknown" : CurrentlyConnectedProxyToCore.ToString());
			}
			catch
			{
				// nothing to do
			}
			return sb.ToString();
		}
	}
}
