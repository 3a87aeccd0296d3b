/*
 * Keeps a board proxy's properties in step with a remote service. The collection getters return
 * locally held lists. The value setters skip unchanged input, then open a TransactionScope on the
 * session, take LockObject and loop a bounded number of times around one channel call keyed by
 * OID_Long. Only after that call returns is the old value handed to RollbackManager and the new
 * one stored, so the local field never changes before the server call succeeds. The attempt
 * counter is passed by reference to ReliableChannelHelper, so those helpers can change the count
 * that bounds each loop, while BarcodeFiducial adds lazy loading through the session cache and the
 * server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyInfraTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// The proxy object business class implementation for OIB.
	/// </summary>
  	public sealed partial class GridBoard : ServerObjectBase, IProxy, IUndo, IDeserializationCallback
	{
		#region Properties
		/*
		///<summary>Collection which contains references to external documents.</summary>
		*/
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Collection which contains references to external documents.")]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ProxyBizTypes.ObjectStereotype.Object, ProxyBizTypes.PropertyId.ExternalLinkCollection_Token1)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Collection)]public ListProxy<ExternalLink> ExternalLinks
		{
			// Returns the held list itself, with no lock and no server call; any change a caller
			// makes through it lands on this same instance.
			get { return _fieldExternalLinks; }
		}
		
		/*
		///<summary>Determines the weight class of the board</summary>
		*/
		[Documentation("Determines the weight class of the board")]
		[DefaultValue(BoardWeightClass.Undefined)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public BoardWeightClass BoardWeightClass
		{
			// Reads only the cached field: the value is whatever was last loaded or last set
			// successfully, with no lock and no server round trip.
			get
			{
				return _fieldBoardWeightClass;
			}
			// Equals stops a no-op write before any transaction, lock or remote call, so assigning
			// the current weight class again returns at once.
			set
			{
				//Check is setter is trivial
				if (_fieldBoardWeightClass.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						// attempts counts tries for this single write. The loop body never
						// increments it; it is handed by reference to the helper methods, and any
						// change they make is what moves it toward
						// SessionInstance.MaxNumberOfRetryAttempts.
						int attempts = 0;
						// The loop ends in one of three ways: break after a successful call, the
						// attempt limit, or a rethrown exception. If it ends by the limit, nothing
						// is thrown here, the field keeps its old value and execution goes on to
						// the Commit below.
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									// While the session is marked not alive and not initializing,
									// no call is sent; the helper is asked to re-check liveness
									// and receives attempts by reference.
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									// continue returns to the loop test, so the attempt limit is
									// checked again before the next try.
									continue;
								}
								
								// The enum goes over the channel as its Int32 value. If this call
								// throws, the three lines below are skipped, so neither the undo
								// entry nor the field change happens.
								GetChannel().set_BoardWeightClass_Int_Long( OID_Long, (Int32) value );
							
								// Records the still unchanged old value for undo; it has to come
								// before the assignment, since afterwards the field would already
								// hold the new value.
								RollbackManager.Set( _fieldBoardWeightClass, ProxyBizTypes.PropertyId.GridBoard_BoardWeightClass, this );
								_fieldBoardWeightClass = value;
								// A call that has just succeeded shows the service is reachable,
								// so the flag is set for later calls through this session.
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								// Communication failures are not rethrown; the helper handles them
								// with attempts by reference, and the loop tries again if the
								// limit allows.
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								// Socket failures take the same path as communication failures.
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                // Any other exception is logged at error level and rethrown. Commit below is then
                // never reached, the scope is disposed uncommitted and the field keeps its old
                // value.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBizTypes.BoardWeightClass BoardWeightClass: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.</summary>
		*/
		[RangeValue(0, 9999)]
		[Documentation("Defines the period in seconds after which time the fiducial has to be measured again by the station. 0 means never.")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public Int32 FiducialMeasurementExpirationTime
		{
			get
			{
				// Returns the local int only; no server read happens here.
				return _fieldFiducialMeasurementExpirationTime;
			}
			// Same write path as BoardWeightClass, but the int is sent without conversion. The 0
			// to 9999 RangeValue is only declared on the property; this setter does not compare
			// against it, so a value such as 12000 would reach the channel unchanged.
			set
			{
				//Check is setter is trivial
				if (_fieldFiducialMeasurementExpirationTime.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								GetChannel().set_FiducialMeasurementExpirationTime_Long( OID_Long, value );
							
								// The undo entry is keyed by the
								// GridBoard_FiducialMeasurementExpirationTime id and takes the
								// previous value, read before the assignment on the next line.
								RollbackManager.Set( _fieldFiducialMeasurementExpirationTime, ProxyBizTypes.PropertyId.GridBoard_FiducialMeasurementExpirationTime, this );
								_fieldFiducialMeasurementExpirationTime = value;
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:int FiducialMeasurementExpirationTime: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>List of fiducial placements which are used for height measurement and not for vision system.</summary>
		*/
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("List of fiducial placements which are used for height measurement and not for vision system.")]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Composite)]public FiducialList HeightMeasurementPoints
		{
			// The composite list is returned directly; unlike the value properties, reading it
			// never locks or contacts the service.
			get { return _fieldHeightMeasurementPoints; }
		}
		
		/*
		///<summary>If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.</summary>
		*/
		[Documentation("If switched on all measurement points of the board side (including these on the subpanels) are measured even if no touchless placement is used.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public Boolean EnforceMeasureOfHeightMeasurementPoints
		{
			get
			{
				return _fieldEnforceMeasureOfHeightMeasurementPoints;
			}
			// Example: with the field false, assigning true sends one call, records false for undo
			// and then stores true; assigning true again returns at the Equals check.
			set
			{
				//Check is setter is trivial
				if (_fieldEnforceMeasureOfHeightMeasurementPoints.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								// The bool is passed to the channel as it is; until this returns,
								// readers of the getter still see the previous flag.
								GetChannel().set_EnforceMeasureOfHeightMeasurementPoints_Long( OID_Long, value );
							
								RollbackManager.Set( _fieldEnforceMeasureOfHeightMeasurementPoints, ProxyBizTypes.PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, this );
								_fieldEnforceMeasureOfHeightMeasurementPoints = value;
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:bool EnforceMeasureOfHeightMeasurementPoints: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>List of vacuum tools, where one of those has to be used in each production area where the board side is produced.</summary>
		*/
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
		[CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Key, 1, ProxyBizTypes.ObjectStereotype.Object, ProxyBizTypes.PropertyId.VacuumToolSettingsCollection_Token1)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Collection)]public ListProxy<VacuumToolSettings> VacuumToolList
		{
			// Returns the held vacuum tool list as it stands; nothing here loads it or checks the
			// service.
			get { return _fieldVacuumToolList; }
		}
		
		/*
		///<summary>Determines how the dual gantry alignment has to be done.</summary>
		*/
		[Documentation("Determines how the dual gantry alignment has to be done.")]
		[DefaultValue(DualGantryPositionCorrectionAlignmentMode.Default)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
		{
			get
			{
				return _fieldDualGantryAlignmentPositionCorrectionMode;
			}
			// Converted to Int32 for the channel like BoardWeightClass; the attempt loop, the
			// order of undo entry and assignment, and the final Commit are the same.
			set
			{
				//Check is setter is trivial
				if (_fieldDualGantryAlignmentPositionCorrectionMode.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								// A failure here leaves the alignment mode field at its old value,
								// since the assignment follows the call.
								GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int_Long( OID_Long, (Int32) value );
							
								RollbackManager.Set( _fieldDualGantryAlignmentPositionCorrectionMode, ProxyBizTypes.PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, this );
								_fieldDualGantryAlignmentPositionCorrectionMode = value;
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>Defines a barcode which can be read by the vision system. Null in case no barcode is defined.</summary>
		*/
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Defines a barcode which can be read by the vision system. Null in case no barcode is defined.")]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Aggregate)]public FiducialPlacement BarcodeFiducial
		{
			// Lazy getter: it returns an object already held, otherwise tries the session cache
			// through the stored id, and only then asks the server, all under LockObject and
			// inside the attempt loop.
			get
			{
				#region Getter Implementation
				//Entering lock
				lock ( LockObject )
				{
					int attempts = 0;
					while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							//Check if the Service is alive
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								// Reads are blocked by the same liveness check as writes, so a
								// dead service costs attempts here too.
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
								continue;
							}
							
							//Check if Loaded
							if ( _fieldBarcodeFiducial != null )
							{
								// An object is already held, so no cache lookup or server call is
								// made.
								break;
							}
							//Try to get from cache
							if ( _fieldBarcodeFiducialId.IsLoaded )
							{
								// With a known id the object is looked up in ObjectCache; a miss
								// leaves the field null and falls through to the server call
								// below.
								_fieldBarcodeFiducial = SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>( _fieldBarcodeFiducialId.OID, false );
							}
							//If Empty, then should be null. Call Server for confirmation
							if ( _fieldBarcodeFiducialId.IsEmpty || _fieldBarcodeFiducial == null )
							{
								// Reached when no id is stored or the cache missed; the server's
								// answer decides whether a barcode fiducial exists.
								Contracts.Data.Business.Objects.FiducialPlacement result = GetChannel().get_BarcodeFiducialNi_Long( OID_Long );
								SessionInstance.IsServiceAlive = true;
								// A null result leaves field and id as they were, so the getter
								// returns null; because nothing is stored, the next read asks the
								// server again.
								if ( result != null )
								{
									// The id is stored before the proxy is resolved, so later
									// reads can take the cache path; this board and
									// ServerParentNamed are passed along when the proxy is fetched
									// or created.
									_fieldBarcodeFiducialId.SetOID( result.OID_Long, SessionInstance );
									_fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, result, this, this.ServerParentNamed);
								}
							}
							// The loop ends here whether or not an object was found; only caught
							// communication or socket errors lead to another pass.
							break; 
						}
						catch ( System.ServiceModel.CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException exs )
						{
							ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
            }
            catch (Exception ex)
            {
              Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!",
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					} 
				}
				#endregion
				
				// Null is returned when the server reports no barcode, or when the attempt limit
				// ran out before any result was stored.
				return _fieldBarcodeFiducial;
			}
			// By precedence the early exit is (same object held) or (no id loaded and null
			// requested). With field null and no id, assigning null returns at once; with an id
			// loaded but the object not yet fetched, null goes on to clear the reference on the
			// server.
			set
			{
				//Check is setter is trivial
				if (_fieldBarcodeFiducial != null && _fieldBarcodeFiducial.Equals(value) || !_fieldBarcodeFiducialId.IsLoaded && value == null ) return;
				
				//Validate object session instance(s)
				ValidateObjectSessionInstances(value);
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								// A non-null value points the board at that object by its OID;
								// null clears the reference on the server and detaches the old
								// object locally.
								if ( value != null )
								{
									// Both branches issue the same reference call, so a board with
									// a negative OID_Long and ServerObjectId 0 is handled here
									// like a stored one.
									if ( OID_Long < 0 && ServerObjectId == 0 ) //It's new
									{
										GetChannel().set_BarcodeFiducialRef_Long( OID_Long, value.OID_Long );
									}
									else
									{
										GetChannel().set_BarcodeFiducialRef_Long( OID_Long, value.OID_Long );
									}
									// The id is updated first; the undo entry then captures the
									// previous object before the field is replaced.
									_fieldBarcodeFiducialId.SetOID( value.OID_Long, SessionInstance );
									RollbackManager.Set( _fieldBarcodeFiducial, ProxyBizTypes.PropertyId.GridBoard_BarcodeFiducial, this );
									_fieldBarcodeFiducial = value;
								}
								else
								{
									// Clearing goes through set_BarcodeFiducial_Long with null
									// rather than the Ref call, and the stored id is reset to 0.
									GetChannel().set_BarcodeFiducial_Long( OID_Long, null );
									_fieldBarcodeFiducialId.SetOID( 0, SessionInstance );
									// The old object is handed to RollbackManager before it is
									// removed from ServerParentNamed, so the undo entry still
									// refers to it.
									RollbackManager.Set( _fieldBarcodeFiducial, ProxyBizTypes.PropertyId.GridBoard_BarcodeFiducial, this );
									// Removal is skipped when there is no named server parent; the
									// field is cleared in either case.
									if ( this.ServerParentNamed != null )
									{
										this.ServerParentNamed.RemoveSubObject ( _fieldBarcodeFiducial );
									}
									_fieldBarcodeFiducial = null;
								}
								// Reached only after one of the two server calls above returned
								// without throwing.
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							// Rethrowing leaves the scope uncommitted, and neither the id nor the
							// field has been changed, because the server call comes first in both
							// branches.
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>True in the special case when placements should be used as fiducials. Default is false.</summary>
		*/
		[Documentation("True in the special case when placements should be used as fiducials. Default is false.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public Boolean UsePlacementsAsFiducials
		{
			// Returns the cached flag; it only changes after a successful remote write.
			get
			{
				return _fieldUsePlacementsAsFiducials;
			}
			// Plain bool setter on the common path: unchanged input returns, otherwise one remote
			// call, then the undo entry, then the field.
			set
			{
				//Check is setter is trivial
				if (_fieldUsePlacementsAsFiducials.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								// The flag is sent keyed by OID_Long; a communication or socket
								// failure here keeps the loop going until a try succeeds or the
								// limit is hit.
								GetChannel().set_UsePlacementsAsFiducials_Long( OID_Long, value );
							
								RollbackManager.Set( _fieldUsePlacementsAsFiducials, ProxyBizTypes.PropertyId.GridBoard_UsePlacementsAsFiducials, this );
								_fieldUsePlacementsAsFiducials = value;
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:bool UsePlacementsAsFiducials: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..</summary>
		*/
		[Documentation("When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public Boolean UseCustomWarpage
		{
			get
			{
				return _fieldUseCustomWarpage;
			}
			// Assigning true sends set_UseCustomWarpage_Long once the service counts as alive;
			// readers see the new flag only after that call returns.
			set
			{
				//Check is setter is trivial
				if (_fieldUseCustomWarpage.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								GetChannel().set_UseCustomWarpage_Long( OID_Long, value );
							
								// Recording the old flag before the field is overwritten keeps
								// undo able to restore it.
								RollbackManager.Set( _fieldUseCustomWarpage, ProxyBizTypes.PropertyId.GridBoard_UseCustomWarpage, this );
								_fieldUseCustomWarpage = value;
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:bool UseCustomWarpage: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		
		/*
		///<summary>Defines a maximum value of the board warpage.</summary>
		*/
		[Documentation("Defines a maximum value of the board warpage.")]
		[RangeValue(0, 100)]
		[DefaultValue(2)]
		[Model(true)]
		[PropertyStereoType(ProxyInfraTypes.PropertyType.Primitive)]public Double WarpageMaximum
		{
			get
			{
				// Returns the local double; no range check and no server read are made.
				return _fieldWarpageMaximum;
			}
			// Double.Equals treats two NaN values as equal, so NaN over NaN returns early too; 2
			// over 2.0 also returns, while 2 to 2.5 goes on to the server. The 0 to 100 RangeValue
			// is not checked by this setter.
			set
			{
				//Check is setter is trivial
				if (_fieldWarpageMaximum.Equals(value)) return;
				
				//Create a transaction scope
				using ( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					#region Setter Implementation
					//Entering lock
					lock ( LockObject )
					{
						int attempts = 0;
						while ( attempts < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								//Check if the Service is alive
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref attempts );
									continue;
								}
								
								// The cast leaves the double unchanged; the value is sent as
								// given, keyed by OID_Long.
								GetChannel().set_WarpageMaximum_Long( OID_Long, (Double) value );
							
								RollbackManager.Set( _fieldWarpageMaximum, ProxyBizTypes.PropertyId.GridBoard_WarpageMaximum, this );
								// The field is assigned only after the channel call and the undo
								// entry, so a throw above leaves the old maximum readable.
								_fieldWarpageMaximum = value;
								SessionInstance.IsServiceAlive = true;
								break; 
							}
							catch ( System.ServiceModel.CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, ex, SessionInstance );
							}
							catch ( System.Net.Sockets.SocketException exs )
							{
								ReliableChannelHelper.HandleCommunicationError( ref attempts, exs, SessionInstance );
              }
              catch (Exception ex)
              {
                // The message names the property; the exception is then rethrown and the scope is
                // left without Commit.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GridBoard:double WarpageMaximum: Got exception!",
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
							}
						} 
					}
					#endregion
					
					//Commit transactions
					transactionScope.Commit(); 
				}
			} 
		}
		#endregion
	}
}
