/*
 * Client-side proxy for a print-pass record held by a remote service: it keeps five local values
 * (the mode, two mark coordinates and two visual settings), and each setter sends its new value to
 * the service through a typed channel. The public constructors, Reload, the setters and
 * OnUpdatedAssociation share one pattern: under LockObject, loop while the retry counter is below
 * the session limit, probe liveness when the service is flagged down, make the remote call, then
 * mark the service alive. In that pattern, communication and socket errors go to the
 * reliable-channel helper and other exceptions are logged and rethrown. Setters also wrap the call
 * in a TransactionScope and record the replaced value with the rollback manager, which IUndo.Undo
 * later swaps back. Server notifications update the same fields through versioned updates, and
 * lookup and hierarchy walks check this object's own OID before handing over to hook methods.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable; once deserialized, IDeserializationCallback.OnDeserialization rebinds
	/// the instance to a session, registers it again in the object cache when it is a resource
	/// object, and restores its parent links.
	/// </summary>
	[Serializable]
	public sealed class PrintPass : 
      NonServerObjectBase,
		  IDeserializationCallback,
		  IProxy,
      IUndo
	{
      #region Dynamic Fields

      /// <summary>
      /// Local copies of the server-side values, written by LoadData, by the setters after a
      /// successful remote call, by ProcessUpdateNotification and by Undo; the getters return them
      /// without contacting the service.
      /// </summary>
      private PrintPassMode _fieldPrintPassMode;
      private double _fieldSelectMarkX;
      private double _fieldSelectMarkY;
      private PrinterVisualType _fieldVisualFound;
      /// <summary>
      /// Starts at Pass, so an instance built without data reports that value until a load or
      /// notification overwrites it; the other four fields start at their type defaults.
      /// </summary>
      private PrinterVisualType _fieldVisualNotFound = PrinterVisualType.Pass;

      #endregion

		/// <summary>
		/// Runs after the object graph is deserialized. The session is set first because the cache
		/// registration below reads _session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go back into the static cache, the same rule LoadData applies;
			// a null session skips the step instead of throwing.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}
		
		/// <summary>
		///     Parameterless constructor
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrintPass(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrintPass()
		{
         // Creates the object on the service with Create() and loads the returned data, using the
         // session reached through SessionInstance because none is passed in.
         using (new Log4NetRuntimeContextScope("PrintPass()"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrintPass()");
            }

            // Counts failed attempts; it is passed by ref to the helpers, so whatever they do to
            // it decides when the loop below stops.
            int retryAttempts = 0;

            // The lock is held across all retries, so other calls on this instance that take
            // LockObject wait until the create succeeds, fails or runs out of attempts.
            lock (LockObject)
            {
               while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // When the service is flagged down and the session isn't initializing, only a
                     // liveness check runs; continue then re-tests the loop bound with the counter
                     // the helper may have changed.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                     }

                     // LoadData takes LockObject again on the same thread, which C# lock allows
                     // because Monitor is re-entrant.
                     LoadData(GetChannel().Create());
                     // A successful round trip clears any earlier down flag for the whole session,
                     // not only for this object.
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
                  catch (System.ServiceModel.CommunicationException ex)
                  {
                     // Communication failures are handed to the helper with the counter, and the
                     // loop tries again while the counter stays below MaxNumberOfRetryAttempts.
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException ex)
                  {
                     // Socket errors get the same treatment as communication errors.
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     // Any other exception is not retried: it is logged and rethrown by a bare
                     // throw, which keeps its original stack trace.
                     Logger.DoLog("PrintPass(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }

		/// <summary>
		/// Same create-and-load sequence as the parameterless constructor, but the given session
		/// goes to the base constructor before the loop reads SessionInstance.
		/// </summary>
		public PrintPass(Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("PrintPass(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrintPass()");
				}

				int retryAttempts = 0;

				lock (LockObject)
				{
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Same liveness gate as above: a service flagged down is probed
							// instead of called.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								continue;
							}

							// The data returned by Create() supplies the OID and all five field
							// values.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							// The log text names this overload so the two public constructors can
							// be told apart in the log.
							Logger.DoLog("PrintPass(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a proxy from data a parent already fetched; no remote call is made here.
		/// </summary>
		internal PrintPass(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass data, IObject parent, Session session)
		: base(session)
		{
         SetParent(parent, true, true);
         LoadData(data);
         // Runs after LoadData, so the OID is already set when the object is added to the parent's
         // sub-object cache.
         AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the constructor above, but also keeps the association id that OnUpdatedAssociation
		/// later sends to the service.
		/// </summary>
		internal PrintPass(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass data, IObject parent, AssociationId aid, Session session)
		: base(session)
		{
		   SetParent(parent, false, true);
         LoadData(data);
         // Set after LoadData; LoadData does not touch _aid.
         _aid = aid;
         AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a server create notification: the base constructor receives the
		/// notification, the object type is fixed, and any bundled update packets are applied
		/// before the object is flagged loaded.
		/// </summary>
		internal PrintPass(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
      : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrintPass);

			// A create notification may carry no update; the fields then keep their initial
			// values.
			if (notificationCreate.NotificationUpdate != null)
			{
			   ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a proxy for a known parent and association with no data at all; the fields keep
		/// their initial values, yet IsLoaded is set to true.
		/// </summary>
		internal PrintPass(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrintPass);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

      /// <summary>
      /// Entry point from the base class with the general data type; data of another type, or null,
      /// is silently ignored because the as cast yields null.
      /// </summary>
      internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass objectData =
            data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass;
         if (objectData != null)
         {
            LoadData(objectData);
         }
      }

		/// <summary>
		/// Copies a data object into this proxy under the lock, in a fixed order: OID first, then
		/// base data, then cache registration, then this type's five fields, then the completion
		/// hook, and IsLoaded last.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten, so a later
				// LoadData for it, including the one Reload makes, does nothing.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading PrintPass with OID: {0}", data.OID_Long);
				// Cleared while the copy runs; if any step below throws, the flag stays false.
				IsLoaded = false;

				// A negative OID present in the session's MapOids is replaced by its mapped value,
				// and the incoming data object itself is changed. For example, with MapOids[-7] =
				// 1024 an incoming OID of -7 becomes 1024; a negative OID not in the map is kept
				// as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				base.LoadData(data);
            // Registered under the OID just set; every load does this, while the static
            // registration below happens only for resource objects.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// The int values are cast to the enums without a range check, so a number that
				// matches no defined member is stored unchanged.
				_fieldPrintPassMode = (PrintPassMode)data.PrintPassMode_Int;
				_fieldSelectMarkX = data.SelectMarkX;
				_fieldSelectMarkY = data.SelectMarkY;
				_fieldVisualFound = (PrinterVisualType)data.VisualFound_Int;
				_fieldVisualNotFound = (PrinterVisualType)data.VisualNotFound_Int;
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.PrintPass);
				// The hook runs before IsLoaded turns true but after all fields are filled.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Fetches the current state by OID, parent id and server object id and loads it, using the
		/// same retry loop as the constructors.
		/// </summary>
		public override void Reload()
		{
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrintPass.Reload()");
            }

            int retryAttempts = 0;

            lock (LockObject)
            {
               while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                     }

                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                     // For an already loaded resource object LoadData returns at once, so the
                     // fetched data is dropped.
                     LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
                  catch (System.ServiceModel.CommunicationException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Logger.DoLog("PrintPass.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }

		#region Fields

      #region PrintPassMode

      [DefaultValue(PrintPassMode.Disabled)]
      [Documentation("")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public PrintPassMode PrintPassMode
      {
         get
         {
            return _fieldPrintPassMode;
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrintPassMode PrintPassMode"))
            {
               // Assigning the current value returns early: no remote call, no rollback entry and
               // no transaction.
               if (_fieldPrintPassMode.Equals(value))
               {
                  return;
               }

               // Commit is reached only if the loop ends without an exception; an exception leaves
               // the using block without committing.
               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {
                  int retryAttempts = 0;

                  lock (LockObject)
                  {
                     while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                              continue;
                           }

                           // The service is written first; the rollback record and the field
                           // change happen only if that call returns, so a failed call leaves both
                           // as they were.
                           GetChannel().set_PrintPassMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                           // Must come before the assignment below, because it records the value
                           // being replaced, which IUndo.Undo later writes back.
                           RollbackManager.Set(_fieldPrintPassMode, PropertyId.PrintPass_PrintPassMode, this);
                           _fieldPrintPassMode = value;
                           SessionInstance.IsServiceAlive = true;
                           // break rather than return, so the code after the loop still commits
                           // the transaction.
                           break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                           Logger.DoLog("PrintPass:ProxyBizTypes.PrintPassMode PrintPassMode: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }
                  ts.Commit();
               }
            }
         }
      }

      #endregion PrintPassMode

      #region SelectMarkX

      /// <summary>
      /// These attributes are metadata only; the setter below does not check the value against the
      /// declared range.
      /// </summary>
      [RangeValue(0, 4000)]
      [DefaultValue(0)]
      [Documentation("")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SelectMarkX
      {
         get
         {
            return _fieldSelectMarkX;
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_double SelectMarkX"))
            {
               // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
               // NaN twice, or switching between the two zeros, sends nothing to the service.
               if (_fieldSelectMarkX.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {
                  int retryAttempts = 0;

                  lock (LockObject)
                  {
                     while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                              continue;
                           }

                           // The double goes to the service unchanged; the enum setters cast their
                           // value to int instead.
                           GetChannel().set_SelectMarkX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldSelectMarkX, PropertyId.PrintPass_SelectMarkX, this);
                           // Written only after the service accepted the value and the old one was
                           // recorded.
                           _fieldSelectMarkX = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                           Logger.DoLog("PrintPass:double SelectMarkX: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }
                  ts.Commit();
               }
            }
         }
      }

      #endregion SelectMarkX

      #region SelectMarkY

      [RangeValue(0, 4000)]
      [DefaultValue(0)]
      [Documentation("")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public double SelectMarkY
      {
         get
         {
            return _fieldSelectMarkY;
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_double SelectMarkY"))
            {
               // Same early return as SelectMarkX; for example, setting 12.5 when the field
               // already holds 12.5 skips the transaction entirely.
               if (_fieldSelectMarkY.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {
                  int retryAttempts = 0;

                  lock (LockObject)
                  {
                     while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                              continue;
                           }

                           // Same order as the other setters: remote write, then rollback record,
                           // then local field.
                           GetChannel().set_SelectMarkY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                           RollbackManager.Set(_fieldSelectMarkY, PropertyId.PrintPass_SelectMarkY, this);
                           _fieldSelectMarkY = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                           Logger.DoLog("PrintPass:double SelectMarkY: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }
                  ts.Commit();
               }
            }
         }
      }

      #endregion SelectMarkY

      #region VisualFound

      [DefaultValue(PrinterVisualType.Print)]
      [Documentation("")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public PrinterVisualType VisualFound
      {
         get
         {
            return _fieldVisualFound;
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterVisualType VisualFound"))
            {
               // Enum values compare by their underlying number, so only a different member
               // triggers the remote write.
               if (_fieldVisualFound.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {
                  int retryAttempts = 0;

                  lock (LockObject)
                  {
                     while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                              continue;
                           }

                           // (int)value sends the enum's underlying number, the same form LoadData
                           // casts back from VisualFound_Int.
                           GetChannel().set_VisualFound_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                           // The previous VisualFound value is what Undo restores for this
                           // property id.
                           RollbackManager.Set(_fieldVisualFound, PropertyId.PrintPass_VisualFound, this);
                           _fieldVisualFound = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                           Logger.DoLog("PrintPass:ProxyBizTypes.PrinterVisualType VisualFound: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }
                  ts.Commit();
               }
            }
         }
      }

      #endregion VisualFound

      #region VisualNotFound

      [DefaultValue(PrinterVisualType.Pass)]
      [Documentation("")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public PrinterVisualType VisualNotFound
      {
         get
         {
            return _fieldVisualNotFound;
         }
         set
         {
            using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PrinterVisualType VisualNotFound"))
            {
               // Same early return as the other setters, keeping the transaction and rollback log
               // free of no-op writes.
               if (_fieldVisualNotFound.Equals(value))
               {
                  return;
               }

               using (TransactionScope ts = new TransactionScope(SessionInstance))
               {
                  int retryAttempts = 0;

                  lock (LockObject)
                  {
                     while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                     {
                        try
                        {
                           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                           {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                              continue;
                           }

                           // Sent as an int, matching how LoadData reads VisualNotFound_Int.
                           GetChannel().set_VisualNotFound_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                           RollbackManager.Set(_fieldVisualNotFound, PropertyId.PrintPass_VisualNotFound, this);
                           _fieldVisualNotFound = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                           ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                           Logger.DoLog("PrintPass:ProxyBizTypes.PrinterVisualType VisualNotFound: Got exception!", Logger.LogLevel.Error, ex);
                           throw;
                        }
                     }
                  }
                  // Commits the scope that wrapped the remote write and the rollback record.
                  ts.Commit();
               }
            }
         }
      }

      #endregion VisualNotFound

      #endregion Fields

      #region Update Association

      /// <summary>
      /// Tells the service that this object's association changed, sending the stored _aid as an
      /// int; unlike the setters it uses no TransactionScope and records nothing for rollback.
      /// </summary>
      protected override void OnUpdatedAssociation()
      {
         using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
         {
            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrintPass.OnUpdatedAssociation()");
            }

            int retryAttempts = 0;

            lock (LockObject)
            {
               while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                     }

                     GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                     SessionInstance.IsServiceAlive = true;
                     // return leaves both the loop and the lock right after a success.
                     return;
                  }
                  catch (System.ServiceModel.CommunicationException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException ex)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     // As elsewhere, only communication and socket failures are retried.
                     Logger.DoLog("PrintPass.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
         }
      }

      #endregion Update Association

      #region Get Channel

      /// <summary>
      /// A channel is requested from SessionManager on every call, keyed by the interface name and
      /// this instance's session, so each remote call looks it up afresh.
      /// </summary>
      private IPrintPass GetChannel()
      {
         return SessionManager.GetChannel<IPrintPass>("IPrintPass", SessionInstance);
      }

      /// <summary>
      /// Gives callers, through IProxy, the same channel object the remote calls use.
      /// </summary>
      object IProxy.GetProxy()
      {
         return GetChannel();
      }

      #endregion Get Channel

      #region Process Notifications

      /// <summary>
      /// Creation notifications get no type-specific handling here and go straight to the custom
      /// hook.
      /// </summary>
      internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
                    OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The hook's result is returned unchanged to the caller.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies the packets in order, each carrying a property id, a version and a new value;
		/// SetVersionAndUpdate receives the version together with the field by ref.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				// The five ids of this type update their own fields; any other id goes to
				// OnCustomProcessUpdateNotification.
				switch ((PropertyId)(packet.PropertyId_Int))
				{
               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_PrintPassMode:
                  SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_PrintPassMode, nVersion, ref _fieldPrintPassMode, (PrintPassMode)packet.NewValue);
                  break;
               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_SelectMarkX:
                  // NewValue is cast to double here; the enum cases cast it to their enum types.
                  SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_SelectMarkX, nVersion, ref _fieldSelectMarkX, (double)packet.NewValue);
                  break;
               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_SelectMarkY:
                  SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_SelectMarkY, nVersion, ref _fieldSelectMarkY, (double)packet.NewValue);
                  break;
               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_VisualFound:
                  SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_VisualFound, nVersion, ref _fieldVisualFound, (PrinterVisualType)packet.NewValue);
                  break;
               case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_VisualNotFound:
                  SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrintPass_VisualNotFound, nVersion, ref _fieldVisualNotFound, (PrinterVisualType)packet.NewValue);
                  break;
               default:
                  {
						// Ids this type doesn't handle are passed on one packet at a time.
						OnCustomProcessUpdateNotification (packet);
						break;
                     }
				}
			}
		}

		#endregion Process Notifications

		#region GetObject

		/// <summary>
		/// The int overload widens the id to long, which keeps its numeric value.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging; the finally block logs a hit or a miss even when
		/// an exception is rethrown, and in that case it reports no object found.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject returnObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrintPass[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				returnObject = InternalFindObject(nOid);
				//ReSharper disable RedundantJumpStatement
				return returnObject;
				//ReSharper restore RedundantJumpStatement
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					// Logs the concrete type of the object found, which may be this object or one
					// the hook returned.
					Logger.DoLog("PrintPass[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrintPass[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			} // finally
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same shape as FindObject, but delegates to InternalFindObjectDeep and runs inside a
		/// named logging context.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
         using (new Log4NetRuntimeContextScope("FindObjectDeep"))
         {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrintPass[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
               returnObject = InternalFindObjectDeep(nOid);
               //ReSharper disable RedundantJumpStatement
               return returnObject;
               //ReSharper restore RedundantJumpStatement
            }
            catch (Exception ex)
            {
               Logger.DoLog("PrintPass.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
               throw;
            }
            finally
            {
               if (returnObject != null)
               {
                  Logger.DoLog("PrintPass[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
               }
               else
               {
                  Logger.DoLog("PrintPass[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
               }
            } // finally
         }
		}

		#endregion GetObject

		#region GetChildServerObjects

		/// <summary>
		/// Public entry for gathering server objects below this one: checks the dictionary, then
		/// delegates to InternalGetChildServerObjects.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
		                                           int nHierarchyLevel,
		                                           Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Checked before the try, so the finally block can read dictServerObjects.Count
				// without a null reference.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PrintPass[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PrintPass.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The count is the dictionary's total, including any entries the caller put in
					// before this call.
					Logger.DoLog("PrintPass[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				} // finally
			}
		}

		#endregion GetChildServerObjects

		#region GetChildSubObjects

		/// <summary>
		/// Null is rejected before anything is added; otherwise this object and whatever the hook
		/// adds are appended to the caller's list.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion GetChildSubObjects

		#region FindServerObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wraps InternalFindServerObject with the same hit-or-miss logging as FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrintPass[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);

				//ReSharper disable RedundantJumpStatement
				return returnObject;
				//ReSharper restore RedundantJumpStatement
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("PrintPass[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PrintPass[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			} // finally
		}

		#endregion FindServerObject

		#region IsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy; the finally block logs the result, which is still
		/// false if an exception is rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
         using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
         {
            bool returnVal = false;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting PrintPass[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
               returnVal = InternalIsReferencedInHierarchy(nOid);

               //ReSharper disable RedundantJumpStatement
               return returnVal;
               //ReSharper restore RedundantJumpStatement
            }
            catch (Exception ex)
            {
               Logger.DoLog("PrintPass.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
               throw;
            }
            finally
            {
               Logger.DoLog("PrintPass[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, OID_Long);
            } // finally
         }
		}

      #endregion IsReferencedInHierarchy

      #region Undo

      /// <summary>
      /// Reverses one recorded property change by swapping: the field takes the value the rollback
      /// manager stored, and the current value moves into oldValue. The service is not called and
      /// nothing new is recorded, so only the local copy changes.
      /// </summary>
      void IUndo.Undo(UndoOperation operation)
      {
         // Only the first entry of the operation is read; any further entries are ignored.
         UndoProperty prop = operation[0]; // Should only have one here if it is Primitve.
         PropertyId nPropId = prop.Id;
         Object oldValue = prop.Value;

         // For example, after SelectMarkX was set from 10 to 25 the recorded value is 10, and Undo
         // puts the field back to 10.
         switch (nPropId)
         {
            case PropertyId.PrintPass_PrintPassMode:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + _fieldPrintPassMode + "] Orig Value = [" + oldValue + "].", "Undo");
               object currentPrintPassMode = _fieldPrintPassMode;
               // The cast unboxes the stored object and throws InvalidCastException if it holds a
               // different type.
               _fieldPrintPassMode = (PrintPassMode)oldValue;
               oldValue = currentPrintPassMode;
               break;
            case PropertyId.PrintPass_SelectMarkX:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + _fieldSelectMarkX + "] Orig Value = [" + oldValue + "].", "Undo");
               object currentSelectMarkX = _fieldSelectMarkX;
               _fieldSelectMarkX = (double)oldValue;
               oldValue = currentSelectMarkX;
               break;
            case PropertyId.PrintPass_SelectMarkY:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + _fieldSelectMarkY + "] Orig Value = [" + oldValue + "].", "Undo");
               object currentSelectMarkY = _fieldSelectMarkY;
               _fieldSelectMarkY = (double)oldValue;
               oldValue = currentSelectMarkY;
               break;
            case PropertyId.PrintPass_VisualFound:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + _fieldVisualFound + "] Orig Value = [" + oldValue + "].", "Undo");
               object currentVisualFound = _fieldVisualFound;
               _fieldVisualFound = (PrinterVisualType)oldValue;
               oldValue = currentVisualFound;
               break;
            case PropertyId.PrintPass_VisualNotFound:
               Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropId + "] Value ] [" + _fieldVisualNotFound + "] Orig Value = [" + oldValue + "].", "Undo");
               object currentVisualNotFound = _fieldVisualNotFound;
               _fieldVisualNotFound = (PrinterVisualType)oldValue;
               oldValue = currentVisualNotFound;
               break;
            default:
               {
                  // Ids other than the five handled here go to OnCustomUndo, whose result replaces
                  // oldValue.
                  oldValue = OnCustomUndo(nPropId, oldValue);
						break;
               }
         }
      }

      #endregion Undo

		#region InternalGetObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object's own OID first; otherwise the hook searches further, and its
		/// result, null included, is returned.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same own-OID check as InternalFindObject before the deep search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion InternalGetObject

		#region InternalGetChildSubObjects

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Added before the hook runs, so this object comes ahead of anything the hook
				// appends.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion InternalGetChildSubObjects

		#region InternalGetChildServerObjects

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
		                                                   int nHierarchyLevel,
		                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raises the level before passing it on, so objects found below are recorded one
				// level deeper; a call with 2 hands 3 to the hook, and the caller's variable is
				// unchanged because the int is passed by value. Nothing is added for this object
				// itself.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion InternalGetChildServerObjects

		#region InternalFindServerObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// No own-id check here, unlike the OID lookups: the search is left entirely to the
				// hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion InternalFindServerObject

		#region InternalIsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this object's own counts as referenced; otherwise the hook
				// decides.
				if (OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrintPass.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

      #endregion InternalIsReferencedInHierarchy
	}
}
