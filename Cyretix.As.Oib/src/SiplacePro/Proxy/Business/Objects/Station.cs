/*
 * Station proxy object: it creates its server counterpart from a resource id and asks the server
 * about restriction and support data. Every server call uses the same retry pattern. Under
 * LockObject it loops until the session's retry limit is reached and breaks on success.
 * CommunicationException and SocketException go to ReliableChannelHelper, which gets the counter
 * by reference. Any other exception is logged and rethrown. Topology configurations are read from
 * the station type for the current SoftwareVersion. Deserialization re-attaches the session,
 * registers resource objects in the cache and restores parent links.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.BusinessRules;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class Station

	/// <summary>
	/// Proxy class for object server class Station
	/// </summary>
	[Serializable]
	[SPIEditor ("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase, IDeserializationCallback
	{
		#region Constructors/Destructors/Finalizers


		/// <summary>
		/// Initializes a new instance of the <see cref="Station"/> class. 
		/// If you are connecting to more than one SPI adapters, Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) should be used 
		/// instead of this constructor. This is used for file generators or the console station control only.
		/// </summary>
		/// <param name="resourceId">The resource id.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter."),
		 SuppressMessage ("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public Station (ResourceIDs resourceId)
		{
			// The scope covers the whole retry loop; Commit runs only when the loop ends without
			// an exception escaping, so a rethrown error disposes the scope uncommitted.
			using (TransactionScope scope = new TransactionScope (SessionInstance))
			{
				var retryAttempts = 0;
				
				lock (LockObject)
				{
					// The counter is passed by reference to the helper calls, so how fast this
					// loop runs out depends on how those helpers change retryAttempts.
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and the session is not
							// initializing, the create call is skipped. The helper probes the
							// service and the loop starts over with the possibly updated counter.
							if (!SessionInstance.IsServiceAlive
							    && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive (SessionInstance, ref retryAttempts);
								continue;
							}
							
							// The new server object is created inside the session's temporary
							// folder for the Station type. LoadData then fills this proxy from the
							// returned data.
							var tempFolderOid = SessionInstance.GetTempFolder (ObjectServerType.Station).OID_Long;

							LoadData (GetChannel ().CreateFromFolder_Int_Long ((int) resourceId, tempFolderOid));
							// A completed create call counts as proof that the service is
							// reachable again.
							SessionInstance.IsServiceAlive = true;
	
							break;
						}
						catch (CommunicationException comm)
						{
							ReliableChannelHelper.HandleCommunicationError (ref retryAttempts, comm, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sock)
						{
							ReliableChannelHelper.HandleCommunicationError (ref retryAttempts, sock, SessionInstance);
						}
						catch (Exception e)
						{
							// Errors other than communication or socket failures are not retried.
							// They are logged and rethrown, which leaves the lock and skips
							// Commit.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				
				scope.Commit ();
			}
		}
				
		#endregion
		#region Instance Attributes with all getters and setters

		/// <summary>
		/// Indicates whether recipes are downloaded; always true for stations.
		/// </summary>
		[DefaultValue ( true )]
		[Model ( true )]
		[Documentation ( "Always true for stations" )]
		[PropertyStereoType ( PropertyType.Primitive )]
		public bool RecipeDownload 
		{
			// This is a constant with no backing field, so nothing can change it.
			get { return true; }
		}

		private readonly Coupler _fieldHardwareConfigurationId = new Coupler ();

		private bool _fieldCanScanComponentBarcodes;
		
		
		private bool _fieldHasPCBBarcodeReadingSystem;
		
		
		private double _fieldOffsetX;
		
		
		private double _fieldOffsetY;
		
		
		private double _fieldOffsetZ;
		
		
		private string _fieldSoftwareVersion = " ";
		
		
		private SkipBoardWithUnknownBarcode _fieldSkipPCB ;
		
		
		private int _fieldIPAddress;
		
		
		private double _fieldFixedConveyorRailDefaultDistanceOffset;
		
		
		private bool _fieldAllow407TraceSOKO;
		
		
		private DictionaryProxy<int, string> _fieldComments;
		
		
		private int _fieldMaxNumberOfPlacementsPerGantry;
		
		
		private bool _fieldTraceabilitySystem;
		
		
		private HardwareConfiguration _fieldHardwareConfiguration;
		
		
		private bool _fieldEnableAlternativeComponents;
		
		
		private ListProxy<ExternalLink> _fieldExternalLinks;
		
		private string _fieldIPName = "";
		
		
		private bool _fieldOddShapedComponentOption;
		
		
		/// <summary>
		/// All three offsets are written together. The session is then told to reload this object
		/// on rollback, because these local field changes would otherwise outlive an aborted
		/// transaction.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
		{
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;
			SessionInstance.RequiresReloadOnRollback(this);
		}
		
		private readonly Coupler _fieldStaticVisionSystemId = new Coupler ();
		
		private StationTopologyConfiguration _fieldDefaultStationTopologyConfiguration ;
		
		private bool _fieldWhisperDownTheLine;
		private StaticVisionSystem _fieldStaticVisionSystem;
		
		private bool _fieldSetupCenterServicesWithoutVerification;
		
		#endregion
		#region Generic methods
	
		
		/// <summary xml:lang="en-US">
		/// Gets the station restrictions for the chosen topology as obtained from the server. 
		/// </summary>
		/// <param name="stationTopologyConfiguration">The topology.</param>
		/// <summary xml:lang="de-DE">
		/// Erhalt die Stationen einheschraenkungen fuer die geauswaehlte Topologie wie von der Server erhalten. 
		/// </summary>
		/// <param name="stationTopologyConfiguration">Die topologie.</param>
		public Dictionary < StationRestrictionElements, Dictionary < StationRestrictionElements, ConfigureType > > GetStationRestrictions ( StationTopologyConfiguration stationTopologyConfiguration )
		{
			try
			{
				// The result starts empty. If every retry fails without an exception escaping,
				// outDict stays null and the caller gets this empty dictionary instead of null.
				var idDictOut = new Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>();
				var iStationTopologyConfiguration = (int) stationTopologyConfiguration;
				Dictionary<int, Dictionary<int, int>> outDict = null;
				
				var retryAttempts = 0;
				
				lock (LockObject)
				{
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The server answers with plain ints: outer element id, then inner
							// element id mapped to a configure type value.
							outDict = GetChannel ().GetStationRestrictions_Int_Long (OID_Long, iStationTopologyConfiguration);
							break;
						}
						catch (CommunicationException comm)
						{
							ReliableChannelHelper.HandleCommunicationError (ref retryAttempts, comm, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sock)
						{
							ReliableChannelHelper.HandleCommunicationError (ref retryAttempts, sock, SessionInstance);
						}
					}
				}
				
				if (outDict != null)
				{
					foreach (var baseDictionaryEntry in outDict)
					{
						// Each int is cast to its enum without any range check. For example, outer
						// key 3 with inner {5: 1} becomes (StationRestrictionElements)3 mapped to
						// {(StationRestrictionElements)5: (ConfigureType)1}.
						var configureTypes = 
							baseDictionaryEntry.Value
								.ToDictionary (dcInner => (StationRestrictionElements) dcInner.Key,
								               dcInner => (ConfigureType) dcInner.Value);
						idDictOut.Add ((StationRestrictionElements) baseDictionaryEntry.Key, configureTypes);
					}
				}
				
				return idDictOut;
			}
			catch (Exception e)
			{
				// The throw keeps the original exception and stack trace after logging, for
				// failures from the channel as well as from the conversion.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:StationRestrictions(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary xml:lang="en-US">
		/// Checks if the station supports a certain restriction element.
		/// </summary>
		/// <param name="sre">The restriction element.</param>
		/// <param name="stc">The station topology configuration.</param>
		/// <param name="configureType">Type of the configure.</param>
		/// <returns xml:lang="en-US">a value indicating if the element is supported.</returns>
		/// <summary xml:lang="de-DE">
		/// Untersucht ob die Station ein bestimmter Teil unterstuetzt.
		/// </summary>
		/// <param name="sre">The restriction element.</param>
		/// <param name="stc">The station topology configuration.</param>
		/// <param name="configureType">Type of the configure.</param>
		/// <returns xml:lang="en-US">a value indicating if the element is supported.</returns>
		public bool Supports ( StationRestrictionElements sre, ConfigureType configureType, StationTopologyConfiguration stc )
		{
			try
			{
				var st = (int) stc;
				var stre = (int) sre;
				var sct = (int)configureType;

				// This is nullable so that "no answer after all retries" can be told apart from a
				// server answer of false.
				bool? sr = null;
				
				var retryAttempts = 0;
				
				lock (LockObject)
				{
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The server argument order is OID, topology, element, configure type,
							// which differs from this method's parameter order.
							sr = GetChannel ().Supports2_Int_Long ( OID_Long, st, stre, sct) ;
							break;
						}
						catch (CommunicationException comm)
						{
							ReliableChannelHelper.HandleCommunicationError (ref retryAttempts, comm, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sock)
						{
							ReliableChannelHelper.HandleCommunicationError (ref retryAttempts, sock, SessionInstance);
						}
					}
				}
				
				// A missing answer is reported as false, the same as "not supported".
				return sr != null && (bool) sr;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:Supports(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region IDownloadableDevice Members
		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <returns></returns>
		public StationType Gettype ()
		{
			// Returns the Type property under the name the device interface expects.
			return this.Type;
		}
		#endregion

		#region Specific dictionaries for fast access
		
		
		public Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> StationRestrictions
		{
			// Unlike StationTopologyConfigurations, this performs no null check on Type and no
			// missing-key check for SoftwareVersion.
			get	{ return Type.Restrictions[SoftwareVersion]; }
		}

		public StationTopologyConfiguration[] StationTopologyConfigurations
		{
			get
			{
				// An empty array results when Type is null or when the type holds no
				// configurations for the current SoftwareVersion.
				var list = new List<StationTopologyConfiguration>();
				var stationType = Type;
				if (stationType != null)
				{
					Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>> configurations;
					stationType.GetStationConfigurations().TryGetValue (SoftwareVersion, out configurations);
					if (configurations != null)
					{
						// A topology is kept unless its HardwareConfigurationVersion_4 entry
						// carries the Never or NeverCombined flag. A missing entry yields
						// Undefined, which is kept unless Undefined shares a bit with those flags.
						list.AddRange ( from de in configurations
						                let stc = de.Key
						                let src = de.Value
						                where !IsNever (GetConfiguredType (src, StationRestrictionElements.HardwareConfigurationVersion_4))
						                select stc );
					}
				}
				return list.ToArray ();
			}
		}

		#endregion
		#region IDeserializationCallback Members
		
		/// <summary>
		/// Calls the specific OnDeserialize method of the callback target.
		/// </summary>
		/// <param name="sender">The user defined context associated with the sender.</param>
		void IDeserializationCallback.OnDeserialization ( object sender )
		{
			// The session has to be set first, because the cache registration below goes through
			// _session.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (this._session != null && this.IsResourceObject)
			{
				this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
			}
			// Parent links are restored only after the object is in the cache.
			this.SetParentsAfterDeserialization();
		}
		#endregion
	
		#region Implementation of Logical AND BusinessRules

		/// <summary>
		/// Looks up sre both as the outer key and as the inner key, so it reads the entry
		/// dict[sre][sre]. For sre = HardwareConfigurationVersion_4 it returns dict[HW4][HW4]. It
		/// returns Undefined when the outer key is missing, when the inner map is null, or when the
		/// inner key is missing.
		/// </summary>
		private static ConfigureType GetConfiguredType(Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> dictStationConfigureCollection, StationRestrictionElements sre)
		{
			if (dictStationConfigureCollection.ContainsKey(sre))
			{
				var configureTypes = dictStationConfigureCollection[sre];
				if (configureTypes != null && configureTypes.ContainsKey(sre))
					return configureTypes[sre];
			}

			return ConfigureType.Undefined;
		}

		/// <summary>
		/// Returns true if any bit of either flag is set in the value.
		/// </summary>
		private static bool IsNever(ConfigureType nConfigureTypeFlags)
		{
			// Test ConfigureType.Never and ConfigureType.NeverCombined flags
			return TestFor(nConfigureTypeFlags, ConfigureType.Never) ||
				   TestFor(nConfigureTypeFlags, ConfigureType.NeverCombined);
		}

		/// <summary>
		/// This is a bitwise overlap test. If testFlag has several bits, a match on any one of them
		/// returns true; all of them are not required.
		/// </summary>
		private static bool TestFor(ConfigureType nAllFlags, ConfigureType testFlag)
		{
			// Check for the flag being set
			if ((nAllFlags & testFlag) != 0)
				return true;

			return false;
		}
		#endregion Implementation of Logical AND BusinessRules
	}
	
	#endregion Class Station
}
