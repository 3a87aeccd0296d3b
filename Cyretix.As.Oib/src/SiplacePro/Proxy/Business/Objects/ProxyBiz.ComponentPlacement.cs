/*
 * Reads and writes the ComponentPlacement properties on a remote service through the channel from
 * GetChannel, naming the object on each call by OID_Long, ParentId_Long and ServerObjectId. Each
 * accessor that talks to the server holds LockObject and runs a retry loop. It calls the channel
 * only while the session reports the service alive or initializing, and otherwise asks
 * ReliableChannelHelper to check liveness; communication and socket errors go to the same helper,
 * and any other exception is logged and rethrown. Every setter opens a TransactionScope on the
 * session and commits it after the loop, and most record the old field value with RollbackManager
 * before replacing it. Boolean and aggregate values are cached in backing fields and read locally,
 * while LocalFiducial and ComponentShape are fetched from the server on each read.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Messages;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

#region Using Directives
using System;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

#endregion



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ComponentPlacement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region OverWritings for: LocalFiducial - set BackingField Type to: string

		/// <summary>
		/// LocalFiducial has no backing field, so both accessors go straight to the server. Every
		/// read costs a round trip, and the value is never cached on the proxy.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("LocalFiducialList")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public string LocalFiducial
		{
			get
			{
				// Stays null if SessionInstance is null or if the retry loop ends without a
				// successful call, so the caller gets null rather than an exception in those
				// cases.
				string result = null;
				int retryCounter = 0;
				// Without a session there is nothing to call, so the getter skips the lock and the
				// loop and returns null.
				if (SessionInstance != null)
				{
					// LockObject serializes this proxy's channel calls and its updates of the
					// session's IsServiceAlive flag across threads.
					lock (LockObject)
					{
						// Nothing in this method increments retryCounter. The loop ends by break,
						// by rethrow, or once the ReliableChannelHelper calls, which take the
						// counter by ref, have raised it to MaxNumberOfRetryAttempts.
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// IsInitializing lets calls through while the session is still
								// starting up, before liveness has been confirmed.
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									result = GetChannel().get_LocalFiducial_Long(OID_Long, ParentId_Long, ServerObjectId); ;
									// A successful round trip counts as proof that the service is
									// reachable, so the flag is set again for later calls.
									SessionInstance.IsServiceAlive = true;
									break;
								}
		
								// Reached only when the session does not consider the service
								// alive. The counter is passed by ref so the helper can account
								// for this attempt before the loop tests its condition again.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								// Transport failures go to the helper, and the call is retried
								// instead of the error reaching the caller.
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    // Any other exception is not retried: it is logged with the
							    // property name and rethrown unchanged, and the lock statement
							    // releases LockObject on the way out.
							    Logger.DoLog("ComponentPlacement:string LocalFiducial: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
				}
				return result;
			}

			// The value is only sent to the server. No field is updated and RollbackManager is not
			// told, so the next read fetches the value back from the server.
			set
			{
		
				// The using block disposes the scope even when the loop rethrows. Commit runs
				// whenever the loop exits without an exception, including when retries run out
				// without a successful write.
				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									GetChannel().set_LocalFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:string LocalFiducial: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					// Commit runs after the lock block has ended, so completing the transaction
					// does not happen while LockObject is held.
					transaction.Commit();
				}
			}
		}
		#endregion

		#region OverWritings for: PlacementOffset - properties of type Primitive use the Shadow Property

		#region OverWritings for: PlacementOffset - set BackingField Type to: PlacementOffset
		/// <summary>
		/// PlacementOffset is an aggregate owned by this placement. Setting it detaches the old
		/// object from this parent and attaches the new one, and reads are served from the cached
		/// field.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.")] 
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public PlacementOffset  PlacementOffset
		{
			get
			{
				// Returns the cached field without a lock or a server call.
				return _fieldPlacementOffset;
			}

			set
			{
				// Equal values return here with no transaction or server call. When the current
				// field is null the check is skipped, so assigning null over null still opens a
				// transaction and sends null to the server.
				if (_fieldPlacementOffset != null &&
					_fieldPlacementOffset.Equals(value))
				{
					return;
				}

				// Called before the transaction opens, so it runs before anything is sent to the
				// server.
				ValidateObjectSessionInstances(value);


				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{

                                    // The old offset loses its parent and its cache entry only
                                    // when a different instance replaces it. This uses reference
                                    // inequality, not the Equals used in the early exit.
                                    if (this._fieldPlacementOffset != null && this._fieldPlacementOffset != value)
                                    {
                                        _fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
                                    }


                                    if (value != null)
                                    {
                                        // Only the new object's OID_Long goes to the channel, not
                                        // the object itself.
                                        GetChannel().set_PlacementOffset_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

                                        // Recorded before the field is overwritten, so
                                        // RollbackManager holds the previous offset, or null,
                                        // under this property id.
                                        RollbackManager.Set(this._fieldPlacementOffset, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_PlacementOffset, this);

                                        this._fieldPlacementOffset = value;

                                        // Once the field points at the new offset, that offset is
                                        // parented to this placement and added to the sub-object
                                        // cache, mirroring the detach of the old one above.
                                        _fieldPlacementOffset.SetParent(this, false, true);
                                        _fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends null to the server. No new object is
                                        // attached, and the old one was already detached by the
                                        // check above.
                                        GetChannel().set_PlacementOffset_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                        RollbackManager.Set(this._fieldPlacementOffset, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_PlacementOffset, this);

                                        _fieldPlacementOffset = null;
                                    }
                                    
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:ProxyBiz.PlacementOffset PlacementOffset: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: Glue - properties of type Primitive use the Shadow Property

		#region OverWritings for: Glue - set BackingField Type to: bool
		/// <summary>
		/// Glue, OpticalCenteringOfTopSide, Omit and Exclusive share one setter shape: return early
		/// if the value is unchanged, write it to the server, record the old value with
		/// RollbackManager, then update the cached field.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Selects a  placement position to be glued.")] 
		[System.ComponentModel.DefaultValue(false)]
		public bool  Glue
		{
			get
			{
				// Served from the cached field without a lock or a server call.
				return _fieldGlue;
			}

			set
			{
				// Example: with _fieldGlue false, assigning false returns here without a
				// transaction. Assigning true opens one, calls set_Glue_Long with true, records
				// false with RollbackManager, stores true and commits.
				if (_fieldGlue.Equals(value))
				{
					return;
				}

				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									{
										// The server write comes first, so if it throws, neither
										// the rollback record nor the cached field has been
										// touched.
										GetChannel().set_Glue_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(this._fieldGlue, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_Glue, this);

										// The cached field changes only after the channel call has
										// returned, so local reads follow what was written to the
										// server.
										this._fieldGlue = value;
									}
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:bool Glue: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: OpticalCenteringOfTopSide - properties of type Primitive use the Shadow Property

		#region OverWritings for: OpticalCenteringOfTopSide - set BackingField Type to: bool
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines of the component top side needs to be optically centered. For this a special processes and a LED Offset Sensor have to be used. Supported by station software version 707 ff.")] 
		[System.ComponentModel.DefaultValue(false)]
		public bool  OpticalCenteringOfTopSide
		{
			get
			{
				return _fieldOpticalCenteringOfTopSide;
			}

			set
			{
				// Same early exit as Glue: an unchanged value skips the transaction and the server
				// call.
				if (_fieldOpticalCenteringOfTopSide.Equals(value))
				{
					return;
				}

				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									{
										// The flag goes to the server before the rollback record
										// and the cached update, in the same order as the other
										// boolean setters.
										GetChannel().set_OpticalCenteringOfTopSide_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(this._fieldOpticalCenteringOfTopSide, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_OpticalCenteringOfTopSide, this);

										this._fieldOpticalCenteringOfTopSide = value;
									}
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:bool OpticalCenteringOfTopSide: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: InspectionTypes - properties of type Primitive use the Shadow Property

		#region OverWritings for: InspectionTypes - set BackingField Type to: DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>
		/// <summary>
		/// A collection property with no setter, so the dictionary instance cannot be replaced
		/// through this property; only its contents can be changed.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Map which contains the relevant data for optical inspection by the vision system.")] 
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacementPositionInspectionType", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspectionCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PlacementPositionInspection", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PlacementPositionInspectionCollection_Token2)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementPositionInspectionType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementPositionInspection>  InspectionTypes
		{
			get
			{
				
				// Returns whatever _fieldInspectionTypes holds, directly, with no lock and no
				// server call.
				return _fieldInspectionTypes;
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: Accuracy - properties of type Primitive use the Shadow Property

		#region OverWritings for: Accuracy - set BackingField Type to: PlacementAccuracySpecification
		/// <summary>
		/// Accuracy follows the PlacementOffset pattern: detach the old object, send the new
		/// OID_Long or null, record the old value, then attach the new object as a child.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the required position accuracy of the component, when it is placed. If null no special accuracy is required.")] 
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public PlacementAccuracySpecification  Accuracy
		{
			get
			{
				return _fieldAccuracy;
			}

			set
			{
				// Like PlacementOffset, this check is skipped when the current field is null, so
				// assigning null over null still reaches the server.
				if (_fieldAccuracy != null &&
					_fieldAccuracy.Equals(value))
				{
					return;
				}

				// Runs before the transaction and the lock are taken, so it comes before any
				// server call.
				ValidateObjectSessionInstances(value);


				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{

                                    // The old specification is detached only when a different
                                    // instance is being assigned, which reference inequality
                                    // decides here.
                                    if (this._fieldAccuracy != null && this._fieldAccuracy != value)
                                    {
                                        _fieldAccuracy.RemoveFromSubObjectCacheAndSetParentNull();
                                    }


                                    if (value != null)
                                    {
                                        // The channel receives only the OID_Long of the new
                                        // specification.
                                        GetChannel().set_Accuracy_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

                                        // Captures the old reference before the field is
                                        // overwritten on the next line.
                                        RollbackManager.Set(this._fieldAccuracy, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_Accuracy, this);

                                        this._fieldAccuracy = value;

                                        // The new specification gets this placement as its parent
                                        // and joins the sub-object cache after the field update.
                                        _fieldAccuracy.SetParent(this, false, true);
                                        _fieldAccuracy.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends null, and the field is nulled only after
                                        // the server call returns.
                                        GetChannel().set_Accuracy_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                                        RollbackManager.Set(this._fieldAccuracy, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_Accuracy, this);

                                        _fieldAccuracy = null;
                                    }
                                    
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:ProxyBiz.PlacementAccuracySpecification Accuracy: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: ComponentShape - properties of type Primitive use the Shadow Property

		#region OverWritings for: ComponentShape - set BackingField Type to: ComponentShape
		/// <summary>
		/// ComponentShape is a reference, not an aggregate. It has no cached field, and the setter
		/// neither parents the shape nor records it with RollbackManager.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the associated component shape object")] 
		[System.ComponentModel.DefaultValue((string)null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public ComponentShape  ComponentShape
		{
			get
			{
				// Stays null when the server returns no shape or when the retries run out.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape result = null;
				
				int retryCounter = 0;

				lock (LockObject)
				{
					while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
							{
								// The channel returns a contract data object, which is turned into
								// a proxy below only when it is not null.
								Contracts.Data.Business.Objects.ComponentShape tmp = GetChannel().get_ComponentShapeNi_Long(OID_Long, ParentId_Long, ServerObjectId);

								if (tmp != null)
								{
									// Converts the contract object into a proxy ComponentShape
									// within SessionInstance.
									result = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, tmp);
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
	
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
							continue;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
							continue;
						}
						catch (Exception exc)
						{
						    Logger.DoLog("ComponentPlacement:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				return result;
			}

			set
			{
				// The current value is read through the getter. That costs a server round trip
				// under its own lock before the setter takes the lock again.
				ComponentShape currentValue = this.ComponentShape;

				// && binds tighter than ||, so this returns early in two cases: the current shape
				// equals the new one, or both are null.
				if (currentValue != null && currentValue.Equals(value) ||
					currentValue == null && value == null)
				{
					return;
				}

				// Called only after the early exit, so unchanged assignments skip it.
				ValidateObjectSessionInstances(value);
				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;

					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
		
									// A non-null shape is linked by id through
									// set_ComponentShapeRef_Long, while clearing uses the other
									// operation, set_ComponentShape_Long, with null.
									if (value != null)
									{
										GetChannel().set_ComponentShapeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_ComponentShape_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									}
									// No local state changes here, because the next read fetches
									// the shape from the server.
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: Omit - properties of type Primitive use the Shadow Property

		#region OverWritings for: Omit - set BackingField Type to: bool
        /// <summary>
        /// This setter writes only the Omit flag and updates only _fieldOmit. The cached
        /// _fieldExclusive is not changed here, whatever the server does with the pair.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify if the component should be skipped during the placement process. Also handles the Exclusive flag as well.")] 
		[System.ComponentModel.DefaultValue(false)]
		public bool  Omit
		{
			get
			{
				return _fieldOmit;
			}

			set
			{
				// An unchanged value returns without opening a transaction.
				if (_fieldOmit.Equals(value))
				{
					return;
				}

				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									{
										// The server write comes before the rollback record and
										// the field update, so a rethrown failure leaves the
										// cached flag as it was.
										GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										RollbackManager.Set(this._fieldOmit, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_Omit, this);

										this._fieldOmit = value;
									}
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:bool Omit: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
		
		#region OverWritings for: Exclusive - properties of type Primitive use the Shadow Property

		#region OverWritings for: Exclusive - set BackingField Type to: bool
        /// <summary>
        /// Writes only the Exclusive flag and caches only _fieldExclusive. The cached Omit value is
        /// not refreshed by this setter.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Exclusive. Also handles the Omit flag as well.")] 
		[System.ComponentModel.DefaultValue(false)]
		public bool  Exclusive
		{
			get
			{
				return _fieldExclusive;
			}

			set
			{
				// Same early exit as the other boolean setters: equal values skip the transaction
				// and the channel call.
				if (_fieldExclusive.Equals(value))
				{
					return;
				}

				using (var transaction = new Architecture.Objects.TransactionScope(this.SessionInstance))
				{
                    int retryCounter = 0;
					lock (LockObject)
					{
						while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
								{
									{
										GetChannel().set_Exclusive_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// Stores the old flag under the Exclusive property id
										// before the field is replaced on the next line.
										RollbackManager.Set(this._fieldExclusive, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentPlacement_Exclusive, this);

										this._fieldExclusive = value;
									}
									SessionInstance.IsServiceAlive = true;

									break;
								}
		
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
								continue;
							}
							catch (Exception exc)
							{
							    Logger.DoLog("ComponentPlacement:bool Exclusive: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion
		#endregion
	}
}
