/*
 * Exposes a placement station as a client-side object whose properties are read and written
 * through a remote service channel, each call keyed by the object's OID. Properties marked
 * Model(true) answer reads from a local field. On a change they push the new value to the server,
 * record the old value with RollbackManager and then update the field, all inside a
 * TransactionScope on the shared session. The other properties call the server on every get or set
 * and keep no local copy. Every remote call runs in the same retry loop, which checks the
 * session's liveness flags, passes communication and socket failures to ReliableChannelHelper, and
 * logs and rethrows anything else.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Security.Policy;
	using System.Linq;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	using BaseClass = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase;

	#region Class Definition
	public sealed partial class Station : BaseClass, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IDownloadableDevice
	{
		#region Properties
		/// <summary>
		/// Allows the configuration of the licensed odd shaped component package.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Allows the configuration of the licensed odd shaped component package.")]
		public bool OddShapedComponentOption
		{
			// Returns the cached field with no server round trip, so this read does not depend on
			// the channel being reachable.
			get
			{
				return _fieldOddShapedComponentOption;
			}
			set
			{
                // Assigning the value already cached returns at once, so no transaction is opened
                // and nothing is sent; e.g. setting true while the field already holds true does
                // nothing.
                if (_fieldOddShapedComponentOption.Equals(value))
                    return;

                // The scope is bound to the shared session. Commit is reached only when the loop
                // ends without an exception, so an exception rethrown from inside the loop leaves
                // the using block through Dispose without Commit.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // retryCount is local to this call and is passed by ref to both
                    // ReliableChannelHelper methods, which may change it. The loop therefore ends
                    // either on the break after a successful write or when those helpers have
                    // raised the count to the session maximum.
                    int retryCount = 0;
                    // With a maximum of 3, the body runs until the helpers have raised retryCount
                    // to 3 or a write succeeds. With a maximum of 0 or less it never runs, and
                    // Commit is still called with nothing sent.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The remote call is tried when the service is marked alive or the
                            // session is still initializing. Only when both flags are false does
                            // ForceCheckAlive run instead, and it gets the counter by ref so the
                            // liveness check can change how many attempts remain.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // A channel is fetched inside the loop on each attempt rather than
                                // once before it, so a retry after a communication error uses
                                // whatever channel GetChannel returns at that moment.
                                var proxy = GetChannel();

                                // The server is written before any local state changes. If this
                                // call throws, the cached field and the rollback record keep their
                                // previous state, so the object never holds a value the server did
                                // not accept.
                                proxy.set_OddShapedComponentOption(OID, value);

                                // The previous value is handed to RollbackManager under this
                                // property's PropertyId while the field still holds it; swapping
                                // this line with the assignment below would record the new value
                                // instead.
                                RollbackManager.Set(_fieldOddShapedComponentOption, PropertyId.Station_OddShapedComponentOption, this);
                                _fieldOddShapedComponentOption = value;

                                // A successful call marks the service alive, so later accesses on
                                // this session go straight to the channel instead of first forcing
                                // a liveness check.
                                SessionInstance.IsServiceAlive = true;
                                // Without this break the same write would be sent again on the
                                // next pass, and a second RollbackManager.Set would be recorded.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            // Communication failures do not leave the loop; the helper receives
                            // the counter and the session, and the loop retries while retryCount
                            // stays below the maximum.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            // Socket errors are routed through the same helper as
                            // CommunicationException, so both kinds count against the same retry
                            // limit.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Any other exception is logged at Error level with the property
                            // signature in the message. It is then rethrown with a bare throw,
                            // which keeps the original stack trace and skips ts.Commit().
                            Logger.DoLog("Station:bool OddShapedComponentOption: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commit also runs when the loop stops because the retry limit was reached, in
                    // which case neither the server call nor the field update may have taken
                    // place.
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// Determine the software platform of the placement machine (e.g., one, two, three)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determine the software platform of the placement machine (e.g., one, two, three)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform SoftwarePlatform 
		{
			// Reads the platform from the server on every access. Nothing is cached, so each read
			// costs a round trip and may go through the retry loop.
			get 
			{
                // Undef is what the caller receives when no attempt succeeds, because result is
                // overwritten only after a successful proxy call.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform result=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform.Undef;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // The wire value is an int cast straight to SWPlatform. A C# enum cast
                            // does not validate, so a number with no named member is returned as
                            // that raw value rather than as Undef.
                            result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform)proxy.get_SoftwarePlatform_Int(OID);

                            // Only reached after the proxy call returned, so a read that throws
                            // never flips the session to alive.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // The log text is only a label; the caught exception itself is rethrown
                        // unchanged to the caller.
                        Logger.DoLog("Station:ProxyBizTypes.SWPlatform SoftwarePlatform: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// Specify the version of the station computer software
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the version of the station computer software")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(" ")]
		public string SoftwareVersion
		{
			// Served from the cached field; the declared DefaultValue is a one-space string.
			get
			{
				return _fieldSoftwareVersion;
			}
			set
			{
                // string.Equals(string) compares ordinally, so a version that differs only in
                // case, e.g. "V1" versus "v1", counts as a change and is sent to the server.
                if (_fieldSoftwareVersion.Equals(value))
                    return;

                // Same transaction and retry pattern as OddShapedComponentOption; only the proxy
                // method, the PropertyId and the backing field differ.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                var proxy = GetChannel();

                                // The string goes to the server as given; this setter does no
                                // length check against the RangeValue of 50 declared on the
                                // property.
                                proxy.set_SoftwareVersion(OID, value);

                                // Captured under Station_SoftwareVersion before the assignment, so
                                // the rollback record holds the prior string.
                                RollbackManager.Set(_fieldSoftwareVersion, PropertyId.Station_SoftwareVersion, this);
                                _fieldSoftwareVersion = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("Station:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Reached after a successful write or after the retry limit runs out, but not
                    // after a logged and rethrown exception.
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// Returns a static string Array of the available Software Versions for this Station (Type)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns a static string Array of the available Software Versions for this Station (Type)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public System.Collections.ArrayList SoftwareVersions 
		{
			// Fetches the list anew from the server on each access and returns the ArrayList the
			// proxy hands back; no copy is made here.
			get 
			{
                // Stays null when no attempt succeeds, so a caller that iterates the result has to
                // allow for null.
                System.Collections.ArrayList result = null;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // The element type of the list is whatever the proxy returns; nothing
                            // here casts or checks the items.
                            result = proxy.get_SoftwareVersions(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// The default station topology configuration is the template for the topology configuration in the station setup. It is copied to the station setup when ever a station setup is created based on this station.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("StationTopologyConfigurations")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The default station topology configuration is the template for the topology configuration in the station setup. It is copied to the station setup when ever a station setup is created based on this station.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration.Standard)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration DefaultStationTopologyConfiguration
		{
			// Cached like the other Model(true) properties; the declared default is
			// StationTopologyConfiguration.Standard.
			get
			{
				return _fieldDefaultStationTopologyConfiguration;
			}
			set
			{
                // Equals on the enum compares its values, so assigning the configuration already
                // held does nothing and opens no transaction.
                if (_fieldDefaultStationTopologyConfiguration.Equals(value))
                    return;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                var proxy = GetChannel();

                                // The enum is sent as its int value, the reverse of the
                                // int-to-enum cast in the SoftwarePlatform getter.
                                proxy.set_DefaultStationTopologyConfiguration_Int(OID, (int)value);

                                // The old enum value is recorded under
                                // Station_DefaultStationTopologyConfiguration only after the
                                // server accepted the new one.
                                RollbackManager.Set(_fieldDefaultStationTopologyConfiguration, PropertyId.Station_DefaultStationTopologyConfiguration, this);
                                _fieldDefaultStationTopologyConfiguration = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("Station:ProxyBizTypes.StationTopologyConfiguration DefaultStationTopologyConfiguration: Got exception!", Logger.LogLevel.Error, exc);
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
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(15)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the IP Address string")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		[System.ComponentModel.DefaultValue("255.255.255.255")]
		public string IPAddressString
		{
			// No cached copy is kept: each get asks the server, and null comes back if every
			// attempt fails.
			get 
			{
                string result = null;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // Whatever string the server returns is passed through unchanged.
                            result = proxy.get_IPAddressString(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:string IPAddressString: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
			// Unlike the cached setters there is no equality check and no RollbackManager record,
			// so every assignment opens a transaction and sends the value, even when it matches
			// the current address.
			set
			{
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                var proxy = GetChannel();

                                proxy.set_IPAddressString(OID, value);

                                // No local field is updated on success, so the next get fetches
                                // the address from the server again.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("Station:string IPAddressString: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commits the session scope; nothing local was changed inside it for this
                    // property.
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// A read-only flag fetched from the server on each access. false is returned both for a
		/// real false and when the retry limit is reached without a successful call, so the
		/// getter's return value cannot tell these two cases apart.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsOptionalRev12NozzleChangerPerPocket 
		{
			get 
			{
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // Only a completed proxy call replaces the initial false.
                            result = proxy.get_IsOptionalRev12NozzleChangerPerPocket(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool IsOptionalRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// Same server-read pattern as IsOptionalRev12NozzleChangerPerPocket, with a separate proxy
		/// method and no caching between the two flags.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsAlwaysRev12NozzleChangerPerPocket 
		{
			get 
			{
                // Defaults to false, which is also the result when the loop runs zero times.
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            result = proxy.get_IsAlwaysRev12NozzleChangerPerPocket(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool IsAlwaysRev12NozzleChangerPerPocket: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// Another read-only capability flag answered live by the server; repeated reads each make
		/// their own call.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsLongBoardOptionSupported 
		{
			get 
			{
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // Communication and socket errors during this call are passed to the
                            // helper rather than rethrown here.
                            result = proxy.get_IsLongBoardOptionSupported(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool IsLongBoardOptionSupported: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// Queries the server for this flag on every access, with the same false fallback when
		/// attempts run out.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsAlternativeComponentsOptionSupported 
		{
			get 
			{
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // The success path sets IsServiceAlive before leaving the loop, as in
                            // the other getters.
                            result = proxy.get_IsAlternativeComponentsOptionSupported(OID);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool IsAlternativeComponentsOptionSupported: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify if the machine supports the SOKO to allow per pocket configuration for the Rev 12 Nozzle Changer.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		[System.ComponentModel.DefaultValue(false)]
		public bool AllowPerPocketRev12NozzleChanger
		{
			// Both accessors go to the server and no field backs the property, so a get after a
			// set costs another round trip and returns whatever the server reports.
			get 
			{
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // Returns the server's current value; false if no attempt succeeds.
                            result = proxy.get_AllowPerPocketRev12NozzleChanger(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
			// Like the IPAddressString setter, there is no short-circuit on an unchanged value and
			// no rollback record; every assignment is sent inside its own transaction scope.
			set
			{
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                var proxy = GetChannel();

                                // Only the server holds this setting; on success nothing in this
                                // object changes apart from the liveness flag.
                                proxy.set_AllowPerPocketRev12NozzleChanger(OID, value);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("Station:bool AllowPerPocketRev12NozzleChanger: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Reached after success or after retries run out; an unexpected exception
                    // skips it.
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// Specify if the machine is in the 'Whisper-down-the-line' mode
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify if the machine is in the 'Whisper-down-the-line' mode")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(false)]
		public bool WhisperDownTheLine
		{
			// Served from the cached field; reads never touch the channel.
			get
			{
				return _fieldWhisperDownTheLine;
			}
			set
			{
                // bool.Equals compares values, so assigning the current mode returns before any
                // server call.
                if (_fieldWhisperDownTheLine.Equals(value))
                    return;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                var proxy = GetChannel();

                                // This setter sends the value without first reading
                                // SupportsWisperingDownTheLine; the server call alone decides
                                // whether it is accepted.
                                proxy.set_WhisperDownTheLine(OID, value);

                                // Recorded under Station_WhisperDownTheLine with the old value,
                                // then the field is overwritten on the next line.
                                RollbackManager.Set(_fieldWhisperDownTheLine, PropertyId.Station_WhisperDownTheLine, this);
                                _fieldWhisperDownTheLine = value;

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("Station:bool WhisperDownTheLine: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // Commits the scope that holds the rollback record made above.
                    ts.Commit();
                }
			}
		}

        /// <summary>
        /// A read-only flag queried from the server on every access. It is separate from the cached
        /// WhisperDownTheLine setting, and neither property reads the other.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the station type")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsWisperingDownTheLine 
		{
			get 
			{
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // Only this proxy call supplies the result; false remains if it never
                            // completes.
                            result = proxy.get_SupportsWisperingDownTheLine(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool SupportsWisperingDownTheLine: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}

		/// <summary>
		/// A read-only server flag with the same retry and logging pattern. Communication and
		/// socket errors go to ReliableChannelHelper, other exceptions are logged and rethrown, and
		/// running out of attempts yields false.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsPCBBarcode 
		{
			get 
			{
                bool result = false;

                int retryCount = 0;
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            var proxy = GetChannel();

                            // A successful answer also marks the session alive for later calls.
                            result = proxy.get_SupportsPCBBarcode(OID);

                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("Station:bool SupportsPCBBarcode: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return result;
            }
		}
		#endregion
	}
	#endregion
}
