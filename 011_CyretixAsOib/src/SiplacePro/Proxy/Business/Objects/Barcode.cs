#pragma warning disable 1591

#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using System.ServiceModel;
	using System.Net.Sockets;
	using Contracts.Data.Architecture.Notifications;
	using Proxy.Architecture.Interfaces;
	using Proxy.Architecture.BaseClasses;
	using Proxy.Architecture.Objects;
	using Proxy.Architecture.Attributes;
	using Proxy.Types;
	using Proxy.Architecture.Types;

	/// <summary>
	/// Stores barcodes.
	/// </summary>
	[Serializable()]
	public sealed class Barcode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
			/// <summary>
			/// Writes go to the server first and are mirrored locally only on success. Server
			/// notifications and undo change these fields directly. BarcodeString starts null while
			/// the other two start empty, so only its setter compares in a way that handles null.
			/// </summary>
			private string _fieldBarcodeString;
		private string _fieldFilter = "";
		private string _fieldBarcodeRangeEnd = "";

		/// <summary>
		/// Constructor of the <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// </summary>
		/// <remarks >Creates a new instance of the Barcode</remarks>
		/// <example>This sample shows how to use the Barcode constructor.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode = New Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(null, null, null)
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(null, null, null);
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(null, null, null);
		/// </code>
		/// </example>
		/// <param name = "strFilter">This member is an initial value for Filter.</param>
		/// <param name = "strBarcodeRangeEnd">This member is an initial value for BarcodeRangeEnd.</param>
		/// <param name = "strBarcodeString">This member is an initial value for BarcodeString.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Barcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Barcode(string strFilter, string strBarcodeRangeEnd, string strBarcodeString)
		{
			// Without a session argument, SessionInstance is whatever the parameterless base
			// constructor provides.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode(strFilter,strBarcodeRangeEnd,strBarcodeString)");
			}

			using (var ts = new TransactionScope(SessionInstance))
			{
				// Each pass is one attempt. ForceCheckAlive and HandleCommunicationError receive
				// the counter by reference, so they can change how many attempts remain. A
				// successful call leaves through break. Communication and socket errors go on to
				// the next attempt. Any other exception is logged and rethrown, which disposes the
				// scope without Commit.
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						// The server call is tried only when the service is known to be alive or
						// the session is still initializing. Otherwise this pass only runs the
						// liveness check and makes no server call.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							var dataClass = new Contracts.Data.Business.Objects.Barcode();
							// A null argument leaves the contract object's own default for that
							// property instead of sending null.
							if (strFilter != null)
								dataClass.Filter = strFilter;
							if (strBarcodeRangeEnd != null)
								dataClass.BarcodeRangeEnd = strBarcodeRangeEnd;
							if (strBarcodeString != null)
								dataClass.BarcodeString = strBarcodeString;
							// The server creates the object and returns its data, including the
							// OID that LoadData stores.
							var returnData = GetChannel().CreateWithInitialData(dataClass);


							LoadData(returnData);
							// Marks the service as alive after a successful round trip, so later
							// calls skip the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Barcode(string strFilter,string strBarcodeRangeEnd,string strBarcodeString): Got exception!", Logger.LogLevel.Error,
							ex);
						throw;
					}
				}
				ts.Commit();
			}

		}

		/// <summary>
		/// Constructor of the <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// </summary>
		/// <remarks >Creates a new instance of the Barcode</remarks>
		/// <example>This sample shows how to use the Barcode constructor.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode = New Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(null, null, null, session)
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(null, null, null, session);
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(null, null, null, session);
		/// </code>
		/// </example>
		/// <param name = "strFilter">This member is an initial value for Filter.</param>
		/// <param name = "strBarcodeRangeEnd">This member is an initial value for BarcodeRangeEnd.</param>
		/// <param name = "strBarcodeString">This member is an initial value for BarcodeString.</param>
		/// <param name="session">The session object to create the object in.</param>
		public Barcode(string strFilter, string strBarcodeRangeEnd, string strBarcodeString, Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode(strFilter,strBarcodeRangeEnd,strBarcodeString)");
			}

			using (var ts = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							var dataClass = new Contracts.Data.Business.Objects.Barcode();
							// A null argument leaves the contract object's own default for that
							// property instead of sending null.
							if (strFilter != null)
								dataClass.Filter = strFilter;
							if (strBarcodeRangeEnd != null)
								dataClass.BarcodeRangeEnd = strBarcodeRangeEnd;
							if (strBarcodeString != null)
								dataClass.BarcodeString = strBarcodeString;
							var returnData = GetChannel().CreateWithInitialData(dataClass);


							LoadData(returnData);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Barcode(string strFilter,string strBarcodeRangeEnd,string strBarcodeString, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,
							ex);
						throw;
					}
				}
				ts.Commit();
			}

		}
		
		/// <summary>
		/// All business rule hooks ignore their arguments and only reload the business rules.
		/// </summary>
		private void OnSetFilterAtBusinessRuleCheck(int index, string  newChar)
		{
		BusinessRuleReload(); 
		}
		private void OnSetFilterValidAtBusinessRuleCheck(int index)
		{
		BusinessRuleReload(); 
		}
		private void OnSetFilterInvalidAtBusinessRuleCheck(int index)
		{
		BusinessRuleReload(); 
		}
		private void OnSetValidNameBusinessRuleCheck(string barcodeString)
		{
		BusinessRuleReload(); 
		}
		private void OnBusinessRuleCheckSetBarcodeString()
		{
		//This brackets are needed for generated event handling in generated code files
		{BusinessRuleReload();} 
		}
		/// <summary>
		/// Runs once the whole object graph has been deserialized. The session is not taken from
		/// the serialized data but from Session.InitializingSessionForDeserialization.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// To fix MTA problem
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add the object to the cache manually, if it is a static object and it is not already in the cache
			if (_session != null && IsResourceObject)
			{
				// Runs only when a session was obtained and the object is a resource object.
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parents are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Constructor of the <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// </summary>
		/// <remarks >Creates a new instance of the Barcode</remarks>
		/// <example>This sample shows how to use the Barcode constructor.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode = New Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode()
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode();
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode();
		/// </code>
		/// </example>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Barcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Barcode()

		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode()");
			}

			// Unlike the constructors that take initial values, this creation runs without a
			// TransactionScope.
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						// Create takes no initial values; every field comes from the data the
						// server returns.
						var returnData = GetChannel().Create();


						LoadData(returnData);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode(): Got exception!", Logger.LogLevel.Error,
						ex);
					throw;
				}
			}

		}

		/// <summary>
		/// Constructor of the <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// </summary>
		/// <remarks >Creates a new instance of the Barcode</remarks>
		/// <example>This sample shows how to use the Barcode constructor.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode = New Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(session)
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(session);
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode(session);
		/// </code>
		/// </example>
		/// <param name="session">The session object to create the object in.</param>
		public Barcode(Session session)
			: base(session)

		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode()");
			}

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						// Create takes no initial values; every field comes from the data the
						// server returns.
						var returnData = GetChannel().Create();


						LoadData(returnData);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,
						ex);
					throw;
				}
			}

		}

		#region Internal Constructors & initializers

		/// <summary>
		/// Internal constructor of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// which creates a new <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// instance and initializes it with data from <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode" />.
		/// </summary>
		/// <remarks >
		///</remarks>
		/// <param name="data">The data object with data to populate the object with.</param>
		/// <param name="parent">The parent object of this object. Pass null for no parent.</param>
		/// <param name="session">The session module for the object.</param>
		internal Barcode(Contracts.Data.Business.Objects.Barcode data, IObject parent, Session session)
			: base(session)
		{

			SetParent(parent, true, true);
			LoadData(data);
			// Runs after LoadData has set the OID from the data.
			AddToServerObjectSubObjectCache(parent);

		}

		/// <summary>
		/// Internal constructor of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// which creates a new <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// instance and initializes it with data from <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode" />.
		/// </summary>
		/// <remarks >
		///</remarks>
		/// <param name="data">The data object with data to populate the object with.</param>
		/// <param name="parent">The parent object of this object. Pass null for no parent.</param>
		/// <param name="aid">The association id of this object.</param>
		/// <param name="session">The session module for the object.</param>
		internal Barcode(Contracts.Data.Business.Objects.Barcode data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{

			SetParent(parent, false, true);
			LoadData(data);

			// The association id is set after LoadData and before the object joins the parent's
			// cache.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);

		}

		/// <summary>
		/// Internal contructor of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// that is called from the server when the object is created by a channel call on the client that included
		/// advanced object creation.
		/// Creates a new <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// </summary>
		/// <remarks >
		///</remarks>
		/// <param name="parent">The parent object.</param>
		/// <param name="notificationCreate">The notification object.</param>
		/// <param name="session">The session module for the object.</param>
		internal Barcode(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)

		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Barcode);
			// The optional update in the create notification is the only source of property values
			// here. Without it the fields keep their initial values: empty filter and range end,
			// and a null barcode string.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked as loaded even when no update came with the notification.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);

		}
		/// <summary>
		/// Internal constructor of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// which creates a new <see cref = "Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode" />
		/// instance with default values.
		/// </summary>
		/// <remarks >
		///</remarks>
		/// <param name="parent">The parent object.</param>
		/// <param name="aid">The association id of this object.</param>
		/// <param name="session">The session module for the object.</param>
		internal Barcode(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Barcode);

			_aid = aid;
			// Marked as loaded with default values and without any server call. BarcodeString
			// stays null until it is set or a notification updates it.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

		}

		/// <summary>
		/// This method is called within the base class when LoadData is called with a base class contract data object type.
		/// It should be overridden in the Part object and the Barcode object in order to cast to the actual contract data object
		/// type of the Part or Barcode object.
		/// </summary>
		/// <param name="data">The contract data object.</param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without error.
			var contractObject = data as Contracts.Data.Business.Objects.Barcode;
			if (contractObject != null)
			{
				LoadData(contractObject);
			}
		}

		/// <summary>
		/// This method loads the Barcode with data from a Barcode.
		/// </summary>
		/// <param name="data">The data object.</param>
		internal void LoadData(Contracts.Data.Business.Objects.Barcode data)
		{
			
			// Loads of this object are serialized on LockObject.
			lock (LockObject)
			{
				// Loaded resource objects are never loaded twice. This early exit also skips the
				// OID remap, both cache adds and OnLoadDataComplete, so a Reload of such an object
				// changes nothing locally.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading Barcode with OID: {0}", data.OID);
				// IsLoaded stays false until the very end. If any step throws, the object remains
				// marked as not loaded.
				IsLoaded = false;

				// If the OID is negative the object was destroyed whilst we were not looking. 
				// Check if the OID has been remapped to a new value (OID must be negative)
				if (data.OID < 0)
				{
					// A negative OID without a mapping is kept as it is. The remap writes the new
					// OID back into the passed data object, so the caller's data object holds it
					// too.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);

				// Load NonServer properties
				base.LoadData(data);



				// Add the new proxy to the cache so object graph will be handled correctly
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// Values are copied straight from the data object. A null from the server is taken
				// as it is.
				_fieldFilter = data.Filter;
				_fieldBarcodeRangeEnd = data.BarcodeRangeEnd;
				_fieldBarcodeString = data.BarcodeString;

				// Add the object to the cache manually, if it is a static object and it is not already in the cache
				if (IsResourceObject)
				{
					// Resource objects also go into the static cache, in addition to the cache of
					// newly created objects above.
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}



				UpdateObjectType(ObjectType.Barcode);


				OnLoadDataComplete(data);
				// Set last, after OnLoadDataComplete, so the early return for resource objects
				// only applies once a load has fully finished.
				IsLoaded = true;

			}
		}






		#endregion

		#region Overridden Reload

		/// <summary>
		/// Forces the reloading of the object and its children from the server.
		/// </summary>
		/// <example>This sample shows how to use the Reload method.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// Try
		///    oBarcode = null
		///    oBarcode.Reload()
		/// Catch ex As System.Exception
		///    Console.WriteLine("Exception caught. {0}", ex.Message)
		/// End Try
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode = null;
		/// try
		/// {
		///    oBarcode.Reload();
		/// }
		/// catch (System.Exception ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}", ex.Message);
		/// }
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode = null;
		/// try
		/// {
		///    pBarcode-&gt;Reload();
		/// }
		/// catch(System.Exception* ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}",ex-&gt;Message);
		/// }
		/// </code>
		/// </example>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode.Reload()");
			}

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						Contracts.Data.Business.Objects.Barcode returnData = GetChannel().Reload(OID, ParentId, ServerObjectId);
						// For a resource object that is already loaded, LoadData returns at once,
						// so the data fetched here does not replace the local fields. Only objects
						// that are not resource objects are refreshed by Reload.
						LoadData(returnData);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.Reload(): Got exception!", Logger.LogLevel.Error,
						ex);
					throw;
				}
			}

		}

		#endregion

		#region Properties

		/// <summary>
		/// A filter is a pattern through which data is passed.  Use the Filter property to use
		/// portions of existing barcodes.  The filter may only contain any combination of 1' and 0's
		/// that is equal to the length of the BarcodeString property.
		/// </summary>
		/// <example>This sample shows how to use the Filter property.
		/// <code>
		/// [Visual Basic]
		/// Dim strFilter As System.String
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// 
		/// oBarcode = null
		/// strFilter=oBarcode.Filter
		/// 
		/// [C#]
		/// System.String strFilter;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// 
		/// oBarcode = null;
		/// strFilter=oBarcode.Filter;
		/// 
		/// [C++]
		/// System.String* strFilter;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// 
		/// pBarcode = null;
		/// strFilter=pBarcode-&gt;Filter;
		/// </code>
		/// </example>
		[RangeValue(40)]
		[DefaultValue("")]
		[Documentation("A filter is a pattern through which data is passed.  Use the Filter property to use portions of existing barcodes.  The filter may only contain any combination of 1' and 0's that is equal to the length of the BarcodeString property.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string Filter
		{
			get
			{
				return _fieldFilter;
			}

			set
			{

				// Assigning the current value returns here with no server call, no transaction and
				// no rollback entry.
				if (_fieldFilter.Equals(value)) return;

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								// The server is called before anything changes locally. If the
								// call throws, the field keeps its old value and no rollback entry
								// is written.
								GetChannel().set_Filter(OID, ParentId, ServerObjectId, value);
								// The old value is recorded before the field is overwritten.
								// Recording it after the assignment would store the new value, and
								// undo would then restore nothing.
								RollbackManager.Set(_fieldFilter, PropertyId.Barcode_Filter, this);
								_fieldFilter = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Barcode:string Filter: Got exception!", Logger.LogLevel.Error,
								ex);
							throw;
						}
					}
					ts.Commit();
				}
				
			}
		}

		/// <summary>
		/// User can assign a barcode range to a Board.  Thus, all individual boards which
		/// have a barcode from this range are manufactured according to the specifications for
		/// the board to which this range is assigned
		/// </summary>
		/// <example>This sample shows how to use the BarcodeRangeEnd property.
		/// <code>
		/// [Visual Basic]
		/// Dim strBarcodeRangeEnd As System.String
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// 
		/// oBarcode = null
		/// strBarcodeRangeEnd=oBarcode.BarcodeRangeEnd
		/// 
		/// [C#]
		/// System.String strBarcodeRangeEnd;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// 
		/// oBarcode = null;
		/// strBarcodeRangeEnd=oBarcode.BarcodeRangeEnd;
		/// 
		/// [C++]
		/// System.String* strBarcodeRangeEnd;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// 
		/// pBarcode = null;
		/// strBarcodeRangeEnd=pBarcode-&gt;BarcodeRangeEnd;
		/// </code>
		/// </example>
		[RangeValue(40)]
		[DefaultValue("")]
		[Documentation("User can assign a barcode range to a Board.  Thus, all individual boards which have a barcode from this range are manufactured according to the specifications for the board to which this range is assigned")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string BarcodeRangeEnd
		{
			get
			{
				return _fieldBarcodeRangeEnd;
			}

			set
			{

				// Assigning the current value returns here with no server call, no transaction and
				// no rollback entry.
				if (_fieldBarcodeRangeEnd.Equals(value)) return;

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().set_BarcodeRangeEnd(OID, ParentId, ServerObjectId, value);
								// Same order as in Filter: the server call first, then the old
								// value is recorded for rollback, then the field changes.
								RollbackManager.Set(_fieldBarcodeRangeEnd, PropertyId.Barcode_BarcodeRangeEnd, this);
								_fieldBarcodeRangeEnd = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Barcode:string BarcodeRangeEnd: Got exception!", Logger.LogLevel.Error,
								ex);
							throw;
						}
					}
					ts.Commit();
				}
				
			}
		}

		/// <example>This sample shows how to use the BarcodeString property.
		/// <code>
		/// [Visual Basic]
		/// Dim strBarcodeString As System.String
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// 
		/// oBarcode = null
		/// strBarcodeString=oBarcode.BarcodeString
		/// 
		/// [C#]
		/// System.String strBarcodeString;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// 
		/// oBarcode = null;
		/// strBarcodeString=oBarcode.BarcodeString;
		/// 
		/// [C++]
		/// System.String* strBarcodeString;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// 
		/// pBarcode = null;
		/// strBarcodeString=pBarcode-&gt;BarcodeString;
		/// </code>
		/// </example>
		[Model(true)]
		public string BarcodeString
		{
			get
			{
				return _fieldBarcodeString;
			}

			set
			{

				// The static string.Equals treats two nulls as equal and tolerates a null field.
				// That matters here because the barcode string starts out null. Assigning an equal
				// value also skips the business rule check at the end.
				if (string.Equals(_fieldBarcodeString, value)) return;

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().set_BarcodeString(OID, ParentId, ServerObjectId, value);
								// Same order as in Filter: the server call first, then the old
								// value is recorded for rollback, then the field changes.
								RollbackManager.Set(_fieldBarcodeString, PropertyId.Barcode_BarcodeString, this);
								_fieldBarcodeString = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Barcode:string BarcodeString: Got exception!", Logger.LogLevel.Error,
								ex);
							throw;
						}
					}
					ts.Commit();
				}
				// Runs only after the transaction has committed. An early return for an equal
				// value, or an exception from the loop, skips it. Of the three setters, only this
				// one triggers a rule reload; Filter and BarcodeRangeEnd do not.
				OnBusinessRuleCheckSetBarcodeString();
			}
		}

		#endregion

		#region Methods

		/// <example>This sample shows how to use SetValidName.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// 
		/// Try
		///    oBarcode = null
		///    oBarcode.SetValidName(null)
		/// Catch ex As System.Exception
		///    Console.WriteLine("Exception caught. {0}", ex.Message)
		/// End Try
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// 
		/// try
		/// {
		///    oBarcode = null;
		///    oBarcode.SetValidName(null);
		/// }
		/// catch (System.Exception ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}", ex.Message);
		/// }
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// 
		/// try
		/// {
		///    pBarcode = null;
		///    pBarcode-&gt;SetValidName(null);
		/// }
		/// catch(System.Exception* ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}",ex-&gt;Message);
		/// }
		/// </code>
		/// </example>
		public void SetValidName(string barcodeString)
		{
			try
			{
				var paramBarcodeString = barcodeString;
				

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								// Inside the loop only communication and socket errors are caught.
								// Any other exception leaves through the outer catch, which logs
								// and rethrows after the scope has been disposed without Commit.
								GetChannel().SetValidName(OID, ParentId, ServerObjectId
		, paramBarcodeString
								);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					ts.Commit();
				}
				

			// The rule check runs only after the commit and receives the caller's original
			// argument.
			OnSetValidNameBusinessRuleCheck(barcodeString);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.SetValidName(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the char at the specified index .<seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode.BarcodeString"/> 
		/// </summary>
		/// <example>This sample shows how to use GetIfCharUsed.
		/// <code>
		/// [Visual Basic]
		/// Dim pChar As System.String
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// Dim index As Integer
		/// 
		/// Try
		///    oBarcode = null
		///    oBarcode.GetIfCharUsed(index, pChar)
		/// Catch ex As System.Exception
		///    Console.WriteLine("Exception caught. {0}", ex.Message)
		/// End Try
		/// 
		/// [C#]
		/// System.String pChar;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// int index;
		/// 
		/// try
		/// {
		///    oBarcode = null;
		///    oBarcode.GetIfCharUsed(index, out pChar);
		/// }
		/// catch (System.Exception ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}", ex.Message);
		/// }
		/// 
		/// [C++]
		/// System.String* pChar;
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// int index;
		/// 
		/// try
		/// {
		///    pBarcode = null;
		///    pBarcode-&gt;GetIfCharUsed(index, __out pChar);
		/// }
		/// catch(System.Exception* ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}",ex-&gt;Message);
		/// }
		/// </code>
		/// </example>
		public void GetIfCharUsed(int index, out string pChar)
		{
			try
			{
				var paramIndex = index;
				

				var paramPChar = string.Empty;
				// The out value is set to empty before any call, so the caller gets an empty
				// string if no attempt returns a value.
				pChar = string.Empty;

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().GetIfCharUsed(OID, ParentId, ServerObjectId
		, paramIndex
		, out paramPChar
								);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					// The server's value is copied out inside the scope, before Commit.
					pChar = paramPChar;
					ts.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.GetIfCharUsed(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the char at the specified index .<seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode.Filter"/> 
		/// </summary>
		/// <example>This sample shows how to use SetFilterAt.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// Dim index As Integer
		/// Dim newChar As System.String
		/// 
		/// Try
		///    oBarcode = null
		///    oBarcode.SetFilterAt(index, newChar)
		/// Catch ex As System.Exception
		///    Console.WriteLine("Exception caught. {0}", ex.Message)
		/// End Try
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// int index;
		/// System.String newChar;
		/// 
		/// try
		/// {
		///    oBarcode = null;
		///    oBarcode.SetFilterAt(index, newChar);
		/// }
		/// catch (System.Exception ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}", ex.Message);
		/// }
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// int index;
		/// System.String* newChar;
		/// 
		/// try
		/// {
		///    pBarcode = null;
		///    pBarcode-&gt;SetFilterAt(index, newChar);
		/// }
		/// catch(System.Exception* ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}",ex-&gt;Message);
		/// }
		/// </code>
		/// </example>
		public void SetFilterAt(int index, string newChar)
		{
			try
			{
				var paramIndex = index;
				
				
				var paramNewChar = newChar;
				

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().SetFilterAt(OID, ParentId, ServerObjectId
		, paramIndex
		, paramNewChar
								);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					ts.Commit();
				}
				

			// The rule check runs only after the commit. An exception from the server call skips
			// it.
			OnSetFilterAtBusinessRuleCheck(index, newChar);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.SetFilterAt(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the char at the specified index in the filter to valid.<seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode.Filter"/>
		///  SetCharAt is automatically called, when this method is called. <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode.SetFilterAt"/>
		/// </summary>
		/// <example>This sample shows how to use SetFilterValidAt.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// Dim index As Integer
		/// 
		/// Try
		///    oBarcode = null
		///    oBarcode.SetFilterValidAt(index)
		/// Catch ex As System.Exception
		///    Console.WriteLine("Exception caught. {0}", ex.Message)
		/// End Try
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// int index;
		/// 
		/// try
		/// {
		///    oBarcode = null;
		///    oBarcode.SetFilterValidAt(index);
		/// }
		/// catch (System.Exception ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}", ex.Message);
		/// }
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// int index;
		/// 
		/// try
		/// {
		///    pBarcode = null;
		///    pBarcode-&gt;SetFilterValidAt(index);
		/// }
		/// catch(System.Exception* ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}",ex-&gt;Message);
		/// }
		/// </code>
		/// </example>
		public void SetFilterValidAt(int index)
		{
			try
			{
				var paramIndex = index;
				

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().SetFilterValidAt(OID, ParentId, ServerObjectId
		, paramIndex
								);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					ts.Commit();
				}
				

			// The rule check runs only after the commit. An exception from the server call skips
			// it.
			OnSetFilterValidAtBusinessRuleCheck(index);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.SetFilterValidAt(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the char at the specified index in the filter to invalid .<seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode.Filter"/> 
		/// SetCharAt is automatically called, when this method is called. <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode.SetFilterAt"/>
		/// </summary>
		/// <example>This sample shows how to use SetFilterInvalidAt.
		/// <code>
		/// [Visual Basic]
		/// Dim oBarcode As Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode
		/// Dim index As Integer
		/// 
		/// Try
		///    oBarcode = null
		///    oBarcode.SetFilterInvalidAt(index)
		/// Catch ex As System.Exception
		///    Console.WriteLine("Exception caught. {0}", ex.Message)
		/// End Try
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode oBarcode;
		/// int index;
		/// 
		/// try
		/// {
		///    oBarcode = null;
		///    oBarcode.SetFilterInvalidAt(index);
		/// }
		/// catch (System.Exception ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}", ex.Message);
		/// }
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode* pBarcode;
		/// int index;
		/// 
		/// try
		/// {
		///    pBarcode = null;
		///    pBarcode-&gt;SetFilterInvalidAt(index);
		/// }
		/// catch(System.Exception* ex)
		/// {
		///    Console.WriteLine("Exception caught. {0}",ex-&gt;Message);
		/// }
		/// </code>
		/// </example>
		public void SetFilterInvalidAt(int index)
		{
			try
			{
				var paramIndex = index;
				

				using (var ts = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
								GetChannel().SetFilterInvalidAt(OID, ParentId, ServerObjectId
		, paramIndex
								);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					ts.Commit();
				}
				

			// The rule check runs only after the commit. An exception from the server call skips
			// it.
			OnSetFilterInvalidAtBusinessRuleCheck(index);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.SetFilterInvalidAt(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}
		#endregion
		/// <summary>
		/// Tells the barcode server that the barcode proxy *this now has
		/// new association id.
		/// Do not use this method. It is auto-generated for internal use only.
		/// </summary>
		/// <remarks >
		/// Updates the barcode server (not back end storage) by informing
		/// the barcode's parent about the new association id.
		/// </remarks>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode.OnUpdatedAssociation()");
			}

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						// The association id is sent as its integer value.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Barcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error,
						ex);
					throw;

				}
			}
		}

		/// <summary>
		/// Gets a typed service channel.
		/// </summary>
		/// <returns>The service cannel.</returns>
		private Contracts.Service.Business.Objects.IBarcode GetChannel()
		{
			// Fetched on every attempt rather than once per call, so each retry asks the session
			// manager again for the IBarcode channel.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IBarcode>("IBarcode", SessionInstance);
		}

		/// <summary>
		/// Returns the devices service channel.
		/// Do not use this method. It is auto-generated for internal use only.
		/// </summary>
		object IProxy.GetProxy()
		{
			// Returns the same typed channel as the private accessor.
			return GetChannel();
		}

		#region Internal Notification Process

		/// <summary>
		/// Processes created sub objects from the Notification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			//if notification create has a update in it, we can ignore it
			//(since the constructor takes care of loading the data)
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Determines whether any of the server objects or sub-objects in the tree matches the delete sub objects notification.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes update object from the Notification.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they arrive. Unlike the setters, these updates make
			// no server call and record no rollback entry.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int packetVersion = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.Barcode_Filter:

						// NewValue must be a string or null, or the cast throws
						// InvalidCastException. The field is passed by reference so that
						// SetVersionAndUpdate can write it together with the property version.
						SetVersionAndUpdate(PropertyId.Barcode_Filter, packetVersion, ref _fieldFilter, (string)packet.NewValue);
						break;
						
					case PropertyId.Barcode_BarcodeRangeEnd:

						SetVersionAndUpdate(PropertyId.Barcode_BarcodeRangeEnd, packetVersion, ref _fieldBarcodeRangeEnd, (string)packet.NewValue);
						break;
						
					case PropertyId.Barcode_BarcodeString:

						SetVersionAndUpdate(PropertyId.Barcode_BarcodeString, packetVersion, ref _fieldBarcodeString, (string)packet.NewValue);
						break;
						
					default:

						// Property ids that this class does not handle go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;

				}
			}
		}

		#endregion

		#region IServerNode Members

		/// <summary>
		/// Looks through its objects and sub-objects to find an object based on the oid.
		/// If no object is found it will return null.
		/// </summary>
		/// <param name="nOid">The OID of the object being searched for.</param>
		/// <example>This sample shows how to use the FindObject method.
		/// <code>
		/// [Visual Basic]
		/// Dim nOid As Integer
		/// Dim oServerNode As Cyretix.As.Oib.SiplacePro.Proxy.NNode = null
		/// Dim oObject As Cyretix.As.Oib.SiplacePro.Proxy.IObject
		/// 
		/// oObject = oServerNode.FindObject(nOid)
		/// 
		/// [C#]
		/// int nOid;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode oServerNode = null;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject oObject;
		/// 
		/// oObject = oServerNode.FindObject(nOid);
		/// 
		/// [C++]
		/// int nOid;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode* pServerNode = null;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject* pObject;
		/// 
		/// pObject = pServerNode-&gt;FindObject(nOid);
		/// </code>
		/// </example>
		public override IObject FindObject(int nOid)
		{
			IObject iObject = null;
			// Only the start message depends on the debug level. The result in finally is logged
			// every time, also when the search throws, and then it reads as not found.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{1}]:FindObject({0})", nOid,OID);
			}
			try
			{
				iObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.FindObject(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
					Logger.DoLog("Barcode[{2}].FindObject({0}) found object type: {1}", nOid, iObject.GetType().Name,OID);
				}
				else
				{
					Logger.DoLog("Barcode[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return iObject;
		}

		/// <summary>
		/// Looks through its objects and sub-objects to find an object based on the oid.
		/// If no object is found it will return null.
		/// This method is slower than FindObject because also all sub objects were searched.
		/// </summary>
		/// <param name="nOid">The OID of the object being searched for.</param>
		/// <example>This sample shows how to use the FindObjectDeep method.
		/// <code>
		/// [Visual Basic]
		/// Dim nOid As Integer
		/// Dim oServerNode As Cyretix.As.Oib.SiplacePro.Proxy.NNode = null
		/// Dim oObject As Cyretix.As.Oib.SiplacePro.Proxy.IObject
		/// 
		/// oObject = oServerNode.FindObjectDeep(nOid)
		/// 
		/// [C#]
		/// int nOid;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode oServerNode = null;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject oObject;
		/// 
		/// oObject = oServerNode.FindObjectDeep(nOid);
		/// 
		/// [C++]
		/// int nOid;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode* pServerNode = null;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject* pObject;
		/// 
		/// pObject = pServerNode-&gt;FindObjectDeep(nOid);
		/// </code>
		/// </example>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject iObject = null;
			if (Logger.IsDebugEnabled)
			{
			Logger.DoLog("Starting Barcode[{1}]:FindObjectDeep({0})", nOid,OID);
			}
			try
			{
				iObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
					Logger.DoLog("Barcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iObject.GetType().Name,OID);
				}
				else
				{
					Logger.DoLog("Barcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return iObject;
		}

		/// <summary>
		/// Adds the ServerObject node's child objects to an array.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True if the unloaded child objects are returned also. False if only the loaded objects should be returned.</param>
		/// <param name="nHierarchyLevel">The starting hierarchy level.</param>
		/// <param name="dictServerObjects">The dictionary of server objects with its hierarchy level.</param>
		/// <example>This sample shows how to use the GetChildServerObjects method.
		/// <code>
		/// [Visual Basic]
		/// Dim dictServerObjects As IDictionary
		/// Dim bOnlyIncludeLoaded As Boolean
		/// Dim nHierarchyLevel As Integer
		/// Dim oServerNode As Cyretix.As.Oib.SiplacePro.Proxy.NNode = null
		/// 
		/// oServerNode.GetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects)
		/// 
		/// [C#]
		/// IDictionary dictServerObjects;
		/// bool bOnlyIncludeLoaded;
		/// int nHierarchyLevel;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode oServerNode = null;
		/// 
		/// oServerNode.GetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		/// 
		/// [C++]
		/// IDictionary* dictServerObjects;
		/// bool bOnlyIncludeLoaded;
		/// int nHierarchyLevel;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode* pServerNode = null;
		/// 
		/// pServerNode-&gt;GetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		/// </code>
		/// </example>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, so a null argument is thrown without being logged as an
			// error.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Barcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count, including entries that were already present
				// before the call.
				Logger.DoLog("Barcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Adds the node's child objects to a array list.
		/// </summary>
		/// <param name="childObjects">Result objects</param>
		/// <example>This sample shows how to use the GetChildSubObjects method.
		/// <code>
		/// [Visual Basic]
		/// Dim childObjects As IList
		/// Dim oServerNode As Cyretix.As.Oib.SiplacePro.Proxy.NNode = null
		/// 
		/// oServerNode.GetChildSubObjects(childObjects)
		/// 
		/// [C#]
		/// IList childObjects;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode oServerNode = null;
		/// 
		/// oServerNode.GetChildSubObjects(childObjects);
		/// 
		/// [C++]
		/// IList* childObjects;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode* pServerNode = null;
		/// 
		/// pServerNode-&gt;GetChildSubObjects(childObjects);
		/// </code>
		/// </example>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Checked before the try, so a null argument is thrown without being logged as an
			// error.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Looks through its objects and sub-objects to find a ServerObject based on the server object unique id.
		/// If no object is found it will return null.
		/// </summary>
		/// <param name="nServerObjectId">The server object id of the object being searched for.</param>
		/// <example>This sample shows how to use the FindServerObject method.
		/// <code>
		/// [Visual Basic]
		/// Dim oServerNode As Cyretix.As.Oib.SiplacePro.Proxy.NNode = null
		/// Dim nServerObjectId As Integer
		/// Dim oObject As Cyretix.As.Oib.SiplacePro.Proxy.IObject
		/// 
		/// oObject = oServerNode.FindServerObject(nServerObjectId)
		/// 
		/// [C#]
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode oServerNode = null;
		/// int nServerObjectId;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject oObject;
		/// 
		/// oObject = oServerNode.FindServerObject(nServerObjectId);
		/// 
		/// [C++]
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode* pServerNode = null;
		/// int nServerObjectId;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject* pObject;
		/// 
		/// pObject = pServerNode-&gt;FindServerObject(nServerObjectId);
		/// </code>
		/// </example>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject iObject = null;
		if (Logger.IsDebugEnabled)
			{
			Logger.DoLog("Starting Barcode[{1}]:FindServerObject({0})", nServerObjectId,OID);
			}
			try
			{
				iObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.FindServerObject(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
			finally
			{
				if (iObject != null)
				{
					Logger.DoLog("Barcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iObject.GetType().Name,OID);
				}
				else
				{
					Logger.DoLog("Barcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return iObject;
		}

		/// <summary>
		/// Looks through its objects and sub-objects to find a sub object or the server object itself that references the oid.
		/// </summary>
		/// <param name="nOid">The OID of the object being searched for.</param>
		/// <example>This sample shows how to use the IsReferencedInHierarchy method.
		/// <code>
		/// [Visual Basic]
		/// Dim nOid As Integer
		/// Dim oServerNode As Cyretix.As.Oib.SiplacePro.Proxy.NNode = null
		/// Dim oObject As Cyretix.As.Oib.SiplacePro.Proxy.IObject
		/// 
		/// oObject = oServerNode.IsReferencedInHierarchy(nOid)
		/// 
		/// [C#]
		/// int nOid;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode oServerNode = null;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject oObject;
		/// 
		/// oObject = oServerNode.IsReferencedInHierarchy(nOid);
		/// 
		/// [C++]
		/// int nOid;
		/// Cyretix.As.Oib.SiplacePro.Proxy.NNode* pServerNode = null;
		/// Cyretix.As.Oib.SiplacePro.Proxy.IObject* pObject;
		/// 
		/// pObject = pServerNode-&gt;IsReferencedInHierarchy(nOid);
		/// </code>
		/// </example>
		/// <returns>False if the object is not found.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bExists=false;
			if (Logger.IsDebugEnabled)
			{
			Logger.DoLog("Starting Barcode[{1}]:IsReferencedInHierarchy({0})", nOid,OID);
			}
			try
			{
				bExists = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
			finally
			{
				// Logged even when the search throws, and then it reports false.
				Logger.DoLog("Barcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bExists, OID);
			
			}
			return bExists;
		}

		#endregion
							#region IOwnerUndo Members

		void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			// Only the first entry of the operation is used.
			var undoProp = operation[0];
			var propId = undoProp.Id;
			var boxedNewValue = undoProp.Value;

			switch (propId)
			{
				case PropertyId.Barcode_Filter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldFilter + "] Orig Value = [" + boxedNewValue + "].", "Undo");
					object savedOldFilterValue = _fieldFilter;
					// The field is set locally only. Undo makes no server call and records no new
					// rollback entry.
					_fieldFilter = (string)boxedNewValue;
					boxedNewValue = savedOldFilterValue;
					break;

				case PropertyId.Barcode_BarcodeRangeEnd:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldBarcodeRangeEnd + "] Orig Value = [" + boxedNewValue + "].", "Undo");
					object savedOldBarcodeRangeEndValue = _fieldBarcodeRangeEnd;
					_fieldBarcodeRangeEnd = (string)boxedNewValue;
					boxedNewValue = savedOldBarcodeRangeEndValue;
					break;

				case PropertyId.Barcode_BarcodeString:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldBarcodeString + "] Orig Value = [" + boxedNewValue + "].", "Undo");
					object savedOldBarcodeStringValue = _fieldBarcodeString;
					_fieldBarcodeString = (string)boxedNewValue;
					boxedNewValue = savedOldBarcodeStringValue;
					break;

				default:
					// Property ids that this class does not handle go to OnCustomUndo.
					boxedNewValue = OnCustomUndo(propId, boxedNewValue);
					break;
			}
			

		}

		#endregion

		#region internal methods



		/// <summary>
		/// Internal Search for Object in Containment hierarchy
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// The object matches itself by OID before the hook searches any further.
				if (OID == nOid)
				{
					return this;
				}
				IObject objectResult = null;

				objectResult = OnInternalFindObject(nOid);
				
				return objectResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Internal Search for Object in Deep Containment hierarchy
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objectResult = null;

				if (OID == nOid)
				{
					return this;
				}

				objectResult = OnInternalFindObjectDeep(nOid);

				return objectResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Internal Search for Object in ServerObject hierarchy
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objectResult = null;

				// No comparison with this object's own ids is made here; the result comes only
				// from OnInternalFindServerObject.
				objectResult = OnInternalFindServerObject(nServerObjectId);

				return objectResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Internal list of all child objects in the containment hierarchy
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below this node: called with 2, the hook
				// receives 3. The caller's value does not change, since the int is passed by
				// value.
				nHierarchyLevel++;


				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}
		/// <summary>
		/// Returns all SubObjects in this and its childs
		/// recursively.
		/// </summary>
		/// <param name="childObjects">References class that stores all subobjects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, with no check for entries already in
				// the list, so repeated calls add it again.
				childObjects.Add(this);


				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		/// <summary>
		/// Internal Search for Object Reference in Hierarchy
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				//either we are the referenced in hierarchy our we search our containment hierarchy for referenced object
				if (OID == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Barcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,
					ex);
				throw;
			}
		}

		#endregion
	}
}
