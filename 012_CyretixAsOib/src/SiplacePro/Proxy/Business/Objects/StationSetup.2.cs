/*
 * Exposes station setup settings as properties whose accessors pass reads and writes to a remote
 * channel, always addressing the object by OID_Long, ParentId_Long and ServerObjectId. Each
 * channel call runs in a retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts. If the
 * session reports the service down outside initialization, ReliableChannelHelper is asked to probe
 * it; communication and socket failures also go to ReliableChannelHelper, and any other exception
 * is logged and rethrown. Setters run inside a TransactionScope that is committed after the loop.
 * PrePickMode, PlacementDistributionMode and ActivatePeriodicFiducialMeasurement read a local
 * field and log the previous value to RollbackManager on change, while the other properties ask
 * the channel on every read and keep nothing locally.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Implementation.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using StationType_Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class StationSetup : NonServerObjectBase
	{
		/// <summary>
		/// Cached enum setting: reads come from _fieldPrePickMode alone, and only a write that
		/// changes the value reaches the channel. DefaultValueAttribute only describes the default
		/// to designers and serializers; it does not initialize the field.
		/// </summary>
		[Documentation(@"Defines how the pre pick of components is handled at the station")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(StationPrePickMode.Default)]
		[Model(true)]
		public StationPrePickMode PrePickMode
		{
			get
			{
				// No channel call and no retry loop here, so this returns whatever the last
				// successful set or the object's initial load put in the field.
				return this._fieldPrePickMode;
			}
			set
			{
                // Writing the current value again returns at once: no transaction is opened, no
                // channel call is made and no rollback entry is recorded.
                if (_fieldPrePickMode.Equals(value))
                    return;

			    // The scope is committed only after the loop. If the catch-all rethrows, Commit is
			    // skipped and the using block still disposes the scope.
			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        // attempts is passed by ref to the helper calls below, so they can move the
			        // counter and so change how many passes remain. With a limit of 3 and no
			        // counter changes, a CommunicationException on pass 0 followed by success on
			        // pass 1 makes two channel calls and leaves through break.
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                // The channel is used while the session is marked alive, or while it
			                // is still initializing even if not marked alive; otherwise this pass
			                // only checks liveness.
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    // No set call is made in this pass. The write is tried again on a
			                    // later pass if the counter still allows one.
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // The enum goes over the wire as its int value, so the server side
			                    // has to share the same numbering.
			                    GetChannel().set_PrePickMode_Int_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , (int)value);

                                // The old value is captured before the field is overwritten.
                                // Because this runs after the channel call returns, a failed
                                // remote write leaves neither a rollback entry nor a changed local
                                // field.
                                RollbackManager.Set(_fieldPrePickMode, PropertyId.StationSetup_PrePickMode, this);
                                _fieldPrePickMode = value;
				
			                    // Marks the session alive after a successful call, so later
			                    // accessors skip the liveness probe.
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                // Transport failures are not rethrown here; the helper decides about
			                // the counter, and the loop then continues or ends.
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                // Any other exception is treated as fatal: it is logged and rethrown
			                // without retrying, which also skips the Commit below.
			                Logger.DoLog("StationSetup:ProxyBizTypes.StationPrePickMode PrePickMode: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        // Reached after break, and also when the loop ends because the counter reached
			        // the limit.
			        ts.Commit();
			    }
			}
		}

		/// <summary>
		/// Cached enum setting that follows the same pattern as PrePickMode: the getter reads
		/// _fieldPlacementDistributionMode, and the setter writes remotely before it updates the
		/// field.
		/// </summary>
		[Documentation(@"Controls the distribution of component placements in stations with more than one placement area.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(ComponentPlacementDistributionMode.Undefined)]
		[Model(true)]
		public ComponentPlacementDistributionMode PlacementDistributionMode
		{
			get
			{
				return this._fieldPlacementDistributionMode;
			}
			set
			{
                // An unchanged value causes no remote call and no rollback record.
                if (_fieldPlacementDistributionMode.Equals(value))
                    return;

			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // Sent as the enum's int value, like PrePickMode.
			                    GetChannel().set_PlacementDistributionMode_Int_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , (int)value);

                                // Logs the value that is being replaced under the
                                // StationSetup_PlacementDistributionMode id, then stores the new
                                // one.
                                RollbackManager.Set(_fieldPlacementDistributionMode, PropertyId.StationSetup_PlacementDistributionMode, this);
                                _fieldPlacementDistributionMode = value;
				
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                Logger.DoLog("StationSetup:ProxyBizTypes.ComponentPlacementDistributionMode PlacementDistributionMode: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        // Commits the scope opened above; a rethrown exception from the loop never
			        // reaches this line.
			        ts.Commit();
			    }
			}
		}

		/// <summary>
		/// Cached flag with the same get/set pattern; DefaultValue(false) matches the zero value of
		/// a bool field.
		/// </summary>
		[Documentation(@"Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side.")]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Model(true)]
		public bool ActivatePeriodicFiducialMeasurement
		{
			get
			{
				return this._fieldActivatePeriodicFiducialMeasurement;
			}
			set
			{
                if (_fieldActivatePeriodicFiducialMeasurement.Equals(value))
                    return;

			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // The bool is passed unchanged, with no cast, unlike the enum
			                    // setters.
			                    GetChannel().set_ActivatePeriodicFiducialMeasurement_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , value);

                                // The rollback entry holds the previous flag value, recorded only
                                // after the remote write succeeded.
                                RollbackManager.Set(_fieldActivatePeriodicFiducialMeasurement, PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement, this);
                                _fieldActivatePeriodicFiducialMeasurement = value;
				
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                Logger.DoLog("StationSetup:bool ActivatePeriodicFiducialMeasurement: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        ts.Commit();
			    }
			}
		}

		/// <summary>
		/// Read-only and uncached: each read queries the channel and turns the returned data object
		/// into a proxy object.
		/// </summary>
		[Model(false)]
		public StationType StationType
		{
			get
			{
				StationType retVal = null;
				// ret holds the contract-side StationType returned by the channel, and retVal the
				// proxy-side StationType handed to callers.
				StationType_Data ret = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Returns the data contract for this setup's station type, or null.
							ret = GetChannel().get_StationTypeNi_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:ProxyBiz.StationType StationType: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// A null from the channel, or a loop that ends with no successful pass, leaves ret
				// null, so the property returns null without calling ObjectInstanceHelper.
				if (ret != null)
				{
				    // Maps the data object to a proxy StationType through ObjectInstanceHelper in
				    // this session, rather than building one here.
				    retVal = ObjectInstanceHelper.GetOrCreateServer<StationType_Data,StationType>(this.SessionInstance, ret);
				}

				return retVal;
			}
		}
		/// <summary>
		/// Uncached list read: each access makes a fresh channel call and hands back the ArrayList
		/// that the channel returned.
		/// </summary>
		[Model(false)]
		[Documentation("Returns a static string Array of the allowed PCB Camera Names for this Station Setup")]
		public System.Collections.ArrayList PCBCameraTypeNameList
		{
			get
			{
				System.Collections.ArrayList retVal = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// The ArrayList is returned as received; no copy is made here.
							retVal = GetChannel().get_PCBCameraTypeNameList_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:System.Collections.ArrayList PCBCameraTypeNameList: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Null when no pass reached the channel call or when the channel itself returned
				// null.
				return retVal;
			}
		}

		/// <summary>
		/// Uncached string setting: both the getter and the setter go to the channel each time,
		/// with no local field and no rollback record.
		/// </summary>
		[Model(false)]
		public string PCBCameraTypeName
		{
			get
			{
				string retVal = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Fetched fresh on every read, so two reads in a row can differ if the
							// server changes.
							retVal = GetChannel().get_PCBCameraTypeName_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			
			// No equality check here: setting the current value still makes a remote call inside a
			// transaction.
			set
			{

			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // value is passed as given, including null; nothing is checked
			                    // locally.
			                    GetChannel().set_PCBCameraTypeName_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , value);
				
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        ts.Commit();
			    }
			}
		}
		/// <summary>
		/// Uncached list read following the PCBCameraTypeNameList pattern, asked from the channel
		/// on every access.
		/// </summary>
		[Model(false)]
		[Documentation("Returns a static string Array of the Barcode System Type Names for this Station Setup")]
		public System.Collections.ArrayList BarcodeSystemTypeNameList
		{
			get
			{
				System.Collections.ArrayList retVal = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Returned as received, with no copying or filtering.
							retVal = GetChannel().get_BarcodeSystemTypeNameList_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:System.Collections.ArrayList BarcodeSystemTypeNameList: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Uncached string setting: each get and set makes a channel call, and no rollback entry is
		/// made.
		/// </summary>
		[Model(false)]
		public string BarcodeSystemTypeName
		{
			get
			{
				string retVal = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Null unless a pass reached this call and the channel returned a
							// value.
							retVal = GetChannel().get_BarcodeSystemTypeName_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			
			// Unlike the cached properties, this setter runs the remote write even when the value
			// is unchanged.
			set
			{

			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // Sends the string unchanged; a successful call does not change
			                    // any local state apart from IsServiceAlive.
			                    GetChannel().set_BarcodeSystemTypeName_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , value);
				
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        ts.Commit();
			    }
			}
		}
		/// <summary>
		/// Uncached list read; each access makes its own channel call.
		/// </summary>
		[Model(false)]
		[Documentation("Returns a static string Array of the PCBTransport Names for this Station Setup")]
		public System.Collections.ArrayList PCBTransportList
		{
			get
			{
				System.Collections.ArrayList retVal = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Returns the channel's ArrayList as is.
							retVal = GetChannel().get_PCBTransportList_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:System.Collections.ArrayList PCBTransportList: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Uncached string setting; the server holds the value, and this proxy only forwards reads
		/// and writes.
		/// </summary>
		[Model(false)]
		public string PCBTransport
		{
			get
			{
				string retVal = null;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Fetched fresh on every read.
							retVal = GetChannel().get_PCBTransport_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			
			// No equality check and no rollback record; each assignment opens a transaction and
			// makes a remote write.
			set
			{

			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // value is passed as given, including null.
			                    GetChannel().set_PCBTransport_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , value);
				
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        ts.Commit();
			    }
			}
		}

		/// <summary>
		/// Uncached numeric setting read from and written to the channel on every access.
		/// </summary>
		[Model(false)]
		[Documentation("Returns the LongBoard Stopper position in the Front of the machine.")]
		public double LongBoardStopperOffsetFront
		{
			get
			{
				// Starts at 0.0, so a loop that ends with no successful pass returns zero rather
				// than throwing.
				double retVal = 0.0;
				
				for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
						}
						else
						{
							// Overwrites the 0.0 default only when the call returns without an
							// exception.
							retVal = GetChannel().get_LongBoardStopperOffsetFront_Long(
							  this.OID_Long // long in
							 , ParentId_Long
							 , ServerObjectId
							);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			
			// Always sends the value, even when it equals the current server value, because
			// nothing is cached to compare against.
			set
			{

			    using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			    {
			        for (int attempts = 0; attempts < this.SessionInstance.MaxNumberOfRetryAttempts; attempts++)
			        {
			            try
			            {
			                if (!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attempts);
			                }
			                else
			                {
			                    // Sends the double unchanged; no range check is made locally.
			                    GetChannel().set_LongBoardStopperOffsetFront_Long(
                                this.OID_Long // long in
                                 , ParentId_Long
                                 , ServerObjectId
			                    , value);
				
			                    SessionInstance.IsServiceAlive = true;
			                    break;
			                }
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempts, ex, this.SessionInstance);
			            }
			            catch (Exception exception)
			            {
			                Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Logger.LogLevel.Error, exception);
			                throw;
			            }
                    }
			        // Commits after a successful write, and also when the loop ends at its attempt
			        // limit without a break.
			        ts.Commit();
			    }
			}
		}
	}
}
