/*
 * Exposes part of a station's properties, each one backed by calls over a remote service channel
 * that is addressed by the station's OID_Long. Properties marked Model(true) keep a local field.
 * Their getters return that field without a remote call, and their setters push the new value to
 * the service, record the old value with RollbackManager and then update the field. The other
 * properties read the service on every access and keep nothing locally; two of them can also write
 * to it. Every remote call uses the same retry loop over the shared SessionInstance, and every
 * setter runs it inside a TransactionScope on that session.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Represents a station e.g. a placement machine
	/// </summary>
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation
	{
		#region Public properties
		/// <summary>
		/// Allows the configuration of the licensed odd shaped component package.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Allows the configuration of the licensed odd shaped component package.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool OddShapedComponentOption
		{
			// Returns the locally cached value with no service call, so it reflects only what this
			// proxy last loaded or set.
			get
			{
				return (_fieldOddShapedComponentOption);
			}
			set
			{
				// Assigning the value already cached is a no-op: no transaction is opened and no
				// remote call or rollback entry is made.
				if (_fieldOddShapedComponentOption.Equals(value)) return;
			    // The scope ties this change to the session's transaction. If an exception escapes
			    // the loop, Commit below is skipped and the scope is only disposed.
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        // The loop never increments retries itself. The counter is passed by ref to
			        // ReliableChannelHelper, which is where attempts get counted against
			        // MaxNumberOfRetryAttempts. If that limit is 0, the body never runs and the
			        // method commits without calling the service.
			        int retries = 0;
			        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                // When the session is known to be down, and is not still initializing,
			                // the remote call is skipped for this pass. The liveness check runs
			                // first, and continue then re-tests the loop condition with the
			                // retries value that the helper may have changed.
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
			                    continue;
			                }

			                // The service is updated first, so a failure here leaves both the
			                // cached field and the rollback record untouched.
			                GetChannel().set_OddShapedComponentOption_Long(OID_Long, value);
			                // The old value is passed before the field is overwritten, so the
			                // rollback entry holds the value to restore. For example, changing
			                // false to true records false.
			                RollbackManager.Set(_fieldOddShapedComponentOption, PropertyId.Station_OddShapedComponentOption, this);
			                _fieldOddShapedComponentOption = value;
			                // A successful round trip marks the session alive, so later calls skip
			                // the forced liveness check until something clears this flag again.
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (CommunicationException error)
			            {
			                // Communication faults do not escape to the caller. The helper
			                // receives the retry counter and the session, and the loop then tries
			                // again unless the counter has reached the limit.
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException error)
			            {
			                // Raw socket failures are handled the same way as communication
			                // faults.
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (Exception error)
			            {
			                // Any other exception is not retried. It is logged with the property
			                // name and rethrown unchanged, which also skips the Commit.
			                Logger.DoLog("Station:bool OddShapedComponentOption: Got exception!", Logger.LogLevel.Error, error);
			                throw;
			            }
			        }
			        // Reached both after a successful set and after the loop runs out of attempts.
			        // In the second case the field keeps its old value, but the scope is still
			        // committed.
			        ts.Commit();
			    }
			}
		} 

		/// <summary>
		/// Determine the software platform of the placement machine (e.g. one, two, three)
		/// </summary>
		[Documentation("Determine the software platform of the placement machine (e.g., one, two, three)")]
		[Model(false)]
		public SWPlatform SoftwarePlatform
		{
			// Has no cached field: each read makes a fresh service call under the same retry loop.
			get
			{
				// Undef is what the caller gets if no attempt succeeds before the retry limit is
				// reached, including when the limit is 0.
				SWPlatform returnValue = SWPlatform.Undef;
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// The service returns an integer code, which is cast straight to
						// SWPlatform. A code with no matching member still yields an enum value,
						// just an unnamed one.
						returnValue = (SWPlatform)GetChannel().get_SoftwarePlatform_Int_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error)
					{
						Logger.DoLog("Station:ProxyBizTypes.SWPlatform SoftwarePlatform: Got exception!", Logger.LogLevel.Error, error);
						throw;
					}
				}
				return (returnValue);
			}
		} 

		/// <summary>
		/// Specify the version of the station computer software
		/// </summary>
		[RangeValue(50)]
		[DefaultValue(" ")]
		[Documentation("Specify the version of the station computer software")]
		[Model(true)]
		public string SoftwareVersion
		{
			get
			{
				// Returns the cached string with no service call.
				return (_fieldSoftwareVersion);
			}
			set
			{
				// String equality is by value, so assigning an identical text, such as the same
				// version string again, makes no remote call.
				if (_fieldSoftwareVersion.Equals(value)) return;
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        int retries = 0;
			        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
			                    continue;
			                }

			                // The call comes before the rollback record and the field update, as
			                // in the other cached setters, so a failed call changes nothing
			                // locally.
			                GetChannel().set_SoftwareVersion_Long(OID_Long, value);
			                RollbackManager.Set(_fieldSoftwareVersion, PropertyId.Station_SoftwareVersion, this);
			                _fieldSoftwareVersion = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (CommunicationException error)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException error)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (Exception error)
			            {
			                Logger.DoLog("Station:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, error);
			                throw;
			            }
			        }
			        ts.Commit();
			    }
			}
		} 

		/// <summary>
		/// Returns a static string Array of the available Software Versions for this Station (Type)
		/// </summary>
		[Documentation("Returns a static string Array of the available Software Versions for this Station (Type)")]
		[Model(false)]
		public System.Collections.ArrayList SoftwareVersions
		{
			get
			{
				// Stays null if every attempt fails or the retry limit is 0, so callers must allow
				// for a null list.
				System.Collections.ArrayList returnValue = default(System.Collections.ArrayList);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// The channel result is cast to ArrayList. A result of another type throws
						// InvalidCastException, which falls into the general catch below and is
						// logged and rethrown rather than retried.
						returnValue = (System.Collections.ArrayList)GetChannel().get_SoftwareVersions_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error)
					{
						Logger.DoLog("Station:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, error);
						throw;
					}
				}
				return (returnValue);
			}
		} 

		/// <summary>
		/// The default station topology configuration is the template for the topology configuration in the station setup. It is copied to the station setup when ever a station setup is created based on this station.
		/// </summary>
		[DefaultValue(Types.StationTopologyConfiguration.Standard)]
		[Documentation("The default station topology configuration is the template for the topology configuration in the station setup. It is copied to the station setup when ever a station setup is created based on this station.")]
		[Lookup("StationTopologyConfigurations")]
		[Model(true)]
		public Types.StationTopologyConfiguration DefaultStationTopologyConfiguration
		{
			get
			{
				// Returns the cached enum value with no service call.
				return (_fieldDefaultStationTopologyConfiguration);
			}
			set
			{
				// Enum Equals compares the underlying values, so reassigning the current
				// configuration returns at once.
				if (_fieldDefaultStationTopologyConfiguration.Equals(value)) return;
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        int retries = 0;
			        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
			                    continue;
			                }

			                // The enum crosses the channel as its integer value.
			                GetChannel().set_DefaultStationTopologyConfiguration_Int_Long(OID_Long, (int)value);
			                // Records the previous configuration under its own PropertyId, so a
			                // rollback can restore this property separately from the others.
			                RollbackManager.Set(_fieldDefaultStationTopologyConfiguration, PropertyId.Station_DefaultStationTopologyConfiguration, this);
			                _fieldDefaultStationTopologyConfiguration = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (CommunicationException error)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException error)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (Exception error)
			            {
			                Logger.DoLog("Station:ProxyBizTypes.StationTopologyConfiguration DefaultStationTopologyConfiguration: Got exception!", Logger.LogLevel.Error, error);
			                throw;
			            }
			        }
			        ts.Commit();
			    }
			}
		} 

		/// <summary>
		/// Specify the IP Address string
		/// </summary>
		[RangeValue(15)]
		[DefaultValue("255.255.255.255")]
		[Documentation("Specify the IP Address string")]
		[Model(false)]
		public string IPAddressString
		{
			get
			{
				// Stays null when no read succeeds.
				string returnValue = default(string);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// Each read goes to the service, so two reads in a row can differ if the
						// station's address is changed elsewhere.
						returnValue = (string)GetChannel().get_IPAddressString_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error)
					{
						Logger.DoLog("Station:string IPAddressString: Got exception!", Logger.LogLevel.Error, error);
						throw;
					}
				}
				return (returnValue);
			}
            set
            {
                // Unlike the cached setters, this one has no equality check, so every assignment,
                // even of the current address, opens a scope and calls the service.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // No local field is updated and no RollbackManager entry is made; the
                            // value exists only on the service side.
                            GetChannel().set_IPAddressString_Long(OID_Long, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException error)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException error)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
                        }
                        catch (Exception error)
                        {
                            Logger.DoLog("Station:string IPAddressString: Got exception!", Logger.LogLevel.Error, error);
                            throw;
                        }
                    }
                    // Commits after success or after the attempts run out, as in the other
                    // setters.
                    ts.Commit();
                }
            }
		} 

		/// <summary>
		/// Determines whether the HW supports the Rev 12 Nozzle Changer in the per pocket configuration.
		/// </summary>
		[Model(false)]
		public bool IsOptionalRev12NozzleChangerPerPocket {
			// Read-only hardware capability flag, fetched from the service on every access.
			get {
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
					try {

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// The channel result is unboxed to bool, so a null or non-bool result
						// throws and reaches the general catch.
						returnValue = (bool)GetChannel().get_IsOptionalRev12NozzleChangerPerPocket_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries,error,SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error) {
						Logger.DoLog(@"Station:bool IsOptionalRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error,error);
						throw;
					}
				}
				// False both when the service reports false and when no attempt succeeds, so
				// callers cannot tell the two cases apart.
				return (returnValue);
			}
		} 

		/// <summary>
		/// Determines whether the HW supports only the Rev 12 Nozzle Changer in the per pocket configuration.
		/// </summary>
		[Model(false)]
		public bool IsAlwaysRev12NozzleChangerPerPocket {
			// Same remote read pattern as the optional per-pocket flag, but backed by its own
			// service operation.
			get {
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
					try {

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// Unboxed to bool. An unexpected result type is logged and rethrown by the
						// general catch.
						returnValue = (bool)GetChannel().get_IsAlwaysRev12NozzleChangerPerPocket_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries,error,SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error) {
						Logger.DoLog(@"Station:bool IsAlwaysRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error,error);
						throw;
					}
				}
				return (returnValue);
			}
		} 

		/// <summary>
		/// Determines whether the HW supports the long board option.
		/// </summary>
		[Model(false)]
		public bool IsLongBoardOptionSupported {
			// Fetched from the service on every access; nothing is cached.
			get {
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
					try {

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// A false value is also what the caller gets when every attempt fails.
						returnValue = (bool)GetChannel().get_IsLongBoardOptionSupported_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries,error,SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error) {
						Logger.DoLog(@"Station:bool IsLongBoardOptionSupported: Got exception!", Logger.LogLevel.Error,error);
						throw;
					}
				}
				return (returnValue);
			}
		} 

		/// <summary>
		/// Determines whether the HW supports alternative components.
		/// </summary>
		[Model(false)]
		public bool IsAlternativeComponentsOptionSupported {
			// Reads the alternative-components capability from the service each time it is
			// accessed.
			get {
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
					try {

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// Unboxed from the channel result. Only communication and socket errors
						// are retried.
						returnValue = (bool)GetChannel().get_IsAlternativeComponentsOptionSupported_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries,error,SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error) {
						Logger.DoLog(@"Station:bool IsAlternativeComponentsOptionSupported: Got exception!", Logger.LogLevel.Error,error);
						throw;
					}
				}
				return (returnValue);
			}
		} 

		/// <summary>
		/// Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer.")]
		[Model(false)]
		public bool AllowPerPocketRev12NozzleChanger {
			// The getter and setter both go straight to the service, with no local field between
			// them.
			get {
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
					try {

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// Each read reflects the service's current value, including a change made
						// by the setter below.
						returnValue = (bool)GetChannel().get_AllowPerPocketRev12NozzleChanger_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries,error,SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error) {
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error) {
						Logger.DoLog(@"Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error,error);
						throw;
					}
				}
				return (returnValue);
			}
			// Every assignment is sent to the service, even if it equals the current value,
			// because there is no cached value to compare against.
			set {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // No rollback entry is recorded for this property, so a transaction
                            // rollback has nothing local to restore for it.
                            GetChannel().set_AllowPerPocketRev12NozzleChanger_Long(OID_Long, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException error)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException error)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
                        }
                        catch (Exception error)
                        {
                            Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, error);
                            throw;
                        }
                    }
                    // Commits after the loop ends, whether or not an attempt succeeded.
                    ts.Commit();
                }
			}
		} 

		/// <summary>
		/// Specify if the machine is in the 'Whisper-down-the-line' mode
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specify if the machine is in the 'Whisper-down-the-line' mode")]
		[Model(true)]
		public bool WhisperDownTheLine
		{
			get
			{
				// Returns the cached mode flag with no service call.
				return (_fieldWhisperDownTheLine);
			}
			set
			{
				// Reassigning the current mode is skipped entirely.
				if (_fieldWhisperDownTheLine.Equals(value)) return;
			    using (TransactionScope ts = new TransactionScope(SessionInstance))
			    {
			        int retries = 0;
			        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
			                    continue;
			                }

			                // Sends the flag to the service before anything local changes.
			                GetChannel().set_WhisperDownTheLine_Long(OID_Long, value);
			                // Saves the previous flag for rollback. For example, switching from
			                // false to true records false.
			                RollbackManager.Set(_fieldWhisperDownTheLine, PropertyId.Station_WhisperDownTheLine, this);
			                // The cache changes only after the remote set succeeds, so the getter
			                // stays in step with the last confirmed value.
			                _fieldWhisperDownTheLine = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (CommunicationException error)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException error)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
			            }
			            catch (Exception error)
			            {
			                Logger.DoLog("Station:bool WhisperDownTheLine: Got exception!", Logger.LogLevel.Error, error);
			                throw;
			            }
			        }
			        // Commits once the loop ends without an exception.
			        ts.Commit();
			    }
			}
		} 

		/// <summary>
		/// Specify the station type
		/// </summary>
		[Documentation("Specify the station type")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model(false)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public bool SupportsWisperingDownTheLine
		{
			// Reads from the service on every access. It is a separate operation from the cached
			// WhisperDownTheLine flag, and nothing links the two values in this class.
			get
			{
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{

						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// Unboxed to bool. A failure to cast is logged and rethrown, not retried.
						returnValue = (bool)GetChannel().get_SupportsWisperingDownTheLine_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error)
					{
						Logger.DoLog("Station:bool SupportsWisperingDownTheLine: Got exception!", Logger.LogLevel.Error, error);
						throw;
					}
				}
				// Returns false if the retry limit is reached before any read succeeds.
				return (returnValue);
			}
		}

		/// <summary>
		/// Read-only flag that reports whether the station supports a PCB barcode, fetched from the
		/// service on each access.
		/// </summary>
		[Model(false)]
		public bool SupportsPCBBarcode
		{
			get
			{
				bool returnValue = default(bool);
				int retries = 0;
				while (retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// Unboxed from the channel result, following the same retry and error
						// handling as the other remote flags.
						returnValue = (bool)GetChannel().get_SupportsPCBBarcode_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException error)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, error, SessionInstance);
					}
					catch (Exception error)
					{
						Logger.DoLog("Station:bool SupportsPCBBarcode: Got exception!", Logger.LogLevel.Error, error);
						throw;
					}
				}
				// False here can mean either "not supported" or "no successful read".
				return (returnValue);
			}
		}
        #endregion
    }
}
