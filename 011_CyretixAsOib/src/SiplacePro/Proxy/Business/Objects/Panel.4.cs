namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
	using UndefinedObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.UndefinedObject;
	using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
	using DomainObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.DomainObject;
	using ListItem = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ListItem;
	using JobCompositeObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.JobCompositeObject;
	using UndefinedObjectProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.UndefinedObjectProxy;
	using ObjectBaseProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBaseProxy;
	using TableProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.TableProxy;
	using DomainObjectProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.DomainObjectProxy;
	using ListItemProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ListItemProxy;
	using JobCompositeObjectProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.JobCompositeObjectProxy;
	using StringHelper = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Helpers.StringHelper;
	using ISession = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.ISession;
	using IUndo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo;
	using IObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;
	using IIncrementalSetter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IIncrementalSetter;
	using IFreezeBackup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IFreezeBackup;
	using IProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy;
	using IProcess = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProcess;
	using IFreezable = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IFreezable;
	using DatabaseObjectReferenceHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.DatabaseObjectReferenceHelper;
	using ReliableChannelHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;
	using Attribute = System.Attribute;
	using Enum = System.Enum;
	using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
	using ExceptionHelper = Cyretix.As.Oib.Common.Proxy.Logging.ExceptionHelper;

	/// <summary>
	/// Type: Proxy Business class.<br/>
	/// Description: Proxy Business class for Panel class. Use it to access a "Panel" object. Object is serializable so that it can
	/// be transferred between a server and a client. A "Panel" object is marked with the domain object attribute (DomainObject). Use by
	/// adding a using declaration in the head of a CodeBehind File where you wnat to use a "Panel" object.
	/// </summary>
	public sealed partial class Panel : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IProxy, IUndo, IDeserializationCallback	{

		#region Properties

		/// <summary>
		/// Documentation: Offset Y vector relative to the parent object in mm's.
		/// The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// Default: 0.0 mm.
		/// (Property: OffsetY; Type: Double; ReadOnly: False)
		/// </summary>
        [RangeValue((double)-1.7976931348623157E+308, (double)1.7976931348623157E+308)]
        [DefaultValue((Object)0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
        [Model(true)]
		public double OffsetY {
			// Unlike the other properties, this getter reads only the local field and makes no
			// server call, so it shows the value this client last set or received.
			get {
				return _fieldOffsetY;

			}
			// Every successful set runs in this order: the server call, then the rollback entry
			// with the old value, then the local field. If the server call throws, the field keeps
			// its old value and no rollback entry is recorded.
			set {
				//if no values are actually changed then do nothing
				if(_fieldOffsetY.Equals(value))
				{
					// Equal values return before any transaction or server call, so
					// OnBusinessRuleCheckSetOffsetY is not raised for them. double.Equals treats
					// NaN as equal to NaN, so setting NaN twice is also skipped.
					return;
				}

				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					// Each pass makes one attempt. The helpers below take index by ref, so they
					// can move the counter and change how many passes are left. A pass that only
					// checks whether the service is alive does not break, so the loop goes on to
					// the next pass.
					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							// While the session is initializing, the call is tried even if the
							// service is marked as not alive.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								// No server call is made on this pass. The write is only tried on
								// a later pass, after the service is seen as alive or
								// initializing.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime

								//backup structure at server (if !IsInitializing)
								this.GetChannel().set_OffsetY(OID, base.ParentId, base.ServerObjectId,(System.Double)value);

								//backup value at client instance
								RollbackManager.Set(_fieldOffsetY, PropertyId.Panel_OffsetY, this);

								//finally change value at the client instance
								_fieldOffsetY = value;
								// A successful call marks the service as alive, so later calls
								// skip the alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							// Only WCF communication errors and socket errors count as retryable.
							// The helper decides, through index, whether another pass follows.
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							// Any other exception is logged and rethrown at once. The transaction
							// is then disposed without Commit, and the local field stays
							// unchanged.
							Logger.DoLog("Panel:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// This line is reached only if no exception left the loop.
					transaction.Commit();
				}

				// This runs after the commit and outside the transaction. An exception thrown here
				// does not undo the value already stored.
				OnBusinessRuleCheckSetOffsetY();
			}
		}

		/// <summary>
		/// Documentation: <definitionRef href="ObjectLengthXDocu"/>
		/// (Property: SizeX; Type: Double; ReadOnly: False)
		/// </summary>
        [RangeValue((double)0, (double)2000)]
        [DefaultValue((Object)25)]
        [Documentation("Specify the panel width")]
        [Model(false)]
		public double SizeX {
			// Each read is a remote call with its own retry loop. Nothing is cached locally, so
			// reading a value twice costs two round trips.
			get {
				// The result stays 0 unless a server read succeeds.
				double result = default(double);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							result = (System.Double) GetChannel().get_SizeX(OID, base.ParentId, base.ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			} 
			// This setter has no equality check and writes no local field or rollback entry. Every
			// set goes to the server, even when the value is unchanged. The 0 to 2000 limit in
			// RangeValue is not checked in this code, so the value is sent as given.
			set {
				
				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime
								//backup structure at server (if !IsInitializing)
								GetChannel().set_SizeX(OID, base.ParentId, base.ServerObjectId, (System.Double) value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:double SizeX: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}
		/// <summary>
		/// Documentation: <definitionRef href="ObjectLengthYDocu"/>
		/// (Property: SizeY; Type: Double; ReadOnly: False)
		/// </summary>
        [RangeValue((double)0, (double)2000)]
        [DefaultValue((Object)20)]
        [Documentation("Specify the panel height")]
        [Model(false)]
		public double SizeY {
			get {
				double result = default(double);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							result = (System.Double) GetChannel().get_SizeY(OID, base.ParentId, base.ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			} 
			// This works the same as the SizeX setter: no equality check, no local backup, and the
			// RangeValue limit is not checked here.
			set {
				
				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime
								//backup structure at server (if !IsInitializing)
								GetChannel().set_SizeY(OID, base.ParentId, base.ServerObjectId, (System.Double) value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:double SizeY: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}
		/// <summary>
		/// Documentation: <definitionRef href="ObjectSizePointDocu"/>
		/// (Property: Size; Type: PolygonPoint referenced object; ReadOnly: False)
		/// </summary>
        [Model(false)]
		public PolygonPoint Size {
			// The server returns a contract object, which is turned into a PolygonPoint proxy
			// bound to this session and this panel.
			get {
				PolygonPoint result = default(PolygonPoint);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint tmpBackingField = GetChannel().get_SizeNi(OID, base.ParentId, base.ServerObjectId);
							// If the server returns null, the getter returns null and no proxy is
							// created.
							if (tmpBackingField != null) {
								result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint>(SessionInstance, tmpBackingField, this, true);
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			} 
			set {
				// Reading Size here is a full remote read with retries. It happens before the
				// transaction starts, so it is not part of the write that follows.
				PolygonPoint oldValue = Size;
				// The set is skipped when both values are null, or when the current value Equals
				// the new one. Setting a value while the current one is null always goes on to the
				// server.
				if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
				{
					return;
				}

				// This runs before the transaction and also when value is null.
				ValidateObjectSessionInstances(value);

				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime
								
								//backup structure at server (if !IsInitializing)
								if (value != null) {
									// A non-null value is linked by its OID through the Ref call.
									// Clearing uses the other call with a null id.
									this.GetChannel().set_SizeRef(OID, base.ParentId, base.ServerObjectId,(System.Nullable<int>)value.OID);
								} else {
									this.GetChannel().set_Size(OID, base.ParentId, base.ServerObjectId,(System.Nullable<int>)null);
								}
							
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:ProxyBiz.PolygonPoint Size: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}
		/// <summary>
		/// Documentation: Specify if the Panel is Mirrored or not.<br/>
		/// (Property: Mirrored; Type: Boolean; ReadOnly: False)
		/// </summary>
        [DefaultValue((Object)false)]
        [Documentation("Specify if the Panel is Mirrored or not.")]
        [Model(false)]
		public bool Mirrored {
			get {
				bool result = default(bool);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							result = (System.Boolean) GetChannel().get_Mirrored(OID, base.ParentId, base.ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			} 
			// Like SizeX, this setter always calls the server and keeps no local copy or rollback
			// entry.
			set {
				
				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime
								//backup structure at server (if !IsInitializing)
								GetChannel().set_Mirrored(OID, base.ParentId, base.ServerObjectId, (System.Boolean) value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:bool Mirrored: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}


		/// <summary>
		/// Documentation: Returns a static string Array of the available InkSpots for this Panel<br/>
		/// (Property: InkSpotNameList; Type: ArrayList; ReadOnly: True)
		/// </summary>
        [Documentation("Returns a static string Array of the available InkSpots for this Panel")]
        [Model(false)]
		public System.Collections.ArrayList InkSpotNameList {
			// This property is read-only. Each read fetches a new list from the server. This class
			// sends nothing back when the returned list is changed.
			get {
				System.Collections.ArrayList result = default(System.Collections.ArrayList);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							result = 
							(System.Collections.ArrayList) GetChannel().get_InkSpotNameList(OID, base.ParentId, base.ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			}
		}


		/// <summary>
		/// Documentation: <definitionRef href="BarcodeFiducialDocu"/>
		/// (Property: BarcodeFiducial; Type: FiducialPlacement referenced object; ReadOnly: False)
		/// </summary>
        [Model(false)]
		public FiducialPlacement BarcodeFiducial {
			get {
				FiducialPlacement result = default(FiducialPlacement);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement tmpBackingField = GetChannel().get_BarcodeFiducialNi(OID, base.ParentId, base.ServerObjectId);
							// A null from the server means no barcode fiducial is linked, and the
							// getter returns null.
							if (tmpBackingField != null) {
								result = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, tmpBackingField, this, true);
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			} 
			set {
				// This reads the current fiducial from the server before the equality check, which
				// adds a round trip to every set.
				FiducialPlacement oldValue = BarcodeFiducial;
				if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
				{
					return;
				}

				ValidateObjectSessionInstances(value);

				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime
								
								//backup structure at server (if !IsInitializing)
								if (value != null) {
									// The fiducial is linked by its OID. A null value clears the
									// link through set_BarcodeFiducial.
									this.GetChannel().set_BarcodeFiducialRef(OID, base.ParentId, base.ServerObjectId,(System.Nullable<int>)value.OID);
								} else {
									this.GetChannel().set_BarcodeFiducial(OID, base.ParentId, base.ServerObjectId,(System.Nullable<int>)null);
								}
							
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}


		/// <summary>
		/// (Property: IsRigidBodyPositionCorrection; Type: Boolean; ReadOnly: False)
		/// </summary>
        [Model(false)]
		public bool IsRigidBodyPositionCorrection {
			get {
				bool result = default(bool);
				for (int index = 0;  index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,	ref index);
						} else {
							result = (System.Boolean) GetChannel().get_IsRigidBodyPositionCorrection(OID, base.ParentId, base.ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException except) {
						ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
					}
					catch (Exception exception) {

						Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return result;
			} 
			// This setter always calls the server, with no equality check and no rollback entry.
			set {
				
				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime
								//backup structure at server (if !IsInitializing)
								GetChannel().set_IsRigidBodyPositionCorrection(OID, base.ParentId, base.ServerObjectId, (System.Boolean) value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Documentation: A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).
		/// Use this type of link to maintain a live connection to a placement list.<br/>
		/// (Property: PlacementList; Type: PlacementList referenced object; ReadOnly: False)
		/// </summary>
        [Documentation("A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((String)null)]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public PlacementList PlacementList {
			// This getter makes no server call and has no retry loop. It resolves the list lazily
			// from the stored coupler id and caches the result in _fieldPlacementList.
			get {
				try {
					if (_fieldPlacementList == null)	{
						// When no id is loaded, the getter returns null. The same happens after a
						// clear, if SetOID(0) leaves the id unloaded.
						if (_fieldPlacementListId.IsLoaded) {
								_fieldPlacementList = 
								ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
						}
					}
					return _fieldPlacementList;
				}
				catch (Exception exception) {

					Logger.DoLog("Panel:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
			set {
				// The check compares the cached field, not the getter, so the list is never
				// resolved here. If the id is loaded but the field was never read, setting the
				// same list still goes to the server. A null value is skipped only when no id is
				// loaded.
				if ((_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || (!_fieldPlacementListId.IsLoaded && value == null))
				{
					return;
				}

				// Each session check runs before any server call.
				ValidateObjectSessionInstances(value);

				using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

					for (int index = 0; index < SessionInstance.MaxNumberOfRetryAttempts; index++)	{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
							} else {
								//execute each backup step
								//the server will check if we are not initializing and throw an exception if we are
								//this means a update / backup would be useless if the connection is restored, but the property values are merged with the client instance
								//but once we are ready to make actually changes, we can be sure that nobody set any changes in the meantime

								//backup structure at server (if !IsInitializing)
								if (value != null) {
									// The server link is set first. Local state changes only after
									// this call returns without an exception.
									this.GetChannel().set_PlacementListRef(OID, base.ParentId, base.ServerObjectId,(System.Nullable<int>)value.OID);

									//backup coupler at client instance, part 1
									_fieldPlacementListId.SetOID(value.OID, SessionInstance);

									//backup value at client instance
									RollbackManager.Set(_fieldPlacementList, PropertyId.Panel_PlacementListRef, this);

									//finally change value at the client instance
									_fieldPlacementList = value;
								} else {
									// Clearing sends a null id to the server and stores OID 0
									// locally.
									this.GetChannel().set_PlacementList(OID, base.ParentId, base.ServerObjectId,(System.Nullable<int>)null);

									//backup coupler at client instance, part 1
									_fieldPlacementListId.SetOID(0, SessionInstance);

									//backup value at client instance
									RollbackManager.Set(_fieldPlacementList, PropertyId.Panel_PlacementListRef, this);


									//finally change value at the client instance
									_fieldPlacementList = null;
								}
							
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException except) {
							ReliableChannelHelper.HandleCommunicationError(ref index, except, SessionInstance);
						}
						catch (Exception exception) {

							Logger.DoLog("Panel:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// The commit follows the local changes. An exception after the server call but
					// before this point disposes the transaction without committing it.
					transaction.Commit();
				}
			}

		}
		#endregion Properties

	}
}
