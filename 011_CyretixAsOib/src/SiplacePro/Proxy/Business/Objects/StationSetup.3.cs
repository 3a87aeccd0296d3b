using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Describes the setup information of a station within a machine
	/// </summary>
	public sealed partial class StationSetup : NonServerObjectBase,
		IDeserializationCallback,
		IProxy,
		IUndo
	{
		#region Properties
		/// <summary>
		/// Controls the distribution of component placements in stations with more than one placement area.
		/// </summary>
		[DefaultValue(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementDistributionMode), "Undefined")]
		[Documentation("Controls the distribution of component placements in stations with more than one placement area.")]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementDistributionMode PlacementDistributionMode
		{
			// Returns the locally held value with no server call. In this setter, the field
			// changes only after a successful server call.
			get { return _fieldPlacementDistributionMode; }
			set
			{
				// Assigning the current value returns before any transaction is opened or server
				// call made, so no rollback entry is recorded for it.
				if (_fieldPlacementDistributionMode.Equals(value))
				{
					return;
				}

				// The server call, the rollback entry and the field change all happen inside this
				// one scope. They are committed together at the end.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					// The counter is advanced only inside the helpers, which take it by reference.
					// If MaxNumberOfRetryAttempts is zero or less, no server call is made. If
					// every attempt fails, the loop ends without the break and the field keeps its
					// old value.
					while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false)
								&& (SessionInstance.IsInitializing == false) )
							{
								// While the service is marked dead and the session is not
								// initializing, no call is sent and only the alive check runs. The
								// check receives the counter by reference, so it may use up
								// attempts. During initialization the call is sent even if the
								// service is marked dead.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							}
							else
							{
#pragma warning disable 612,618
								GetChannel().set_PlacementDistributionMode_Int(OID, ParentId, ServerObjectId, (int)value);
#pragma warning restore 612,618
                                
								// set member variable within transaction to enable roll back
								RollbackManager.Set(_fieldPlacementDistributionMode, PropertyId.StationSetup_PlacementDistributionMode, this);
								// The field changes only after the server call above returned
								// without an exception and the old value was handed to the
								// rollback manager. Swapping those two steps would record the new
								// value as the one to restore.
								_fieldPlacementDistributionMode = value;
								// A completed call shows the service is reachable, so the alive
								// flag is set again. The next access then skips the alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException ex )
						{
							// Communication failures are not rethrown here. The helper gets the
							// counter by reference and so controls whether another attempt
							// follows.
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any exception other than a communication or socket failure is logged
							// and rethrown at once, with no retry. Leaving the using block this
							// way skips Commit. The field keeps its old value because it is set
							// only after the server call.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.ComponentPlacementDistributionMode PlacementDistributionMode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					// Commit is reached both after the break and when the attempts run out. Only a
					// rethrown exception leaves the scope without it.
					transactionScope.Commit();
				}
			}
		}

        /// <summary>
		/// Defines how the pre pick of components is handled at the station
		/// </summary>
		[DefaultValue(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPrePickMode), "Default")]
		[Documentation("Defines how the pre pick of components is handled at the station")]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPrePickMode PrePickMode
		{
			get { return _fieldPrePickMode; }
			set
			{
				// Same no-op check as for PlacementDistributionMode: an unchanged value causes no
				// server call and no rollback entry.
				if (_fieldPrePickMode.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false)
								&& (SessionInstance.IsInitializing == false) )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							}
							else
							{
#pragma warning disable 612,618
								// Sent as int, with the obsolete warnings silenced, exactly like
								// the placement distribution setter.
								GetChannel().set_PrePickMode_Int(OID, ParentId, ServerObjectId, (int)value);
#pragma warning restore 612,618
								
                                // set member variable within transaction to enable roll back
								RollbackManager.Set(_fieldPrePickMode, PropertyId.StationSetup_PrePickMode, this);
								_fieldPrePickMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.StationPrePickMode PrePickMode: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

        /// <summary>
		/// Activates the periodic measurement of fiducials in case the fiducial expiration time is 
		/// set on a board side.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Activates the periodic measurement of fiducials in case the fiducial expiration time is set on a board side.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool ActivatePeriodicFiducialMeasurement
		{
			get { return _fieldActivatePeriodicFiducialMeasurement; }
			set
			{
				// An unchanged flag returns early, so toggling to the same value causes no server
				// traffic.
				if (_fieldActivatePeriodicFiducialMeasurement.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false)
								&& (SessionInstance.IsInitializing == false) )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							}
							else
							{
								// The bool is passed as is. Unlike the enum setters, there is no
								// int cast here.
								GetChannel().set_ActivatePeriodicFiducialMeasurement(OID, ParentId, ServerObjectId, value);
                                
								// set member variable within transaction to enable roll back
								RollbackManager.Set(_fieldActivatePeriodicFiducialMeasurement, PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement, this);
								_fieldActivatePeriodicFiducialMeasurement = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:bool ActivatePeriodicFiducialMeasurement: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Read-only. The station type is fetched from the server on every access and wrapped in a
		/// proxy object.
		/// </summary>
		[Model(false)]
		public StationType StationType
		{
			get
			{
				// Stays null when the server returns no station type or when all attempts fail.
				// Callers must handle a null result.
				StationType tempProxyBizPropertyValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType tempBizObjectPropertyValue = null;
				
				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempBizObjectPropertyValue = GetChannel().get_StationTypeNi(OID, ParentId,ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBiz.StationType StationType: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// Get the associated proxy or create a new one if this is the first access.
				if (tempBizObjectPropertyValue != null)
				{
					// Reached only when the server returned a station type. A null result skips
					// the lookup and the getter returns null.
					tempProxyBizPropertyValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType, StationType>(SessionInstance, tempBizObjectPropertyValue);
				}

				return tempProxyBizPropertyValue;
			}
		}

		/// <summary> 
		/// Returns a static string Array of the allowed PCB Camera Names for this Station Setup
		/// </summary>
		[Documentation("Returns a static string Array of the allowed PCB Camera Names for this Station Setup")]
		[Model(false)]
		public System.Collections.ArrayList PCBCameraTypeNameList
		{
			get
			{
				// Null is returned if all attempts fail. The list is read from the server on every
				// access and is not kept here.
				System.Collections.ArrayList tempProxyPropertyValue = null;
				
				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue= GetChannel().get_PCBCameraTypeNameList(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:System.Collections.ArrayList PCBCameraTypeNameList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}
		}

		[Model(false)]
		public string PCBCameraTypeName
		{
			get 
			{
				// No local field backs this value, so every read is a server round trip. Null
				// comes back if all attempts fail.
				string tempProxyPropertyValue = null;

				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue= GetChannel().get_PCBCameraTypeName(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}
            set
            {
                // Unlike the enum and bool setters, there is no equality check, no local field and
                // no rollback entry. Every assignment is sent to the server, even an unchanged
                // value.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false)
                                && (SessionInstance.IsInitializing == false))
                            {
                                // The same alive check as in the other setters; it may use up
                                // attempts before the value is sent.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // For properties with reference to value objects the PassBy attribute on interfaces
                                // has to be checked when using code generation. In cases where we handle an IObjectData
                                // as a property value we need PassBy.Value semantics.
                                // In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
                                // the PassBy attribute.
                                // If the in und out values are of type IObjectData then pass by value, else pass by ref

                                // Property get/set
                                GetChannel().set_PCBCameraTypeName(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string PCBCameraTypeName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
		}

		/// <summary> 
		/// Returns a static string Array of the Barcode System Type Names for this Station Setup
		/// </summary>
		[Documentation("Returns a static string Array of the Barcode System Type Names for this Station Setup")]
		[Model(false)]
		public System.Collections.ArrayList BarcodeSystemTypeNameList
		{
			get
			{
				// Null is returned if all attempts fail. The list is read fresh from the server on
				// each access.
				System.Collections.ArrayList tempProxyPropertyValue = null;
				
				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue= GetChannel().get_BarcodeSystemTypeNameList(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:System.Collections.ArrayList BarcodeSystemTypeNameList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}
		}

		[Model(false)]
		public string BarcodeSystemTypeName
		{
			get 
			{
				// Each read goes to the server. Null means either no value on the server or
				// exhausted attempts.
				string tempProxyPropertyValue = null;

				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue= GetChannel().get_BarcodeSystemTypeName(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}
            set
            {
                // Every assignment goes to the server with no equality check and no rollback
                // entry. The getter always reads the value back from the server.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false)
                                && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // For properties with reference to value objects the PassBy attribute on interfaces
                                // has to be checked when using code generation. In cases where we handle an IObjectData
                                // as a property value we need PassBy.Value semantics.
                                // In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
                                // the PassBy attribute.
                                // If the in und out values are of type IObjectData then pass by value, else pass by ref

                                // Property get/set
                                GetChannel().set_BarcodeSystemTypeName(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string BarcodeSystemTypeName: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
		}
        
        /// <summary> 
		/// Returns a static string Array of the PCBTransport Names for this Station Setup
		/// </summary>
		[Documentation("Returns a static string Array of the PCBTransport Names for this Station Setup")]
		[Model(false)]
		public System.Collections.ArrayList PCBTransportList
		{
			get
			{
				// Null is returned if all attempts fail. There is no caching, so every read is a
				// server round trip.
				System.Collections.ArrayList tempProxyPropertyValue = null;
				
				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue = GetChannel().get_PCBTransportList(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							// The break leaves the loop after the first successful read, so no
							// further attempts are made.
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:System.Collections.ArrayList PCBTransportList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}
		}

		[Model(false)]
		public string PCBTransport
		{
			get 
			{
				// Read fresh from the server on each access. Null if all attempts fail.
				string tempProxyPropertyValue = null;

				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue= GetChannel().get_PCBTransport(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}

			set
			{
				// No equality check and no rollback entry. Assigning the current value still sends
				// it to the server inside a new transaction.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false)
								&& (SessionInstance.IsInitializing == false) )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							}
							else
							{
								// For properties with reference to value objects the PassBy attribute on interfaces
								// has to be checked when using code generation. In cases where we handle an IObjectData
								// as a property value we need PassBy.Value semantics.
								// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
								// the PassBy attribute.
								// If the in und out values are of type IObjectData then pass by value, else pass by ref

								// Property get/set
								GetChannel().set_PCBTransport(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:string PCBTransport: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary> 
		/// Returns the LongBoard Stopper position in the Front of the machine.
		/// </summary>
		[Documentation("Returns the LongBoard Stopper position in the Front of the machine.")]
		[Model(false)]
		public double LongBoardStopperOffsetFront
		{
			get 
			{
				// 0.0 is also returned when all attempts fail, so it cannot be told apart from a
				// real zero offset read from the server.
				double tempProxyPropertyValue = 0.0;

				int retryCounter = 0;
				while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false)
							&& (SessionInstance.IsInitializing == false) )
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						}
						else
						{
							// For properties with reference to value objects the PassBy attribute on interfaces
							// has to be checked when using code generation. In cases where we handle an IObjectData
							// as a property value we need PassBy.Value semantics.
							// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
							// the PassBy attribute.
							// If the in und out values are of type IObjectData then pass by value, else pass by ref

							// Property get
							tempProxyPropertyValue= GetChannel().get_LongBoardStopperOffsetFront(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch ( System.ServiceModel.CommunicationException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return tempProxyPropertyValue;
			}
			set
			{
				// Like the string setters, the offset has no local field, no equality check and no
				// rollback entry. Each assignment goes straight to the server.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int retryCounter = 0;
					while ( retryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false)
								&& (SessionInstance.IsInitializing == false) )
							{
								// The same alive check as in the other setters; the value is sent
								// only once the service is marked alive or the session is
								// initializing.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							}
							else
							{
								// For properties with reference to value objects the PassBy attribute on interfaces
								// has to be checked when using code generation. In cases where we handle an IObjectData
								// as a property value we need PassBy.Value semantics.
								// In contrary PassBy.Reference semanticsfor object references is to be forced by overriding
								// the PassBy attribute.
								// If the in und out values are of type IObjectData then pass by value, else pass by ref

								// Property get/set
								GetChannel().set_LongBoardStopperOffsetFront(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Only exceptions other than communication or socket failures reach
							// this point. They end the retry loop and skip Commit.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:double LongBoardStopperOffsetFront: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion
	}
}
