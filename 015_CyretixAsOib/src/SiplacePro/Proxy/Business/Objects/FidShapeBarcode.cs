/*
 * Client-side proxy for one barcode description held by a remote service. Constructors and
 * property setters send each change over a channel fetched from the session manager, then copy it
 * into private fields. LoadData is the one path by which server data enters the object: it fills
 * the scalars and rebuilds or reuses the two owned child objects and the filter list.
 * Notifications and IUndo change fields directly without a server call, and the Find and GetChild
 * methods visit this object, VisionSystemBarcode, the filter list and Conditions in that order.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business; 

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyServ = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.Common.Proxy.Logging;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{	
	/// <summary>
	/// <para> Description of a barcodeobject in SIPLACE Vision </para>
        /// </summary>
	[Serializable]
	public sealed class FidShapeBarcode: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, System.Runtime.Serialization.IDeserializationCallback 
	{
		#region Fields

		/// <summary>
		/// Composite child with no public setter; only LoadData and the create, update and delete
		/// notification paths replace it, and LoadData reloads the existing instance in place when
		/// the incoming OID and object type both match.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode _fieldVisionSystemBarcode = null;
		/// <summary>
		/// The five doubles from here down hold the last value accepted by the server or received
		/// from it; setters only overwrite them after the channel call has returned without an
		/// exception.
		/// </summary>
		private double _fieldWidth = 0;
		private double _fieldLength = 0;
		private double _fieldSizeTolX = 0;
		private double _fieldSizeTolY = 0;
		private double _fieldModuleSize = 0;
		/// <summary>
		/// The three string fields start as null, so a newly built object with no loaded data
		/// reports null for Type, OutputFormat and Reserved rather than an empty string.
		/// </summary>
		private string _fieldType = default(string);
		/// <summary>
		/// Stays null until LoadData or one of the internal constructors builds it; afterwards
		/// LoadData keeps the same ListProxy instance and syncs or clears its contents, so callers
		/// holding BarcodeFilters keep a live reference.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter> _fieldBarcodeFilters = null;
		private string _fieldOutputFormat = default(string);
		private string _fieldReserved = default(string);
		/// <summary>
		/// Owned condition object; the Conditions setter, Undo and LoadData keep its parent link
		/// and sub-object cache entry in step with this field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition _fieldConditions = null;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Builds the object on the server from whichever values are supplied, using the session
		/// picked by the base class default constructor; the session overload below does the same
		/// work with an explicit session.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	 	/// <summary>
		/// <para>Creates a new Business.FidShapeBarcode object with reasonable default values</para>
		/// <para>See remarks on the WCF proxy object Business.FidShapeBarcode for more information</para>
	 	/// </summary>
		 public FidShapeBarcode(double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, double? dModuleSize, string strType, string strOutputFormat, string strReserved) 
		{
			using (new Log4NetRuntimeContextScope("FidShapeBarcode"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)");
				}

                // Every server call below belongs to this scope; Commit runs only after the retry
                // loop, so an exception thrown out of the loop leaves the scope without
                // committing.
                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
				    // Counts attempts for the retry loop; it is passed by reference to the error
				    // and alive-check helpers so they can advance it.
				    int iterator1 = 0;
				
				    // LockObject serialises this object's channel calls and field updates; the
				    // same lock is taken by LoadData, which runs inside it here and simply
				    // re-enters.
				    lock (LockObject)
				    {
					    // The loop leaves through break after a successful call, through a
					    // rethrown exception, or once the counter reaches the session's
					    // MaxNumberOfRetryAttempts.
					    while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)
					    {
						    try
						    {
							    // When the service is marked dead and the session is not
							    // initializing, no create call is made; the helper checks the
							    // connection and the loop starts over with the updated counter.
							    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							    {
								    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
								    continue;
							    }
							
							    // Not a server object or a server object that is not referenced by an association.
							    ProxyData.Business.Objects.FidShapeBarcode data1 = new ProxyData.Business.Objects.FidShapeBarcode();

							    // Only arguments that were supplied are copied; a null double or
							    // null string leaves that member at whatever the new data object
							    // starts with, so passing 1.5 for width and null elsewhere sends
							    // just the width.
							    if (dWidth.HasValue)
							    {
								    data1.Width = dWidth.Value;
							    }
							    if (dLength.HasValue)
							    {
								    data1.Length = dLength.Value;
							    }
							    if (dSizeTolX.HasValue)
							    {
								    data1.SizeTolX = dSizeTolX.Value;
							    }
							    if (dSizeTolY.HasValue)
							    {
								    data1.SizeTolY = dSizeTolY.Value;
							    }
							    if (dModuleSize.HasValue)
							    {
								    data1.ModuleSize = dModuleSize.Value;
							    }
							    if (strType != null)
							    {
								    data1.Type = strType;
							    }
							    if (strOutputFormat != null)
							    {
								    data1.OutputFormat = strOutputFormat;
							    }
							    if (strReserved != null)
							    {
								    data1.Reserved = strReserved;
							    }

							    // The server returns the created data with its OID; LoadData then
							    // sets the OID, the scalar fields, the child objects and the
							    // filter list from that reply.
							    LoadData(GetChannel().CreateWithInitialData(data1));

							    // Marks the session alive again, since a call has just succeeded.
							    SessionInstance.IsServiceAlive = true;
							    break;
						    }
						    catch (System.ServiceModel.CommunicationException excpt2)
						    {
							    // Communication and socket failures are handed to the helper with
							    // the counter instead of ending the constructor, which lets the
							    // loop try again.
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException excpt3)
						    {
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt3, SessionInstance);
						    }
						    catch (Exception excpt)
						    {
						        // Any other exception is logged and rethrown unchanged, leaving
						        // the lock and the transaction scope before Commit is reached.
						        Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved): Got exception!", Logger.LogLevel.Error, excpt);
						        throw;
						    }
					    } // while loop
				    } // lock
                    ts.Commit();
                }
			}
		}
		/// <summary>
		/// Same steps as the constructor above, but the given session is handed to the base class
		/// first, so SessionInstance, the channel and the caches all refer to that session.
		/// </summary>
		public FidShapeBarcode(double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, double? dModuleSize, string strType, string strOutputFormat, string strReserved, ProxyArch.Objects.Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("FidShapeBarcode"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode(dWidth,dLength,dSizeTolX,dSizeTolY,dModuleSize,strType,strOutputFormat,strReserved)");
				}

                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
				    int iterator1 = 0;
				
				    lock (LockObject)
				    {
					    while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)
					    {
						    try
						    {
							    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							    {
								    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
								    continue;
							    }
							
							    // Not a server object or a server object that is not referenced by an association.
							    ProxyData.Business.Objects.FidShapeBarcode data1 = new ProxyData.Business.Objects.FidShapeBarcode();

							    if (dWidth.HasValue)
							    {
								    data1.Width = dWidth.Value;
							    }
							    if (dLength.HasValue)
							    {
								    data1.Length = dLength.Value;
							    }
							    if (dSizeTolX.HasValue)
							    {
								    data1.SizeTolX = dSizeTolX.Value;
							    }
							    if (dSizeTolY.HasValue)
							    {
								    data1.SizeTolY = dSizeTolY.Value;
							    }
							    if (dModuleSize.HasValue)
							    {
								    data1.ModuleSize = dModuleSize.Value;
							    }
							    if (strType != null)
							    {
								    data1.Type = strType;
							    }
							    if (strOutputFormat != null)
							    {
								    data1.OutputFormat = strOutputFormat;
							    }
							    if (strReserved != null)
							    {
								    data1.Reserved = strReserved;
							    }

							    LoadData(GetChannel().CreateWithInitialData(data1));

							    SessionInstance.IsServiceAlive = true;
							    break;
						    }
						    catch (System.ServiceModel.CommunicationException excpt2)
						    {
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						    }
						    catch (System.Net.Sockets.SocketException excpt3)
						    {
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt3, SessionInstance);
						    }
						    catch (Exception excpt)
						    {
							    Logger.DoLog("FidShapeBarcode(double? dWidth,double? dLength,double? dSizeTolX,double? dSizeTolY,double? dModuleSize,string strType,string strOutputFormat,string strReserved, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, excpt);
						        throw;
						    }
					    } // while loop
				    } // lock
                    ts.Commit();
                }
			}
		}		
	    #endregion

		#region Business Rule Check Methods

        /// <summary>
        /// Each scalar or Conditions setter calls its hook here after committing, and each one asks
        /// the base class to reload business rules; the hooks are separate so one property can
        /// change its rule without touching the others.
        /// </summary>
        private void OnBusinessRuleCheckSetWidth()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetLength()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetSizeTolX()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetSizeTolY()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetModuleSize()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetType()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetOutputFormat()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetReserved()
        {
            BusinessRuleReload();
        }

        private void OnBusinessRuleCheckSetConditions()
        {
            BusinessRuleReload();
        }



        /// <summary>
        /// The list handlers call these after their own commit; instead of reloading immediately,
        /// the object is queued on the session to be reloaded when the session commits.
        /// </summary>
        private void OnBarcodeFiltersAddingBusinessRuleCheck(ProxyArch.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersRemovingBusinessRuleCheck(ProxyArch.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersClearingBusinessRuleCheck(ProxyArch.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersSwappingBusinessRuleCheck(ProxyArch.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }

        private void OnBarcodeFiltersMovingBusinessRuleCheck(ProxyArch.Collections.ListChangeArgs args)
        {
            SessionInstance.RequiresReloadOnCommit(this);
        }
		#endregion

		/// <summary>
		/// Method provides a callback that is called after object Deserialization is complete.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Deserialized objects have no live session, so the session used for deserialization
			// is attached before anything reads SessionInstance.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go back into the session's static non-server cache, keyed by
			// their long OID.
			if ((this._session != null) && (IsResourceObject))
			{
				this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Runs last so that parent links are restored once the session and cache entry are in
			// place.
			SetParentsAfterDeserialization();
		}

	    /// <summary>
	    /// Asks the server to create an object with server-side defaults and loads the reply;
	    /// unlike the value constructors there is no transaction scope around this call.
	    /// </summary>
	    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		/// <summary>
		/// Creates a new <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.FidShapeBarcode">Business.FidShapeBarcode</see> object 
        /// by calling the appropriate constructor on the server.
		/// </summary>
		public FidShapeBarcode() : base()
		{         
			using (new Log4NetRuntimeContextScope("FidShapeBarcode()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode()");
				}

				int iterator1 = 0;

				lock (LockObject)
				{
					while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)
					{			
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{                               
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
								continue;
							}
                            						
							// Create takes no initial data, so every field comes from the server's
							// reply through LoadData.
							LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;				
							
							break;										
						}
						catch (System.ServiceModel.CommunicationException excpt2)
						{				
						    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excpt2)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (Exception excpt)
						{
							Logger.DoLog("FidShapeBarcode(): Got exception!", Logger.LogLevel.Error, excpt);
							throw;
						}    			
					} // while loop
				} // lock
			}
		}
        
		/// <summary>
		/// Session-aware form of the parameterless constructor; the session is passed to the base
		/// class before the retry loop reads SessionInstance.
		/// </summary>
		public FidShapeBarcode(ProxyArch.Objects.Session session) : base(session)
		{         
			using (new Log4NetRuntimeContextScope("FidShapeBarcode(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode()");
				}

				int iterator1 = 0;
				
				lock (LockObject)
				{
					while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)
					{			
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{                               
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
								continue;
							}
                           						
							LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;				
							
							break;										
						}
						catch (System.ServiceModel.CommunicationException excpt2)
						{				
						    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excpt2)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (Exception excpt)
						{
							Logger.DoLog("FidShapeBarcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, excpt);
							throw;
						}    			
					} // while loop
				} // lock
			}
		}
        
		/// <summary>
		/// <para>Constructor will be used when an association is included with a "Create" using client side full code generated caching.</para>
		/// </summary>
		internal FidShapeBarcode(ProxyData.Business.Objects.FidShapeBarcode data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
            // The parent is set before LoadData so the load runs with the parent link already in
            // place, and the sub-object cache entry is added only after the OID is known.
            SetParent(parent, true, true);

			LoadData(data);
            // Registers this object under the parent after LoadData has assigned its OID.
            AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// <para>Constructor will be used when obtaining an object from a query, follow chain of related objects, etc.</para>
		/// </summary>
		internal FidShapeBarcode(ProxyData.Business.Objects.FidShapeBarcode data, ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
            // Same load as the constructor above, with different parent flags, and the association
            // id is kept for later OnUpdatedAssociation calls.
            SetParent(parent, false, true);

			LoadData(data);
			// Set after LoadData, so the load itself does not see the association id.
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// <para>Constructor will be used after a subscription notification of a create event.</para>
		/// </summary>
		internal FidShapeBarcode(ProxyArch.Interfaces.IObject parent, ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			// Built from a create notification, so no server call is made; the object type is set
			// by hand because LoadData is not run on this path.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.FidShapeBarcode);

            // A create notification can carry property updates; they are applied through the same
            // path as later update notifications.
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			                            				                   
			// Create any lists owned by current object, but are not server objects

			_fieldBarcodeFilters = new Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false); 
    		// The filter list gets the association id and all five change handlers, so later list
    		// edits are sent to the server.
    		_fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
    		_fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
    		_fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
    		_fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
    		_fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;

            // Marked loaded without LoadData having run; scalar values come only from the embedded
            // update, if there was one.
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);		                        
		}

		/// <summary>
		/// <para>Constructor will be used after obtaining a subobject from a Business.Foo query, i.e. Business.System.FindComponentTestResults(), etc...</para>
		/// </summary>
		internal FidShapeBarcode(ProxyArch.Interfaces.IObject parent, Types.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Empty shell for a sub-object returned by a query: no data is loaded, the list is
			// created with its handlers, and the object is marked loaded.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.FidShapeBarcode);

			// Create any lists owned by current object, but are not server objects
			_fieldBarcodeFilters = new Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false); 
    		_fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
    		_fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
    		_fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
    		_fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
    		_fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;

			_aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}
		#region Property Override
		/// <summary>
		/// Entry point for untyped base data; anything that is not this class's data type is
		/// ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
		{
            ProxyData.Business.Objects.FidShapeBarcode typedData = data as ProxyData.Business.Objects.FidShapeBarcode;
            if (typedData != null)
            {
                LoadData(typedData);
            }
		}
        /// <exclude />
		internal void LoadData(ProxyData.Business.Objects.FidShapeBarcode data)
		{
            // Holds LockObject for the whole load so setters and other loads cannot interleave
            // with a partial update.
            lock(LockObject)
            {
                // A resource object that is already loaded is never reloaded; this also makes
                // Reload a no-op for such objects after the server fetch.
                if (IsLoaded && IsResourceObject)
                {
                   return;
                }
                Logger.DoLog("Loading FidShapeBarcode with OID: {0}", data.OID_Long);
                // Cleared while fields are being replaced and set again at the end, so IsLoaded is
                // false throughout a load in progress.
                IsLoaded = false;
                // A negative OID is a client-side temporary; if the session has mapped it, the
                // mapped value is used, so data arriving with -5 where MapOids holds -5 to 1200
                // loads as OID 1200.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                                
                base.LoadData(data);
				// Added to the session cache for newly created non-server objects under the final
				// OID, after the base class has loaded its part.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
		
				// Scalars are copied without comparison or events, and no rollback record is made,
				// since this is server data, not a user change.
				_fieldWidth = data.Width;
				_fieldLength = data.Length;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldModuleSize = data.ModuleSize;
				_fieldType = data.Type;
				_fieldOutputFormat = data.OutputFormat;
				_fieldReserved = data.Reserved;

			    if (data.VisionSystemBarcode != null)
			    {
				    // The existing child is reused and reloaded only when both OID and object type
				    // match; otherwise the helper finds or creates the right instance for that
				    // data.
				    if ((_fieldVisionSystemBarcode != null) && (_fieldVisionSystemBarcode.OID_Long == data.VisionSystemBarcode.OID_Long) && ((int)_fieldVisionSystemBarcode.ObjectType == data.VisionSystemBarcode.ObjectType_Int))
						{
							 _fieldVisionSystemBarcode.LoadData(data.VisionSystemBarcode);
						}
					else
					{
						_fieldVisionSystemBarcode = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.VisionSystemBarcode, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode>(SessionInstance, data.VisionSystemBarcode, this, Types.AssociationId.FidShapeBarcode_m_spVisionSystemBarcode);
					}
				}					
			    else
				{
					// Missing composite data clears the field.
					_fieldVisionSystemBarcode = null;
				}

                // First load: the list is created once here and then filled; later loads take the
                // branches below.
                if (_fieldBarcodeFilters == null)
                {
				    // Create owned list to maintain subtype order
				    if (IsResourceObject)
				    {   
                        // Resource objects get a list without association id or change handlers,
                        // so edits to it do not go through the server calls in the event handlers.
                        _fieldBarcodeFilters = new ProxyArch.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, false, false);
				    }
				    else
				    {
				        _fieldBarcodeFilters = new ProxyArch.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters, false, false); 
    		            _fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
    		            _fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
    		            _fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
    		            _fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
    		            _fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
				    }

                    // A null filter list in the data leaves the new list empty.
                    if (data.BarcodeFilters != null)
                    {
				        foreach (ProxyData.Business.Objects.FiducialBarcodeFilter subData in data.BarcodeFilters)
				        {
					        FiducialBarcodeFilter obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.FiducialBarcodeFilter, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, subData, _fieldBarcodeFilters, Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters);
					        _fieldBarcodeFilters.AddInternal(obj);
				        }
                    }
                } 
                else if (data.BarcodeFilters != null)
                {
				    // "Resource" structures
				    Dictionary<long, FiducialBarcodeFilter> oidsAndIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<ProxyData.Business.Objects.FiducialBarcodeFilter, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(_fieldBarcodeFilters, data.BarcodeFilters);
				    // Later loads keep the same list: the helper matches incoming items to
				    // existing objects, and objs is built in the incoming order before the list is
				    // replaced in one step.
				    List<FiducialBarcodeFilter> objs = new List<FiducialBarcodeFilter>(data.BarcodeFilters.Count);
				    int index = 0;
				    foreach (ProxyData.Business.Objects.FiducialBarcodeFilter subData in data.BarcodeFilters)
				    {
					    FiducialBarcodeFilter obj = null;
					    // The dictionary is looked up by position in the incoming data; if it
					    // holds only key 0, the item at position 0 reuses and reloads that object,
					    // and position 1 gets a found or new one from the helper.
					    if (oidsAndIndexes.ContainsKey(index))
					    {
						    obj = oidsAndIndexes[index];
						    obj.LoadData(subData);
					    }
					    else
					    {
						    obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.FiducialBarcodeFilter, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter>(SessionInstance, subData, _fieldBarcodeFilters, Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters);
					    }
					    objs.Add(obj);
					    index++;
				    }
				    // Replaces the list contents with objs in the incoming order.
				    _fieldBarcodeFilters.SyncInternal(objs);
                }
                else
                {
                    // An existing list is emptied when the data carries no filter list at all.
                    _fieldBarcodeFilters.ClearInternal();
                }

                    // Same reuse rule as VisionSystemBarcode: reload in place on matching OID and
                    // object type, otherwise find or create, and null data clears the field.
                    if (data.Conditions != null)
			    {
				    if ((_fieldConditions != null) && (_fieldConditions.OID_Long == data.Conditions.OID_Long) && ((int)_fieldConditions.ObjectType == data.Conditions.ObjectType_Int))
						{
							 _fieldConditions.LoadData(data.Conditions);
						}
					else
					{
						_fieldConditions = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.FiducialBarcodeCondition, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition>(SessionInstance, data.Conditions, this, Types.AssociationId.FidShapeBarcode_m_spConditions);
					}
				}					
			    else
				{
					_fieldConditions = null;
				}
				
				// Resource objects are also kept in the static cache, which is where
				// OnDeserialization puts them back.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
                // Type update and the completion hook run before IsLoaded flips back to true, so
                // the hook still sees the object as loading.
                UpdateObjectType(Types.ObjectType.FidShapeBarcode);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
		}
		#endregion
		#region Methods
		/// <summary>
		/// <para>Updates this instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.FidShapeBarcode">Business.FidShapeBarcode</see> from the server,
        /// based on the given ID.</para>
		/// </summary>
		/// <exception cref="Architecture.Exceptions.OidsNotAssignedException">Thrown when the given OID is zero</exception>
		/// <exception cref="Architecture.Exceptions.NotAuthorizedException">Thrown when either the session header or session context has not been set</exception>
		public override void Reload() 
		{
			// Fetches fresh data with this object's OID, parent id and server object id, then
			// loads it, using the same retry loop as the constructors but no transaction scope.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode.Reload()");
				}

                int iterator1 = 0;
				
				lock (LockObject)
				{
					while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
								continue;
							}
							
							// The three ids together let the server find this sub-object under its
							// owning server object.
							ProxyData.Business.Objects.FidShapeBarcode data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

                            // Applies the reply through LoadData; for a resource object already
                            // loaded, LoadData returns early and the fetched data is not applied.
                            LoadData(data);
							SessionInstance.IsServiceAlive = true;
							
							break;
							
						}				
						catch (System.ServiceModel.CommunicationException excpt2)
						{				
						    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excpt2)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (Exception excpt)
						{
							Logger.DoLog("FidShapeBarcode.Reload(): Got exception!", Logger.LogLevel.Error, excpt);
							throw;
						}
					} // while loop
				} // lock
			}
		}
        #endregion
    
        #region Event Handlers
		/// <summary>
		/// Called by the list before an item is added; it sends the item's OID to the server and
		/// returns -1. Unlike setters there is no retry loop, so a communication error ends the
		/// operation.
		/// </summary>
		private long OnBarcodeFiltersAdding(Object sender, Architecture.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBarcodeFiltersAdding"))
			{
				long returnValue = -1;
				
                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {					
					// Checks that the item belongs to this object's session before anything is
					// sent.
					ValidateObjectSessionInstances(args.Item);
					lock(LockObject)
					{
						// The item must be a FiducialBarcodeFilter; any other type fails the cast
						// with InvalidCastException before the server call.
						GetChannel().BarcodeFiltersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((FiducialBarcodeFilter)args.Item).OID_Long);
					}
					ts.Commit();					
				}
                // Runs only after Commit, so a failed server call never queues the reload.
                OnBarcodeFiltersAddingBusinessRuleCheck(args);
				return returnValue;
			}
		}

		/// <summary>
		/// The server is told the item's position, not its OID; IndexOf is taken from the current
		/// BarcodeFilters contents when the event fires.
		/// </summary>
		private long OnBarcodeFiltersRemoving(Object sender, Architecture.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBarcodeFiltersRemoving"))
			{
				long returnValue = -1;
				
                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {					
					lock(LockObject)
					{
						GetChannel().BarcodeFiltersRemove_Long(OID_Long, ParentId_Long, ServerObjectId,BarcodeFilters.IndexOf((FiducialBarcodeFilter)args.Item));
					}
					ts.Commit();					
				}
                OnBarcodeFiltersRemovingBusinessRuleCheck(args);
				return returnValue;
			}
		}

		/// <summary>
		/// Tells the server to empty the list, then queues a reload on commit; returns -1 like the
		/// other handlers.
		/// </summary>
		private long OnBarcodeFiltersClearing(Object sender, Architecture.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBarcodeFiltersClearing"))
			{
				long returnValue = -1;
				
                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {					
					lock(LockObject)
					{					
	    				GetChannel().BarcodeFiltersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					ts.Commit();					
				}
                OnBarcodeFiltersClearingBusinessRuleCheck(args);
				return returnValue;
			}
		}

		/// <summary>
		/// args.Value1 and args.Value2 are passed as given for the swap; this code does no range
		/// check on them.
		/// </summary>
		private long OnBarcodeFiltersSwapping(Object sender, Architecture.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBarcodeFiltersSwapping"))
			{
				long returnValue = -1;
				
                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {		
					lock(LockObject)
					{
						GetChannel().BarcodeFiltersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					ts.Commit();					
				}
                OnBarcodeFiltersSwappingBusinessRuleCheck(args);
				return returnValue;
			}
		}

		/// <summary>
		/// Same shape as swapping, with the two values passed to the server's move call.
		/// </summary>
		private long OnBarcodeFiltersMoving(Object sender, Architecture.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnBarcodeFiltersMoving"))
			{
				long returnValue = -1;
				
                using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {		
					lock(LockObject)
					{					
						GetChannel().BarcodeFiltersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					ts.Commit();					
				}		
                OnBarcodeFiltersMovingBusinessRuleCheck(args);
				return returnValue;
			}
		}
		#endregion 

		#region Properties
		/// <summary>
		/// <para>This Composite Object property gets the component part of this instance of <see cref="Business.FidShapeBarcode" />.
		/// </para>
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Description of a barcode object in SIPLACE Vision")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode VisionSystemBarcode
		{
			// Read-only: replacing the composite child goes through LoadData or notifications,
			// never through this property.
			get 
			{
			    return _fieldVisionSystemBarcode;
			}							
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.Width.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double Width
		{
			get 
			{
				return _fieldWidth;
			}
			// Every scalar setter follows this order: skip if unchanged, open a transaction, lock,
			// retry the server call, record the old value for rollback, store the new one, commit,
			// then run the business-rule hook.
			set 
			{
				using (new Log4NetRuntimeContextScope("set_double Width"))
				{
					// Setting the current value does nothing, not even a server call;
					// double.Equals also treats NaN as equal to NaN.
					if (_fieldWidth.Equals(value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									// While the service is marked dead, the setter waits on the
									// alive check instead of calling; the counter still bounds the
									// loop.
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// The server is updated first; if it throws, neither the
									// rollback record nor the field has changed yet.
									GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									// The rollback manager receives the value being replaced, so
									// undoing this change restores the earlier width.
									RollbackManager.Set(_fieldWidth, Types.PropertyId.FidShapeBarcode_Width, this);
							        _fieldWidth = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:double Width: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    // Runs outside the transaction and only after a successful commit.
                    OnBusinessRuleCheckSetWidth();
				}
			}
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.Length.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double Length
		{
			get 
			{
				return _fieldLength;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_double Length"))
				{
					// Same protocol as Width, for the length value.
					if (_fieldLength.Equals(value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Server first, then rollback record, then field, as in Width.
									GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldLength, Types.PropertyId.FidShapeBarcode_Length, this);
							        _fieldLength = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:double Length: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetLength();
				}
			}
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.SizeTolX.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double SizeTolX
		{
			get 
			{
				return _fieldSizeTolX;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_double SizeTolX"))
				{
					// Same skip-on-equal check as Width.
					if (_fieldSizeTolX.Equals(value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Sends the X size tolerance; the local field changes only
									// after this returns.
									GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldSizeTolX, Types.PropertyId.FidShapeBarcode_SizeTolX, this);
							        _fieldSizeTolX = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:double SizeTolX: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetSizeTolX();
				}
			}
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.SizeTolY.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double SizeTolY
		{
			get 
			{
				return _fieldSizeTolY;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_double SizeTolY"))
				{
					// Same skip-on-equal check as Width.
					if (_fieldSizeTolY.Equals(value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Sends the Y size tolerance before the rollback record is
									// taken.
									GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldSizeTolY, Types.PropertyId.FidShapeBarcode_SizeTolY, this);
							        _fieldSizeTolY = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:double SizeTolY: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetSizeTolY();
				}
			}
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.ModuleSize.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double ModuleSize
		{
			get 
			{
				return _fieldModuleSize;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_double ModuleSize"))
				{
					// Same skip-on-equal check as Width.
					if (_fieldModuleSize.Equals(value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Sends the module size before the rollback record is taken.
									GetChannel().set_ModuleSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldModuleSize, Types.PropertyId.FidShapeBarcode_ModuleSize, this);
							        _fieldModuleSize = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:double ModuleSize: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetModuleSize();
				}
			}
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.Type.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public string Type
		{
			get 
			{
				return _fieldType;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_string Type"))
				{
					// string.Equals handles nulls, so assigning null when the field is already
					// null returns without a server call; comparison is ordinal and
					// case-sensitive.
					if (string.Equals(_fieldType, value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Null is sent to the server as is when the caller assigns
									// null to a non-null value.
									GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldType, Types.PropertyId.FidShapeBarcode_Type, this);
							        _fieldType = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:string Type: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetType();
				}
			}
		}

		/// <summary>
		/// <para>This List property gets/sets the associated list of object 
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.FiducialBarcodeFilter">Business.FiducialBarcodeFilter</see> for this instance 
        /// of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.FidShapeBarcode">Business.FidShapeBarcode</see>.
		/// Before any manipulation to this are performed the parent object should be loaded. 
		/// </para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FiducialBarcodeFilter", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Object, Types.PropertyId.FiducialBarcodeFilterCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeFilter> BarcodeFilters
		{
			get
			{
				// No setter: the list instance is owned by this object, and callers change it
				// through the list, whose events run the handlers above.
				return _fieldBarcodeFilters;
			}
		}
	
		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.OutputFormat.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public string OutputFormat
		{
			get 
			{
				return _fieldOutputFormat;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_string OutputFormat"))
				{
					// Same null-aware string check as Type.
					if (string.Equals(_fieldOutputFormat, value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Server first, then rollback record, then field, as in Type.
									GetChannel().set_OutputFormat_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldOutputFormat, Types.PropertyId.FidShapeBarcode_OutputFormat, this);
							        _fieldOutputFormat = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:string OutputFormat: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetOutputFormat();
				}
			}
		}

		/// <summary>
		/// <para>Gets/Sets the value for Business.FidShapeBarcode.Reserved.</para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public string Reserved
		{
			get 
			{
				return _fieldReserved;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_string Reserved"))
				{
					// Same null-aware string check as Type.
					if (string.Equals(_fieldReserved, value))
					{
						return;
					}

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// Server first, then rollback record, then field, as in Type.
									GetChannel().set_Reserved_Long(OID_Long, ParentId_Long, ServerObjectId, value);							
							        
									RollbackManager.Set(_fieldReserved, Types.PropertyId.FidShapeBarcode_Reserved, this);
							        _fieldReserved = value;
		
									SessionInstance.IsServiceAlive = true;
								
									break;								
								}				
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:string Reserved: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    OnBusinessRuleCheckSetReserved();
				}
			}
		}

		/// <summary>
		/// <para>This object property gets/sets the associated object 
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.FiducialBarcodeCondition">Business.FiducialBarcodeCondition</see>
        /// for this instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.FidShapeBarcode">Business.FidShapeBarcode</see>.
		/// Before any manipulation to this are performed the parent object should be loaded. 
		/// </para>
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition Conditions
		{
			get 
			{
				return _fieldConditions;
			}
			set 
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialBarcodeCondition Conditions"))
				{
					// The early return needs a current condition; with none held, every
					// assignment, null included, is sent to the server.
					if ((_fieldConditions != null) && (_fieldConditions.Equals(value)))
					{
						return;
					}
					// Checks that the new condition belongs to this object's session before the
					// transaction starts.
					ValidateObjectSessionInstances(value);

                    using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
						int iterator1 = 0;
						
						lock (LockObject)
						{					
							while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
							{				
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
										continue;
									}

									// The old condition is detached from the sub-object cache and
									// its parent cleared before the server call, so it no longer
									// hangs under this object.
									if ((_fieldConditions != null) && (_fieldConditions != value))
									{	
										((FiducialBarcodeCondition)_fieldConditions).RemoveFromSubObjectCacheAndSetParentNull();
									}

								    if (value != null)
								    { 														
									    // The association is sent by the new condition's OID; the
									    // rollback manager then records the previous condition
									    // object.
									    GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									    
										RollbackManager.Set(_fieldConditions, Types.PropertyId.FidShapeBarcode_Conditions, this);
									    _fieldConditions = value;
										// The new condition is linked back to this object and
										// registered in the sub-object cache so lookups and delete
										// notifications find it.
										_fieldConditions.SetParent(this, false, true);
										_fieldConditions.AddToServerObjectSubObjectCache(this);
								    }
								    else
								    {
									    // Clearing sends a null OID, which selects the long?
									    // overload, then records the old object and empties the
									    // field.
									    GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, (long?)null);

										RollbackManager.Set(_fieldConditions, Types.PropertyId.FidShapeBarcode_Conditions, this);
									    _fieldConditions = null;
								    }

									SessionInstance.IsServiceAlive = true;
								
									break;
								}									
								catch (System.ServiceModel.CommunicationException excpt2)
								{				
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException excpt2)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
								}
								catch (Exception excpt)
								{
									Logger.DoLog("FidShapeBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!", Logger.LogLevel.Error, excpt);
									throw;
								}
							} // while loop
						} // lock
						ts.Commit();
					}
                    // As for scalars, the business-rule hook runs only after the commit.
                    OnBusinessRuleCheckSetConditions();
				}
			}
		}
		#endregion
		#region Update Association and Notification Methods
		
		/// <summary>
		/// Reports a change of this object's association to the server, using the association id
		/// kept by the query constructor, under the usual retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode.OnUpdatedAssociation()");
				}

				int iterator1 = 0;
							
				lock (LockObject)
				{					
					while (iterator1 < SessionInstance.MaxNumberOfRetryAttempts)			
					{				
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iterator1);
								continue;
							}
							// The association id is sent as its int value; if no id was stored,
							// the enum's default value is sent.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						
							SessionInstance.IsServiceAlive = true;
							
							break;							
						}
						catch (System.ServiceModel.CommunicationException excpt2)
						{				
						    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException excpt2)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iterator1, excpt2, SessionInstance);
						}
						catch (Exception excpt)
						{
							Logger.DoLog("FidShapeBarcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, excpt);
							throw;
						}
					} // while loop
				} // lock
			}		
		}
		#endregion
		#region Proxy Methods
        /// <summary>
        /// The channel is fetched on every call by contract name and session, not cached in this
        /// object.
        /// </summary>
        private Contracts.Service.Business.Objects.IFidShapeBarcode GetChannel()
        {
		    return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IFidShapeBarcode>("IFidShapeBarcode", SessionInstance);
		}
		
		/// <summary>
		/// Exposes the same channel to code that works through IProxy.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		#region ProcessCreateNotification
		
		/// <exclude />
		internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Routes a create notification by association id; the filter list handles its own
			// creation.
			switch ((Types.AssociationId)notificationCreate.AID_Int)
			{
                    case Types.AssociationId.FidShapeBarcode_m_spBarcodeFilters:
                        _fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
                        break;

				case Types.AssociationId.FidShapeBarcode_m_spConditions:	
						// A create notification only fills an empty or zero-OID slot; an existing
						// loaded condition is kept.
						if ((_fieldConditions == null) || (_fieldConditions.OID_Long == default(long)))
							_fieldConditions = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition>(SessionInstance, notificationCreate, this);
						break;
					
				case Types.AssociationId.FidShapeBarcode_m_spVisionSystemBarcode:	
						// Same rule for the composite child: only a missing or zero-OID instance
						// is replaced.
						if ((_fieldVisionSystemBarcode == null) || (_fieldVisionSystemBarcode.OID_Long == default(long)))
							_fieldVisionSystemBarcode = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionSystemBarcode>(SessionInstance, notificationCreate, this);
						break;
					
				default:
				
					// Association ids not handled here go to the custom hook.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <exclude />
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Checks the children in fixed order and stops at the first match, returning true; the
			// deleted child is also removed from the named server parent when there is one.
			if ((_fieldVisionSystemBarcode != null) && (_fieldVisionSystemBarcode.OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldVisionSystemBarcode);
				}
				_fieldVisionSystemBarcode = null;
				return true;
			}

            // The list is asked before Conditions; it returns true if it held the deleted object.
            if (_fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

			if ((_fieldConditions != null) && (_fieldConditions.OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldConditions);
				}
				_fieldConditions = null;
				return true;
			}
			// Nothing here matched, so the custom hook decides the result.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
		#region ProcessUpdateNotification
		
		/// <exclude />
		internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
            // Each packet carries one property id, a version and a new value; SetVersionAndUpdate
            // receives the field by reference along with the version.
            foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch ((Types.PropertyId)packet.PropertyId_Int)
				{
                    
					case Types.PropertyId.FidShapeBarcode_Width:
						// The cast unboxes, so the packet must carry a boxed double; a boxed int,
						// for example, would throw InvalidCastException.
						SetVersionAndUpdate<double>(Types.PropertyId.FidShapeBarcode_Width, version, ref _fieldWidth, (double)packet.NewValue);
						break;
                    
					case Types.PropertyId.FidShapeBarcode_Length:
						SetVersionAndUpdate<double>(Types.PropertyId.FidShapeBarcode_Length, version, ref _fieldLength, (double)packet.NewValue);
						break;
                    
					case Types.PropertyId.FidShapeBarcode_SizeTolX:
						SetVersionAndUpdate<double>(Types.PropertyId.FidShapeBarcode_SizeTolX, version, ref _fieldSizeTolX, (double)packet.NewValue);
						break;
                    
					case Types.PropertyId.FidShapeBarcode_SizeTolY:
						SetVersionAndUpdate<double>(Types.PropertyId.FidShapeBarcode_SizeTolY, version, ref _fieldSizeTolY, (double)packet.NewValue);
						break;
                    
					case Types.PropertyId.FidShapeBarcode_ModuleSize:
						SetVersionAndUpdate<double>(Types.PropertyId.FidShapeBarcode_ModuleSize, version, ref _fieldModuleSize, (double)packet.NewValue);
						break;
                    
					case Types.PropertyId.FidShapeBarcode_Type:
						SetVersionAndUpdate<string>(Types.PropertyId.FidShapeBarcode_Type, version, ref _fieldType, (string)packet.NewValue);
						break;
                    
				    case Types.PropertyId.FidShapeBarcode_OutputFormat:
					    SetVersionAndUpdate<string>(Types.PropertyId.FidShapeBarcode_OutputFormat, version, ref _fieldOutputFormat, (string)packet.NewValue);
					    break;
                    
				    case Types.PropertyId.FidShapeBarcode_Reserved:
					    SetVersionAndUpdate<string>(Types.PropertyId.FidShapeBarcode_Reserved, version, ref _fieldReserved, (string)packet.NewValue);
					    break;
                    
				    case Types.PropertyId.FidShapeBarcode_Conditions:
					    // Object-valued updates replace the field reference directly; unlike the
					    // setter, no parent link or sub-object cache entry is adjusted here.
					    SetVersionAndUpdate<FiducialBarcodeCondition>(Types.PropertyId.FidShapeBarcode_Conditions, version, ref _fieldConditions, (FiducialBarcodeCondition)packet.NewValue);
					    break;
                    

				    case Types.PropertyId.FidShapeBarcode_VisionSystemBarcode:
					    SetVersionAndUpdate<VisionSystemBarcode>(Types.PropertyId.FidShapeBarcode_VisionSystemBarcode, version, ref _fieldVisionSystemBarcode, (VisionSystemBarcode)packet.NewValue);
					    break;
					
					default:
						// Unknown property ids go to the custom hook, one packet at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion
		#region FindObject
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
		    // The int overloads widen to long without loss and share the long implementation.
		    return FindObject((long)nOid);
		}

		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
            ProxyArch.Interfaces.IObject returnValue = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObject({0})", nOid, OID_Long);
			}


			try
			{
				// The search itself is in InternalFindObject; this wrapper only adds logging.
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.FindObject(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
			finally
			{
				// Runs even when the search throws, in which case returnValue is still null and a
				// not-found line is logged before the exception continues.
				if (returnValue != null)
				{
					Logger.DoLog("FidShapeBarcode[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeBarcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return returnValue;		
		}
		#endregion
		#region FindObjectDeep
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
		    return FindObjectDeep((long)nOid);
		}

		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Same wrapper as FindObject, but inside a logging context and calling the deep
			// search.
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject returnValue = null;
				
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}


				try
				{
					returnValue = InternalFindObjectDeep(nOid);
				}
				catch (Exception excpt)
				{
					Logger.DoLog("FidShapeBarcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, excpt);
					throw;
				}
				finally
				{
					if (returnValue != null)
					{
						Logger.DoLog("FidShapeBarcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("FidShapeBarcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return returnValue;	
			}
		}
		#endregion
		#region GetChildServerObjects
		
		/// <exclude />
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check comes first, so nothing is logged or searched for a missing
				// dictionary.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
			
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception excpt)
				{
					Logger.DoLog("FidShapeBarcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, excpt);
					throw;
				}
				finally
				{
					// Count is the size of the whole dictionary, including entries that were
					// already there before this call.
					Logger.DoLog("FidShapeBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		#endregion
		#region GetChildSubObjects
		
		/// <exclude />
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Throws for null before the internal walk, which would otherwise fail on its first
			// Add.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			
			try
			{
            	InternalGetChildSubObjects(childObjects);
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		#endregion
		#region FindServerObject
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
		    return FindServerObject((long)nServerObjectId);
		}

		/// <exclude />
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
            ProxyArch.Interfaces.IObject returnValue = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeBarcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// Delegates to the internal search; the wrapper adds the same result logging as
				// FindObject.
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("FidShapeBarcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeBarcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return returnValue;
		}
		#endregion
		#region IsReferencedInHierarchy
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override bool IsReferencedInHierarchy(int nOid)
		{
            return IsReferencedInHierarchy((long)nOid);
		}

		/// <exclude />
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Wraps the internal check with logging; the final log in finally runs on success and
			// on exception alike.
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
                bool returnValue = false;
				
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting FidShapeBarcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
			
				try
				{
					returnValue = InternalIsReferencedInHierarchy(nOid);					
				}
				catch (Exception excpt)
				{
					Logger.DoLog("FidShapeBarcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, excpt);
					throw;
				}
				finally
				{
					Logger.DoLog("FidShapeBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
				}
				return returnValue;				
			}
		}
		#endregion


		#region IUndo Implementation
		/// <summary>
		/// Method performs the undo operation for the given <see cref="ProxyArch.Rollback.UndoOperation">UndoOperation</see> object.
		/// </summary>
		/// <param name="operation">The ProxyArch.Rollback.UndoOperation object containing the operation to be undone.</param>
		void ProxyArch.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the undo operation is used; its id selects which field is
			// restored.
			ProxyArch.Rollback.UndoProperty prop = operation[0];		
			Types.PropertyId pid = (Types.PropertyId)prop.Id;
			object data = prop.Value;
			switch (pid)
			{

				case Types.PropertyId.FidShapeBarcode_Width:
					// Logs the current and the stored value before the swap.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + data + "].", "Undo");
					object currWidth = _fieldWidth;
					// Restores the field directly, without a server call or a new rollback record;
					// the stored value must be a boxed double.
					_fieldWidth = (Double)data;					
					data = currWidth;
					break;
			
				case Types.PropertyId.FidShapeBarcode_Length:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + data + "].", "Undo");
					object currLength = _fieldLength;
					_fieldLength = (Double)data;					
					data = currLength;
					break;
			
				case Types.PropertyId.FidShapeBarcode_SizeTolX:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldSizeTolX.ToString() + "] Orig Value = [" + data + "].", "Undo");
					object currSizeTolX = _fieldSizeTolX;
					_fieldSizeTolX = (Double)data;					
					data = currSizeTolX;
					break;
			
				case Types.PropertyId.FidShapeBarcode_SizeTolY:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldSizeTolY.ToString() + "] Orig Value = [" + data + "].", "Undo");
					object currSizeTolY = _fieldSizeTolY;
					_fieldSizeTolY = (Double)data;					
					data = currSizeTolY;
					break;
			
				case Types.PropertyId.FidShapeBarcode_ModuleSize:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldModuleSize.ToString() + "] Orig Value = [" + data + "].", "Undo");
					object currModuleSize = _fieldModuleSize;
					_fieldModuleSize = (Double)data;					
					data = currModuleSize;
					break;
			
				case Types.PropertyId.FidShapeBarcode_Type:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldType + "] Orig Value = [" + data + "].", "Undo");
					object currType = _fieldType;
					_fieldType = (String)data;					
					data = currType;
					break;
			
				case Types.PropertyId.FidShapeBarcode_OutputFormat:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldOutputFormat + "] Orig Value = [" + data + "].", "Undo");
					object currOutputFormat = _fieldOutputFormat;
					_fieldOutputFormat = (String)data;					
					data = currOutputFormat;
					break;
			
				case Types.PropertyId.FidShapeBarcode_Reserved:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldReserved + "] Orig Value = [" + data + "].", "Undo");
					object currReserved = _fieldReserved;
					_fieldReserved = (String)data;					
					data = currReserved;
					break;
			
				case Types.PropertyId.FidShapeBarcode_Conditions:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldConditions?.ToString() + "] Orig Value = [" + data + "].", "Undo");
					// Mirrors the setter: a current condition other than the restored one is
					// detached first, and the restored one, if any, is linked back to this object
					// and cached.
					if ((_fieldConditions != null) && (_fieldConditions != (FiducialBarcodeCondition)data))
					{	
						((ProxyBiz.Objects.FiducialBarcodeCondition)_fieldConditions).RemoveFromSubObjectCacheAndSetParentNull();
					}		
					FiducialBarcodeCondition currConditions = this._fieldConditions;
					_fieldConditions = (FiducialBarcodeCondition)data;
					if (_fieldConditions != null)
					{
						_fieldConditions.SetParent(this, false, true);
						_fieldConditions.AddToServerObjectSubObjectCache(this);
					}
					data = currConditions;					
					break;
			
				default:
					// Property ids not owned by this class go to the custom undo hook.
					data = OnCustomUndo(pid, data);
					break;
			}
		}
		#endregion
		#region Internal Methods
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
		    return InternalFindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
		    try
			{
				// Depth-first search: this object, then each child and its subtree in the order
				// VisionSystemBarcode, filter list, Conditions, then the custom hook; the first
				// match wins.
				if (OID_Long == nOid)
				{
					return this;
				}

				ProxyArch.Interfaces.IObject subObjOfChild = null;


				if (_fieldVisionSystemBarcode != null)
				{
					if (_fieldVisionSystemBarcode.OID_Long == nOid)
					{
						return _fieldVisionSystemBarcode;
					}

					subObjOfChild = ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindObject(nOid);
					if (subObjOfChild != null)
					{
						return subObjOfChild;
					}
				}
				if (_fieldBarcodeFilters != null)
				{
					if (_fieldBarcodeFilters.OID_Long == nOid)
					{
						return _fieldBarcodeFilters;
					}

					subObjOfChild = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindObject(nOid);
					if (subObjOfChild != null)
					{
						return subObjOfChild;
					}
				}
				if (_fieldConditions != null)
				{
					if (_fieldConditions.OID_Long == nOid)
					{
						return _fieldConditions;
					}

					subObjOfChild = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindObject(nOid);
					if (subObjOfChild != null)
					{
						return subObjOfChild;
					}
				}								
				subObjOfChild = OnInternalFindObject(nOid);

				return subObjOfChild;
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
		    return InternalFindObjectDeep((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
		    try
			{
				ProxyArch.Interfaces.IObject subObjOfChild = null;
				// Same order as InternalFindObject, but each child is searched with its own deep
				// search.
				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldVisionSystemBarcode != null)
				{
					if (_fieldVisionSystemBarcode.OID_Long == nOid)
					{
						return _fieldVisionSystemBarcode;
					}

					subObjOfChild = ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindObjectDeep(nOid);
					if (subObjOfChild != null)
					{
						return subObjOfChild;
					}
				}
				if (_fieldBarcodeFilters != null)
				{
					if (_fieldBarcodeFilters.OID_Long == nOid)
					{
						return _fieldBarcodeFilters;
					}

					subObjOfChild = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindObjectDeep(nOid);
					if (subObjOfChild != null)
					{
						return subObjOfChild;
					}
				}
				if (_fieldConditions != null)
				{
					if (_fieldConditions.OID_Long == nOid)
					{
						return _fieldConditions;
					}

					subObjOfChild = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindObjectDeep(nOid);
					if (subObjOfChild != null)
					{
						return subObjOfChild;
					}
				}								
								
				subObjOfChild = OnInternalFindObjectDeep(nOid);

				return subObjOfChild;
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
		    return InternalFindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
		    try
			{
				// This object is not a candidate itself; only the children's subtrees and the
				// custom hook are searched for the server object id.
				ProxyArch.Interfaces.IObject serverObject = null;

				if (_fieldVisionSystemBarcode != null)
				{
					serverObject = ((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalFindServerObject(nServerObjectId);
					if (serverObject != null)
					{
						return serverObject;
					}
				}
				if (_fieldBarcodeFilters != null)
				{
					serverObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalFindServerObject(nServerObjectId);
					if (serverObject != null)
					{
						return serverObject;
					}
				}
				if (_fieldConditions != null)
				{
					serverObject = ((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalFindServerObject(nServerObjectId);
					if (serverObject != null)
					{
						return serverObject;
					}
				}								
								
				serverObject = OnInternalFindServerObject(nServerObjectId);
			    return serverObject;
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		
		/// <exclude />
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		    try
			{
				// Only include subobjects that can live on their own.
				nHierarchyLevel++;    

				// The level is raised once before visiting children, so a call at level 2 passes 3
				// to each child; resource children are skipped.
				if ((_fieldVisionSystemBarcode != null) && (_fieldVisionSystemBarcode.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldBarcodeFilters != null) && (_fieldBarcodeFilters.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldConditions != null) && (_fieldConditions.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}								
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		
		/// <exclude />
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
		    try
			{
				// Pre-order: this object is added before any child, and resource or named children
				// are left out together with their subtrees.
				childObjects.Add(this);
		        
				if ((_fieldVisionSystemBarcode != null) && (_fieldVisionSystemBarcode.IsResourceObject == false) && (_fieldVisionSystemBarcode.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldBarcodeFilters != null) && (_fieldBarcodeFilters.IsResourceObject == false) && (_fieldBarcodeFilters.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldConditions != null) && (_fieldConditions.IsResourceObject == false) && (_fieldConditions.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalGetChildSubObjects(childObjects);
				}								
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		/// <exclude />
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
		    return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <exclude />
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
		    try
			{
				// True as soon as this object, a child or anything below a child has the OID;
				// otherwise the custom hook decides.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldVisionSystemBarcode != null)
				{					
					if (_fieldVisionSystemBarcode.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((ProxyArch.Interfaces.InternalIObject)_fieldVisionSystemBarcode).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldBarcodeFilters != null)
				{					
					if (_fieldBarcodeFilters.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((ProxyArch.Interfaces.InternalIObject)_fieldBarcodeFilters).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldConditions != null)
				{					
					if (_fieldConditions.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((ProxyArch.Interfaces.InternalIObject)_fieldConditions).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}								
								
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception excpt)
			{
				Logger.DoLog("FidShapeBarcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, excpt);
				throw;
			}
		}
		#endregion
	}
}
