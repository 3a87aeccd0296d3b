/*
 * Holds a snapshot of four connection links (service to application, service to core, proxy to
 * service and proxy to core). Each link has a state change value, the UTC time the change was
 * detected and a nullable flag for whether it is connected now. Only code in the same assembly can
 * create or fill an instance, because the constructor and every setter are internal.
 * ShouldFireEvent and ToString both treat a change value of zero as nothing to report.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	public class ConnectionStateDetails
	{
		private ConnectionStateChange _stateChangeServiceToApplication;

		/// <summary>
		/// This and the other three detection times start at DateTime.MinValue and change only
		/// through their internal setters. ToString prints a time only when the matching change
		/// value is nonzero.
		/// </summary>
		private DateTime _stateChangeServiceToApplicationChanged = DateTime.MinValue;

		private ConnectionStateChange _stateChangeServiceToCore;

		private DateTime _stateChangeServiceToCoreChanged = DateTime.MinValue;

		private ConnectionStateChange _stateChangeProxyToService;

		private DateTime _stateChangeProxyToServiceChanged = DateTime.MinValue;

		private ConnectionStateChange _stateChangeProxyToCore;

		private DateTime _stateChangeProxyToCoreChanged = DateTime.MinValue;

		public ConnectionStateChange StateChangeServiceToApplication
		{
			get
			{
				return _stateChangeServiceToApplication;
			}
			internal set
			{
				_stateChangeServiceToApplication = value;
			}
		}

		public DateTime StateChangeServiceToApplicationDetectedUTC
		{
			get
			{
				return _stateChangeServiceToApplicationChanged;
			}
			internal set
			{
				_stateChangeServiceToApplicationChanged = value;
			}
		}

		public ConnectionStateChange StateChangeServiceToCore
		{
			get
			{
				return _stateChangeServiceToCore;
			}
			internal set
			{
				_stateChangeServiceToCore = value;
			}
		}

		public DateTime StateChangeServiceToCoreDetectedUTC
		{
			get
			{
				return _stateChangeServiceToCoreChanged;
			}
			internal set
			{
				_stateChangeServiceToCoreChanged = value;
			}
		}

		public ConnectionStateChange StateChangeProxyToService
		{
			get
			{
				return _stateChangeProxyToService;
			}
			internal set
			{
				_stateChangeProxyToService = value;
			}
		}

		public DateTime StateChangeProxyToServiceDetectedUTC
		{
			get
			{
				return _stateChangeProxyToServiceChanged;
			}
			internal set
			{
				_stateChangeProxyToServiceChanged = value;
			}
		}

		public ConnectionStateChange StateChangeProxyToCore
		{
			get
			{
				return _stateChangeProxyToCore;
			}
			internal set
			{
				_stateChangeProxyToCore = value;
			}
		}

		public DateTime StateChangeProxyToCoreDetectedUTC
		{
			get
			{
				return _stateChangeProxyToCoreChanged;
			}
			internal set
			{
				_stateChangeProxyToCoreChanged = value;
			}
		}

		/// <summary>
		/// Null means the link state is not known, and ToString prints it as 'Unknown' instead of
		/// True or False.
		/// </summary>
		public bool? CurrentlyConnectedServiceToApplication { get; internal set; }

		public bool? CurrentlyConnectedServiceToCore { get; internal set; }

		public bool? CurrentlyConnectedProxyToService { get; internal set; }

		public bool? CurrentlyConnectedProxyToCore { get; internal set; }

		/// <summary>
		/// Returns true as soon as any of the four change fields is nonzero, checking them in the
		/// order service-to-application, service-to-core, proxy-to-service, proxy-to-core. It
		/// returns false only when all four are zero. The connected flags and the timestamps play
		/// no part.
		/// </summary>
		internal bool ShouldFireEvent
		{
			get
			{
				if (_stateChangeServiceToApplication != 0)
				{
					return true;
				}
				if (_stateChangeServiceToCore != 0)
				{
					return true;
				}
				if (_stateChangeProxyToService != 0)
				{
					return true;
				}
				if (_stateChangeProxyToCore != 0)
				{
					return true;
				}
				return false;
			}
		}

		internal ConnectionStateDetails()
		{
		}

		/// <summary>
		/// Appends one 'StateChange' entry for each nonzero change, then all four current-state
		/// entries in the fixed order proxy to service, service to application, service to core,
		/// proxy to core. For example, if only ProxyToCore has changed and only ProxyToService is
		/// known to be true, the text begins with the ProxyToCore change and its time, then
		/// "Current state Proxy To Service: 'True'", then three 'Unknown' entries.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Any exception is swallowed, so the method returns whatever text was built before the
			// failure, which may be an empty string.
			try
			{
				if (_stateChangeServiceToApplication != 0)
				{
					stringBuilder.AppendFormatSafe("StateChange ServiceToApplication: '{0}', detected at UTC: {1}, ", _stateChangeServiceToApplication, _stateChangeServiceToApplicationChanged);
				}

				if (_stateChangeServiceToCore != 0)
				{
					stringBuilder.AppendFormatSafe("StateChange ServiceToCore: '{0}', detected at UTC: {1}, ", _stateChangeServiceToCore, _stateChangeServiceToCoreChanged);
				}

				if (_stateChangeProxyToService != 0)
				{
					stringBuilder.AppendFormatSafe("StateChange ProxyToService: '{0}', detected at UTC: {1}, ", _stateChangeProxyToService, _stateChangeProxyToServiceChanged);
				}

				if (_stateChangeProxyToCore != 0)
				{
					stringBuilder.AppendFormatSafe("StateChange ProxyToCore: '{0}', detected at UTC: {1}, ", _stateChangeProxyToCore, _stateChangeProxyToCoreChanged);
				}

				// Each change entry ends with ', ' so the current-state entries can follow it
				// directly; only the last current-state entry has no trailing separator.
				stringBuilder.AppendFormatSafe("Current state Proxy To Service: '{0}', ", (!CurrentlyConnectedProxyToService.HasValue) ? "Unknown" : CurrentlyConnectedProxyToService.ToString());
				stringBuilder.AppendFormatSafe("Current state Service To Application: '{0}', ", (!CurrentlyConnectedServiceToApplication.HasValue) ? "Unknown" : CurrentlyConnectedServiceToApplication.ToString());
				stringBuilder.AppendFormatSafe("Current state Service To Core: '{0}', ", (!CurrentlyConnectedServiceToCore.HasValue) ? "Unknown" : CurrentlyConnectedServiceToCore.ToString());
				stringBuilder.AppendFormatSafe("Current state Proxy To Core: '{0}'", (!CurrentlyConnectedProxyToCore.HasValue) ? "Unknown" : CurrentlyConnectedProxyToCore.ToString());
			}
			catch
			{
			}
			return stringBuilder.ToString();
		}
	}
}
