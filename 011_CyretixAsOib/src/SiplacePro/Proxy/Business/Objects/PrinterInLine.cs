/*
 * Keeps a client-side proxy of an in-line printer entry in step with a remote service. Each member
 * reaches the service through a channel fetched per call, inside a retry loop that first checks
 * the session is alive and passes communication and socket failures to a shared helper. LoadData
 * fills local copies of the orientation flag, the lane count, the whispering configuration
 * sub-object and a coupler id for the printer. Setters change those copies only after the server
 * call returns, and record the old value with the rollback manager so Undo can swap it back.
 * Server notifications update the same fields by property id. The find and child-collection
 * methods walk this object, its configuration and the lazily resolved printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Printing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class PrinterInLine : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Composite sub-object for the whispering configuration. LoadData reuses or rebuilds it,
		/// create notifications replace it, and delete notifications clear it. Every find method
		/// searches it before anything else.
		/// </summary>
		TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
		/// <summary>
		/// Cached proxy for the referenced printer, resolved lazily from _fieldPrinterId. LoadData
		/// resets it to null so the next read resolves the id again. The Printer setter and Undo
		/// assign it directly.
		/// </summary>
		Printer _fieldPrinter;
		/// <summary>
		/// Local copy of the orientation flag. It starts false, matching the DefaultValue attribute
		/// on the property, until LoadData or a notification overwrites it.
		/// </summary>
		bool _fieldInvertedOrientationInLine = false;
		/// <summary>
		/// Holds only the OID of the referenced printer. Its IsLoaded flag gates every lazy
		/// resolution in this class, and the setter and Undo store OID 0 in it when the reference
		/// is cleared.
		/// </summary>
		readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPrinterId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Local copy of the lane count. It starts at 1, matching the property's DefaultValue,
		/// until it is loaded from the server.
		/// </summary>
		int _fieldConveyorLaneCount = 1;

		#region Construction

		/// <summary>
		/// Creates the object on the server with optional initial values, using the session the
		/// base class provides when no session argument is given. Any argument left null keeps
		/// whatever the new data object holds by default.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterInLine(bool? bInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer objPrinter, int? nConveyorLaneCount)
		{
			// Debug-only log. The message is a fixed string; the argument values are not formatted
			// into it.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine(bInvertedOrientationInLine,objPrinter==null?0:objPrinter.OID,nConveyorLaneCount)");
			}

			// The transaction scope wraps the whole retry loop, so the created object is committed
			// once, after the loop ends. An exception rethrown from inside leaves the scope
			// without reaching Commit.
			using (var _transaction = new TransactionScope(SessionInstance))
			{
				// Retry counter, shared by reference with ForceCheckAlive and
				// HandleCommunicationError, which are the only code here that can change it. The
				// loop ends on a successful break, on a rethrown exception, or once the counter
				// reaches MaxNumberOfRetryAttempts.
				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked dead and the session is not initializing, the
						// helper checks the service instead of calling it. The continue then
						// re-tests the loop bound with whatever counter value the helper left.
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						// Only the values that were given travel to the server. For example,
						// (true, null, 2) sends InvertedOrientationInLine true and
						// ConveyorLaneCount 2 and leaves Printer unset.
						var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine();
						if (bInvertedOrientationInLine.HasValue)
						{
							data.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
						}
						if (objPrinter != null)
						{
							// The printer is sent as its OID, not as an object. LoadData later
							// turns the id the server returns back into a coupler.
							data.Printer = objPrinter.OID;
						}
						if (nConveyorLaneCount.HasValue)
						{
							data.ConveyorLaneCount = nConveyorLaneCount.Value;
						}

						// The server returns the created data. LoadData then gives this proxy its
						// OID, registers it in the object cache and copies the fields, so local
						// state reflects what the server accepted rather than the raw arguments.
						LoadData(GetChannel().CreateWithInitialData(data));
						// A successful call marks the service alive again, so the next call skips
						// the alive check.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown unchanged, which ends the
						// retry loop at once.
						Logger.DoLog("PrinterInLine(bool? bInvertedOrientationInLine,ProxyBiz.Printer objPrinter,int? nConveyorLaneCount): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached both after success and after the retry counter runs out. In the second
				// case no data was loaded, but the scope is still committed.
				_transaction.Commit();
			}
		}

		/// <summary>
		/// Same creation path as the constructor above, but bound to the given session through the
		/// base constructor. SessionInstance and every channel opened here therefore belong to that
		/// session.
		/// </summary>
		public PrinterInLine(bool? bInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer objPrinter, int? nConveyorLaneCount, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine(bInvertedOrientationInLine,objPrinter==null?0:objPrinter.OID,nConveyorLaneCount)");
			}

			using (var _transaction = new TransactionScope(SessionInstance))
			{
				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine();
						if (bInvertedOrientationInLine.HasValue)
						{
							data.InvertedOrientationInLine = bInvertedOrientationInLine.Value;
						}
						if (objPrinter != null)
						{
							data.Printer = objPrinter.OID;
						}
						if (nConveyorLaneCount.HasValue)
						{
							data.ConveyorLaneCount = nConveyorLaneCount.Value;
						}

						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine(bool? bInvertedOrientationInLine,ProxyBiz.Printer objPrinter,int? nConveyorLaneCount, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				_transaction.Commit();
			}
		}

		/// <summary>
		/// Convenience overload that passes no printer. The reference stays unset until the Printer
		/// property is assigned.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterInLine(bool? bInvertedOrientationInLine, int? nConveyorLaneCount)
			: this(bInvertedOrientationInLine, null, nConveyorLaneCount)
		{
		}

		/// <summary>
		/// Session-bound form of the overload above; it also passes null for the printer.
		/// </summary>
		public PrinterInLine(bool? bInvertedOrientationInLine, int? nConveyorLaneCount, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: this(bInvertedOrientationInLine, null, nConveyorLaneCount, session)
		{
		}

		/// <summary>
		/// Runs after serialization has rebuilt the object without calling a constructor. The proxy
		/// is pointed at the deserialization session first, because the cache registration and the
		/// parent links below both go through the session.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are re-registered as static non-server entries; other objects
			// are not added to the cache here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parent links are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates an object on the server with no initial values. Unlike the constructors that
		/// take field values, this path opens no transaction scope around the call.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PrinterInLine()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine()");
			}
			int retries = 0;
			while (retries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						continue;
					}
					// Create returns the server's data for the new object, which LoadData copies
					// into this proxy.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance); }
				catch (Exception ex)
				{
					Logger.DoLog("PrinterInLine(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Session-bound form of the parameterless constructor, with the same single Create call
		/// and the same retry handling.
		/// </summary>
		public PrinterInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine()");
			}
			int retries = 0;
			while (retries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance); }
				catch (Exception ex)
				{
					Logger.DoLog("PrinterInLine(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// We are creating a proxy for a type which has no equivalent base
		/// </summary>
		internal PrinterInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Wraps data already received from the server instead of creating anything remotely.
			// The parent is set before the data is loaded, and the sub-object cache entry is added
			// last.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// We are creating a proxy for a type which has a base type defining the associationid.
		/// </summary>
		internal PrinterInLine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Differs from the constructor above in the second SetParent flag and in keeping the
			// association id, which OnUpdatedAssociation later sends to the server.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification, which the base constructor also receives. Any embedded
		/// update packets are applied through ProcessUpdateNotification before IsLoaded is set, so
		/// the object counts as loaded only after those values are in place.
		/// </summary>
		internal PrinterInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterInLine);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// We are creating a proxy for a type which has a base type defining the associationid.
		/// We are initializing base object just with AID and setting _bLoaded and _bOneWay, because all values will be fetched dynamicall from server.
		/// </summary>
		internal PrinterInLine(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// No data is loaded here. The object only gets its parent, type and association id and
			// is marked loaded. The stored fields keep their initial values until a notification
			// or Reload changes them.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.PrinterInLine);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#region Properties, IProxy and DataTransferMethods

		/// <summary>
		/// Entry point for base-typed data. Data of any other type is ignored silently, because the
		/// as-cast yields null.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var pData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine;
			if (pData != null)
			{
				LoadData(pData);
			}
		}

		/// <summary>
		/// Copies server data into the proxy while holding LockObject. The order is the OID first,
		/// then the base data and cache registration, then the local fields and references, and
		/// IsLoaded only at the very end.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine data)
		{
			lock(LockObject)
			{
				// An already loaded resource object is never reloaded. For such an object, Reload
				// fetches data but changes nothing locally.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading PrinterInLine with OID: {0}", data.OID);

				// Avoid processing of notification while loading
				IsLoaded = false;

				// Replace Oid with Oid used in this session
				if (data.OID < 0)
				{
					// Negative OIDs are looked up in the session's map, and a match rewrites the
					// data object itself. For example, -7 mapped to 512 makes both this proxy and
					// the cache use 512, while an unmapped -7 is kept as it is.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// The OID must be set before the cache calls below, because they key this proxy by
				// its OID.
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerReference(OID, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);


				// Store local copies. Reference is deleted if null assigned
				_fieldInvertedOrientationInLine = data.InvertedOrientationInLine;
				_fieldConveyorLaneCount = data.ConveyorLaneCount;

				// Build Parent / Child relationship
				if (data.TheHermesStandardWhisperingConfiguration != null)
				{
					// An existing configuration proxy is reused and reloaded in place only when
					// both its OID and its object type match the incoming data. Otherwise a proxy
					// for that data is fetched or created, with this object as parent and the
					// configuration's association id.
					if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID == data.TheHermesStandardWhisperingConfiguration.OID && (int) _fieldTheHermesStandardWhisperingConfiguration.ObjectType == data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
					{ _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration); }
					else
					{
					_fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration, false);
					}
				}
				else
				{
					// When the data carries no configuration, the local reference is cleared.
					_fieldTheHermesStandardWhisperingConfiguration = null;
				}

				// Store CouplerId. Save object by couplerId.
				_fieldPrinterId.SetOID(data.Printer, SessionInstance);
				_fieldPrinter = null;

				// Update object type.
				if (IsResourceObject)
				{
					// Resource objects are also recorded as static non-server entries, the same
					// registration that OnDeserialization repeats.
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				UpdateObjectType(ObjectType.PrinterInLine);

				// Hook for the other part of this partial class. It runs while the lock is still
				// held and before IsLoaded is restored.
				OnLoadDataComplete(data);

				// Done
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches a fresh copy from the server by OID, parent id and server object id, then loads
		/// it. If the retries run out, the previous local values stay as they were.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine.Reload()");
			}

			int iRetries = 0;
			while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
						continue;
					}
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
				catch (Exception ex)
				{
					Logger.DoLog("PrinterInLine.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		/// <summary>
		/// Reads come from the local copy without a server call. The setter writes through to the
		/// server.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
        [Documentation("In case the type supports the inverted line orientation, this can be switched on here.")]
		[Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool InvertedOrientationInLine
		{
			get
			{
				return _fieldInvertedOrientationInLine;
			}
			set
			{
				// An unchanged value returns before any transaction is opened or any server call
				// is made.
				if (_fieldInvertedOrientationInLine.Equals(value))
				{
					return;
				}

				using (var _transaction = new TransactionScope(SessionInstance))
				{
					int iRetries = 0;
					while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
								continue;
							}
							// The server is updated first. Only after it returns is the old value
							// handed to the rollback manager and the field replaced, so a failed
							// call leaves both untouched.
							GetChannel().set_InvertedOrientationInLine(OID, ParentId, ServerObjectId, value);
							// The old value recorded under this property id is what Undo later
							// receives and swaps back.
							RollbackManager.Set(_fieldInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterInLine_InvertedOrientationInLine, this);
							_fieldInvertedOrientationInLine = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("PrinterInLine:bool InvertedOrientationInLine: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transaction.Commit();
				}
			}
		}

        /// <summary>
        /// Read-only. The configuration changes only through LoadData and notifications, never by
        /// assignment from callers.
        /// </summary>
        [Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            get
            {
                return _fieldTheHermesStandardWhisperingConfiguration;
            }
        }

		/// <summary>
		/// Not cached: every read asks the server and casts the returned int to the enum. If the
		/// retries run out, the result stays Undefined.
		/// </summary>
		[Model(false)]
		public DeviceInLineSpecies DeviceInLineSpecies
		{
			get
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies.Undefined;

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies) GetChannel().get_DeviceInLineSpecies_Int(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Neither shuttle is cached locally. Each read fetches the data and maps it to a proxy
		/// through the instance helper, returning null when the server sends none or the retries
		/// run out.
		/// </summary>
		[Model(false)]
		public ConveyorShuttleOption InputShuttle
		{
			get
			{
				ConveyorShuttleOption result = null;

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption cOption = GetChannel().get_InputShuttleNi(OID, ParentId, ServerObjectId);
						if (cOption != null)
						{
							result = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, cOption, this, true);
						}
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
			set
			{
				// The comparison value comes from a full server read through the getter, so every
				// set makes at least two remote calls.
				ConveyorShuttleOption oOld = InputShuttle;
				// If both are null, or the current shuttle equals the new one, there is nothing to
				// send.
				if ((oOld != null && oOld.Equals(value)) || (oOld == null && value == null))
				{
					return;
				}

				// The new value's session is checked before any transaction is opened.
				ValidateObjectSessionInstances(value);

				using (var _transaction = new TransactionScope(SessionInstance))
				{
					int iRetries = 0;
					while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
								continue;
							}
							// A non-null shuttle is sent by reference as its OID. For null, the
							// plain setter is called with null instead.
							if (value != null)
							{
								GetChannel().set_InputShuttleRef(OID, ParentId, ServerObjectId, value.OID);
							}
							else
							{
								GetChannel().set_InputShuttle(OID, ParentId, ServerObjectId, null);
							}
							// No local field or rollback entry is touched here. The next read
							// fetches the value from the server again.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Same read and write pattern as InputShuttle, using the output-shuttle calls on the
		/// channel.
		/// </summary>
		[Model(false)]
		public ConveyorShuttleOption OutputShuttle
		{
			get
			{
				ConveyorShuttleOption result = null;

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption cOption = GetChannel().get_OutputShuttleNi(OID, ParentId, ServerObjectId);
						if (cOption != null)
						{
							result = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, cOption, this, true);
						}
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
			set
			{
				// As in InputShuttle, the current value is read from the server before comparing.
				ConveyorShuttleOption oOld = OutputShuttle;
				if ((oOld != null && oOld.Equals(value)) || (oOld == null && value == null))
				{
					return;
				}

				ValidateObjectSessionInstances(value);

				using (var _transaction = new TransactionScope(SessionInstance))
				{
					int iRetries = 0;
					while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
								continue;
							}
							if (value != null)
							{
								GetChannel().set_OutputShuttleRef(OID, ParentId, ServerObjectId, value.OID);
							}
							else
							{
								GetChannel().set_OutputShuttle(OID, ParentId, ServerObjectId, null);
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("PrinterInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transaction.Commit();
				}
			}
		}

        /// <summary>
        /// The reference is stored as a coupler id and resolved to a proxy only when it is read.
        /// </summary>
        [Documentation("Reference to the printer server object.")]
        
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public Printer Printer
        {
			get 
            { 
                try
                {
                    // Lazy resolution: with no cached proxy and a loaded coupler, the helper
                    // fetches or creates the printer proxy from the id. With an unloaded coupler,
                    // the getter returns null without asking the server.
                    if (_fieldPrinter == null)
                    {
                        if (_fieldPrinterId.IsLoaded)
                            _fieldPrinter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer>(SessionInstance, _fieldPrinterId); 
                    }
                    return _fieldPrinter;
                }
                catch(Exception ex)
                {
                    Logger.DoLog("PrinterInLine:ProxyBiz.Printer Printer: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
			
			set 
            {
                // Returns early when the same resolved printer is assigned again, or when null is
                // assigned and no id is set. If the printer has not been resolved yet, assigning
                // it still goes to the server.
                if ((_fieldPrinter != null && _fieldPrinter.Equals(value)) || (!_fieldPrinterId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);

				using (var _transaction = new TransactionScope(SessionInstance))
				{
					int iRetries = 0;
					while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
								continue;
							}
							if (value != null)
							{
								// Order: the server first, then the coupler id, then the rollback
								// entry holding the previous cached proxy, then the cache. A throw
								// from the server call leaves all three as they were.
								GetChannel().set_PrinterRef(OID, ParentId, ServerObjectId, value.OID);
								_fieldPrinterId.SetOID(value.OID, SessionInstance);
								RollbackManager.Set(_fieldPrinter, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterInLine_PrinterRef, this);
								_fieldPrinter = value;
							}
							else
							{
								// Clearing stores OID 0 in the coupler, the same value Undo stores
								// when it restores a missing printer.
								GetChannel().set_Printer(OID, ParentId, ServerObjectId, null);
								_fieldPrinterId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldPrinter, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterInLine_PrinterRef, this);
								_fieldPrinter = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("PrinterInLine:ProxyBiz.Printer Printer: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transaction.Commit();
				}
            }
        }
              
		/// <summary>
		/// These printer details are not cached. Each read calls the service, and the result stays
		/// null if the retries run out.
		/// </summary>
		[Model(false)] 
		public string PrinterSoftwareVersion
		{
			get
			{
				string result = default(string);

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						result = GetChannel().get_PrinterSoftwareVersion(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:string PrinterSoftwareVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Same uncached read as PrinterSoftwareVersion, for the type name.
		/// </summary>
		[Model(false)] 
		public string PrinterTypeName
		{
			get
			{
				string result = default(string);

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						result = GetChannel().get_PrinterTypeName(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:string PrinterTypeName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Same uncached read, for the host name.
		/// </summary>
		[Model(false)] 
		public string PrinterHostName
		{
			get
			{
				string result = default(string);

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						result = GetChannel().get_PrinterHostName(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:string PrinterHostName: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Same uncached read, for the IP address; null when the retries run out.
		/// </summary>
		[Model(false)] 
		public string PrinterIPAddress
		{
			get
			{
				string result = default(string);

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						result = GetChannel().get_PrinterIPAddress(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:string PrinterIPAddress: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// RangeValue declares 1 to 2, and the default of 1 matches the field's initial value. The
		/// setter writes through in the same way as InvertedOrientationInLine.
		/// </summary>
		[RangeValue(1, 2)]
        [System.ComponentModel.DefaultValue(1)]
        [Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
		[Model(true)]
		public int ConveyorLaneCount
		{
			get 
			{
				return _fieldConveyorLaneCount; 
			}
			set 
			{
				if (_fieldConveyorLaneCount.Equals(value))
				{
					return;
				}

				using (var _transaction = new TransactionScope(SessionInstance))
				{
					int iRetries = 0;
					while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
								continue;
							}
							// Example: changing 1 to 2 sends 2 to the server, records 1 with the
							// rollback manager and sets the field to 2. A later Undo puts 1 back.
							GetChannel().set_ConveyorLaneCount(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldConveyorLaneCount, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterInLine_ConveyorLaneCount, this);
							_fieldConveyorLaneCount = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
						catch (Exception ex)
						{
							Logger.DoLog("PrinterInLine:int ConveyorLaneCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					_transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Uncached. The result is false both when the server says so and when the retries run out.
		/// </summary>
		[Model(false)]
		public bool SupportsTheHermesStandardWhispering
		{
			get
			{
				bool result = default(bool);

				int iRetries = 0;
				while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
							continue;
						}
						result = GetChannel().get_SupportsTheHermesStandardWhispering(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
					catch (Exception ex)
					{
						Logger.DoLog("PrinterInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Called by the base class when the association changes. It tells the server, sending the
		/// stored association id as an int.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine.OnUpdatedAssociation()");
			}

			int iRetries = 0;
			while (iRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetries);
						continue;
					}
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
				catch (System.Net.Sockets.SocketException ex) { Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iRetries, ex, SessionInstance); }
				catch (Exception ex)
				{
					Logger.DoLog("PrinterInLine.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// The channel is looked up from the session manager on every call, by the service name and
		/// this object's session; no channel is held in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterInLine GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterInLine>("IPrinterInLine",SessionInstance);
		}


		/// <summary>
		/// Exposes the same channel to callers that work through the IProxy interface.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}


		#endregion
		#region Notifications

		/// <summary>
		/// Create notifications carry the association id as an int. Only the
		/// whispering-configuration association is handled here; every other id goes to the custom
		/// hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aID = (AssociationId) notificationCreate.AID_Int;
			switch (aID)
			{
				case AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration:
				{
					// A configuration that already exists with a non-zero OID is kept, and the
					// notification is ignored. A missing configuration, or one with OID 0, is
					// replaced by a proxy built from the notification.
					if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID == 0)
					{
						_fieldTheHermesStandardWhisperingConfiguration = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
					}
				} break;
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
				} break;
			}
		}

		/// <summary>
		/// Returns true when the deleted OID belongs to this object's configuration. In that case
		/// the named server parent, if any, drops it and the field is cleared. Other OIDs go to the
		/// custom hook, whose result is returned.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldTheHermesStandardWhisperingConfiguration != null)
			{
				if (_fieldTheHermesStandardWhisperingConfiguration.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
					}
					_fieldTheHermesStandardWhisperingConfiguration = null;
					return true;
				}
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in order, matching on the property id. SetVersionAndUpdate receives
		/// the packet's version together with the new value, and unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.PrinterInLine_InvertedOrientationInLine:
					{
						// The unboxing cast expects NewValue to hold a bool for this property; any
						// other type throws InvalidCastException.
						SetVersionAndUpdate(PropertyId.PrinterInLine_InvertedOrientationInLine, version, ref _fieldInvertedOrientationInLine, (bool) packet.NewValue);
					} break;
					case PropertyId.PrinterInLine_TheHermesStandardWhisperingConfiguration:
					{
						SetVersionAndUpdate(PropertyId.PrinterInLine_TheHermesStandardWhisperingConfiguration, version, ref _fieldTheHermesStandardWhisperingConfiguration, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration) packet.NewValue);
					} break;
					case PropertyId.PrinterInLine_PrinterRef:
					{
						// The printer arrives as an int OID. The reference variant receives the
						// cached proxy and the coupler together with that id.
						SetVersionAndUpdateReference(PropertyId.PrinterInLine_PrinterRef, version, ref _fieldPrinter, _fieldPrinterId,(int) packet.NewValue);
					} break;
					case PropertyId.PrinterInLine_ConveyorLaneCount:
					{
						SetVersionAndUpdate(PropertyId.PrinterInLine_ConveyorLaneCount, version, ref _fieldConveyorLaneCount, (int) packet.NewValue);
					} break;
					default:
					{
						OnCustomProcessUpdateNotification(packet);
					} break;
				}
			}
		}

		#endregion
		#region Server object / sub object navigation

		/// <summary>
		/// Public wrapper that logs and delegates to InternalFindObject. The finally block logs the
		/// outcome even when the search throws, in which case result is still null.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				result = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("PrinterInLine[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("PrinterInLine[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return result;
		}

		/// <summary>
		/// Like FindObject, but delegates to InternalFindObjectDeep, which also descends into the
		/// printer.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("PrinterInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("PrinterInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return result;
		}

		/// <summary>
		/// A null dictionary is rejected before anything is logged. The count logged in finally is
		/// the dictionary's total, including entries that were present before the call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("PrinterInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// A null list is rejected up front. Errors from the walk are logged and rethrown.
		/// </summary>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally-block reporting
		/// as FindObject.
		/// </summary>
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("PrinterInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("PrinterInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

			return result;
		}

		/// <summary>
		/// Logging wrapper; the finally block logs the boolean result whether it is true or false.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PrinterInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("PrinterInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
			}

			return result;
		}

		/// <summary>
		/// Reverses one recorded property change. Only the first entry of the operation is read,
		/// and the stored value is written back to the local field without any server call.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object oldValue = property.Value;

			switch(propertyId)
			{
				case PropertyId.PrinterInLine_InvertedOrientationInLine:
				{ 
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldInvertedOrientationInLine + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldInvertedOrientationInLine;
					// Example: with the field true and false recorded, the field becomes false.
					_fieldInvertedOrientationInLine = (bool) oldValue;
					oldValue = tmp;
				} break;
				case PropertyId.PrinterInLine_PrinterRef:
				{ 
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPrinter + "] Orig Value = [" + oldValue + "].", "Undo"); 
					var tmp = _fieldPrinter;
					// Restores the cached proxy and keeps the coupler consistent with it. A
					// restored printer sets the coupler to its OID; null sets it to 0.
					_fieldPrinter = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer) oldValue;
					if (_fieldPrinter != null)
					{
						_fieldPrinterId.SetOID(_fieldPrinter.OID, SessionInstance);
					}
					else
					{
						_fieldPrinterId.SetOID(0, SessionInstance);
					}
					oldValue = tmp;
				} break;
				case PropertyId.PrinterInLine_ConveyorLaneCount:
				{ 
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldConveyorLaneCount + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldConveyorLaneCount;
					_fieldConveyorLaneCount = (int) oldValue;
					oldValue = tmp;
				} break;
				default:
				{ 
					// Property ids not handled above go to the custom undo hook.
					oldValue = OnCustomUndo(propertyId, oldValue);
				} break;
			}
		}

		/// <summary>
		/// Searches this object, then the configuration's subtree, then the configuration itself,
		/// then the custom hook. The printer reference is not searched here.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid) return this;

				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					result = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObject(nOid);
					if (result != null) return result;
					if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid) return _fieldTheHermesStandardWhisperingConfiguration;
				}
				result = OnInternalFindObject(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Extends InternalFindObject by resolving the printer from its coupler when needed and
		/// searching its subtree. A deep search can therefore create a printer proxy.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
				if (OID == nOid) return this;

				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					result = _fieldTheHermesStandardWhisperingConfiguration.InternalFindObjectDeep(nOid);
					if (result != null) return result;
					if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid) return _fieldTheHermesStandardWhisperingConfiguration;
				}

				if (_fieldPrinter == null && _fieldPrinterId.IsLoaded)
				{
					_fieldPrinter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer>(SessionInstance, _fieldPrinterId);
				}

				if (_fieldPrinter != null)
				{
					result = _fieldPrinter.InternalFindObjectDeep(nOid);
					if (result != null) return result;
					if (_fieldPrinter.OID == nOid) return _fieldPrinter;
				}

				result = OnInternalFindObjectDeep(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// After the configuration's subtree, the printer is matched by its coupler id alone, so it
		/// is resolved only when that id equals the one sought. This object itself is never
		/// returned.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					result = _fieldTheHermesStandardWhisperingConfiguration.InternalFindServerObject(nServerObjectId);
					if (result != null) return result;
				}

				if (_fieldPrinterId.IsLoaded && _fieldPrinterId.OID == nServerObjectId)
				{
					if (_fieldPrinter == null)
					{
						_fieldPrinter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer>(SessionInstance, _fieldPrinterId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId ,_fieldPrinter.ObjectType);
					return _fieldPrinter;
				}

				result = OnInternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Collects the server objects below this one together with their depth. The level is
		/// raised by one first, so a call with level 0 records the printer at 1 and passes 1 down
		/// to the configuration and the printer.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				// Configurations that are resource objects are skipped.
				if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.IsResourceObject == false)
				{
					_fieldTheHermesStandardWhisperingConfiguration.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// When only loaded objects are wanted, the printer is not resolved, but a printer
				// that is already cached is still included.
				if (bOnlyIncludeLoaded == false)
				{
					if (_fieldPrinter == null && _fieldPrinterId.IsLoaded)
					{
						_fieldPrinter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Printer>(SessionInstance, _fieldPrinterId);
					}

				}

				if (_fieldPrinter != null && _fieldPrinter.IsServerObject)
				{
					// Dictionary.Add throws on a duplicate key, so this check keeps an existing
					// entry at its first level. The printer's own children are still walked again.
					if (dictServerObjects.ContainsKey(_fieldPrinter) == false)
					{
						dictServerObjects.Add(_fieldPrinter, nHierarchyLevel);
					}					
					_fieldPrinter.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Adds this object first, then the configuration's objects unless it is a resource or
		/// named object, then whatever the hook adds.
		/// </summary>
		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				if (_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.IsResourceObject == false && _fieldTheHermesStandardWhisperingConfiguration.IsNamedObject == false)
				{
					_fieldTheHermesStandardWhisperingConfiguration.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Checks this OID, then the configuration's subtree and the configuration itself, then the
		/// printer only if it is already resolved. Unlike the deep find, it never creates the
		/// printer proxy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid) return true;
				if (_fieldTheHermesStandardWhisperingConfiguration != null)
				{
					if (_fieldTheHermesStandardWhisperingConfiguration.InternalIsReferencedInHierarchy(nOid)) return true;
					if (_fieldTheHermesStandardWhisperingConfiguration.OID == nOid) return true;
				}
				if (_fieldPrinter != null)
				{
					if (_fieldPrinter.InternalIsReferencedInHierarchy(nOid)) return true;
					if (_fieldPrinter.OID == nOid) return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PrinterInLine.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
 	}
}
