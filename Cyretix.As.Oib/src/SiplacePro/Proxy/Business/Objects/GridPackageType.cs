/*
 * Keeps a client-side copy of one grid package type and forwards property changes to a remote
 * service through a per-session channel. Cached properties (name, offsets, angle, color,
 * transparency, omit flag, coordinate origin, and the placement list and inkspot references) are
 * written by calling the service first, then recording the old value with RollbackManager and
 * updating the field, all inside a TransactionScope and a lock on LockObject. Uncached properties
 * go straight to the service on every get and set. Each remote call runs in a bounded retry loop
 * that checks service liveness and passes communication failures to ReliableChannelHelper.
 * LoadData fills the fields from a contract object, update notifications patch them per property,
 * IUndo.Undo swaps recorded values back locally, and the search and child-collection methods walk
 * the fiducial list, inkspot and placement list before handing over to the On... hooks.
 */
using System;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// A Grid package type defines a type of Package which can be placed onto one of the placement machines of a SIPLACE line.<br />
  /// It describes the shape, dimensions, type and position of the light spots and transparency properties of the package.
	/// </summary>
	[Serializable ]
	public sealed class GridPackageType : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		#region Properties (External Referenceable, Mutable)

		//--- For string Fields ---
		private System.String _fieldName = "";
		/// <summary>
		/// Name of the package type<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Name of the package type")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.String Name
		{
			// Returns the cached value only; it changes through this setter, LoadData, an update
			// notification or an undo, never through a remote read here.
			get
			{
				return _fieldName;
			}
			set
			{
				// Equal values return before any transaction or remote call is made, so assigning
				// "A" when the name is already "A" costs nothing and records nothing for rollback.
				if (_fieldName.Equals(value))
					return;

				// The scope wraps the whole retry loop and is committed only after the loop ends;
				// an exception that escapes the loop skips the Commit call.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					// Counts attempts; ForceCheckAlive and HandleCommunicationError receive it by
					// ref and so decide how quickly the loop reaches MaxNumberOfRetryAttempts.
					int tryCounter = 0;

					// LockObject serialises this write with every other locked member of the
					// object, including LoadData and the remote getters.
					lock (LockObject)
					{
						// If the counter reaches the limit with no successful call and no escaping
						// exception, the loop simply ends: the field keeps its old value and the
						// transaction is still committed.
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead and the session is not
								// initializing, no remote call is tried; this branch only runs the
								// liveness check and loops again.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// The remote write comes first, so if it throws, neither the
									// rollback record nor the cached field has been touched.
									GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									// Records the value being replaced under the same PropertyId
									// that IUndo.Undo switches on, and does so before the field is
									// overwritten.
									RollbackManager.Set( _fieldName, PropertyId.GridPackageType_Name, this);
									_fieldName = value;

									// A successful call proves the service reachable, which lets
									// later calls skip the liveness branch.
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								// Communication and socket failures are handed to the helper
								// together with the counter, so they lead to another pass of the
								// loop rather than straight to the caller, unless the helper
								// itself throws.
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                // Any other exception is logged and rethrown unchanged, which ends the loop and
                // skips Commit.
                Logger.DoLog("GridPackageType:string Name: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> double? --> double ---
		private double _fieldOffsetX = 0;
		/// <summary>
		/// Offset of the placement list in X direction<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[RangeValue(-9999, 9999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset of the placement list in X direction")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			// Offsets are cached doubles read without a remote call. RangeValue(-9999, 9999) is
			// declared metadata that the setter does not check, so 12000 would be sent to the
			// service as is.
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// double.Equals compares exactly: 0.1 + 0.2 gives 0.30000000000000004, which
				// differs from 0.3, so setting that sum over 0.3 still triggers a remote write.
				if (_fieldOffsetX.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The liveness branch can advance the counter through its ref
								// parameter, so a service that never comes back can end the loop
								// without any write.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// OID_Long, ParentId_Long and ServerObjectId together address
									// this object on the service; the property accessors and
									// Reload pass the same three values, apart from one Inkspot
									// setter branch.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									// The old offset is captured before the assignment so that an
									// undo can put it back; capturing it afterwards would store
									// the new value.
									RollbackManager.Set( _fieldOffsetX, PropertyId.GridPackageType_OffsetX, this);
									_fieldOffsetX = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> double? --> double ---
		private double _fieldOffsetY = 0;
		/// <summary>
		/// Offset of the placement list in Y direction<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[RangeValue(-9999, 9999)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Offset of the placement list in Y direction")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			// Same pattern as OffsetX for the Y axis; the value is whatever was last loaded, set
			// or pushed by a notification.
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				if (_fieldOffsetY.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// Written remotely before the local change, so a thrown
									// exception leaves _fieldOffsetY at its previous value.
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									RollbackManager.Set( _fieldOffsetY, PropertyId.GridPackageType_OffsetY, this);
									_fieldOffsetY = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> double? --> double ---
		private double _fieldAngle = 0;
		/// <summary>
		/// The angle of the placementlist in radians.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("The angle of the placementlist in radians.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Angle
		{
			// Cached in radians according to its documentation. AngleDegrees further down has no
			// local copy, and setting it does not touch _fieldAngle, which follows only this
			// setter, LoadData, notifications or undo.
			get
			{
				return _fieldAngle;
			}
			set
			{
				// No RangeValue is declared, so any double, including negative or multi-turn
				// angles such as 7.0, passes straight to the service.
				if (_fieldAngle.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									RollbackManager.Set( _fieldAngle, PropertyId.GridPackageType_Angle, this);
									_fieldAngle = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double Angle: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> Color? --> Color ---
		private Color _fieldColor;
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			// Color is a System.Drawing.Color struct; until LoadData runs, its default is the
			// empty color.
			get
			{
				return _fieldColor;
			}
			set
			{
				// Color.Equals compares more than the ARGB channels: a named color and an ARGB
				// color with the same channels are not equal, so such a change still goes to the
				// service.
				if (_fieldColor.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					// The lock is held across the remote call, so a slow service blocks the other
					// locked members of this object until the call returns or fails.
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// The struct is sent by value, and the cached field is updated
									// only once the service accepts it.
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									RollbackManager.Set( _fieldColor, PropertyId.GridPackageType_Color, this);
									_fieldColor = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                // Only the log text differs from the other setters; the exception propagates
                // unchanged.
                Logger.DoLog("GridPackageType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> bool? --> bool ---
		private bool _fieldTransparent = false;
		/// <summary>
		/// Defines if the package type is shown transparent.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Defines if the package type is shown transparent.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Transparent
		{
			// Transparent and TransparencyLevel are stored and sent independently; nothing here
			// keeps the two consistent with each other.
			get
			{
				return _fieldTransparent;
			}
			set
			{
				// A bool has only two values, so every call that passes this check flips the flag
				// and creates exactly one rollback record.
				if (_fieldTransparent.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_Transparent_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									RollbackManager.Set( _fieldTransparent, PropertyId.GridPackageType_Transparent, this);
									_fieldTransparent = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> int? --> int ---
		private int _fieldTransparencyLevel = 50;
		/// <summary>
		/// The level of transparency. Is evaluated if Transparent property is set to true.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[RangeValue(0, 100)]
		[System.ComponentModel.DefaultValue(50)]
		[Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int TransparencyLevel
		{
			// Starts at 50 until LoadData copies the service value. The declared 0 to 100 range is
			// not checked by the setter, so 150 or -1 is forwarded unchanged.
			get
			{
				return _fieldTransparencyLevel;
			}
			set
			{
				// int.Equals compares exactly, so only a different whole number goes on to the
				// service.
				if (_fieldTransparencyLevel.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_TransparencyLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									// Rollback gets the previous level; setting 80 over 50 stores
									// 50.
									RollbackManager.Set( _fieldTransparencyLevel, PropertyId.GridPackageType_TransparencyLevel, this);
									_fieldTransparencyLevel = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For Named References to other objects ---
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPlacementListId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Cached proxy for the placement list referenced by _fieldPlacementListId. Null means
		/// either that there is no reference or that it is not yet resolved, and the getter tells
		/// these apart through the coupler's IsLoaded.
		/// </summary>
		private PlacementList _fieldPlacementList = null;
		/// <summary>
		/// A Placement list contains all the necessary component placement data to place components on a package.<br />
		/// Stereo-Type: Coupler.
		/// </summary>
		[Documentation("A Placement list contains all the necessary component placement data to place components on a package.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public PlacementList PlacementList
		{
			get
			{
				try
				{
					// Resolves lazily: the first read after LoadData or a reference change builds
					// or fetches the proxy from the coupler's OID, and later reads reuse it until
					// LoadData clears it again.
					if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
					{
						_fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
					}
					// Returns null when the coupler holds no loaded reference.
					return _fieldPlacementList;
				}
				catch (Exception ex)
				{
          Logger.DoLog("GridPackageType:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Two cases skip all work: the same proxy is assigned again, or null is assigned
				// while the coupler holds no reference. If the proxy is not yet resolved,
				// reassigning the same list still makes a remote call.
				if ((_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || (!_fieldPlacementListId.IsLoaded && value == null))
					return;

				// Checks the new value against this object's session before anything is written,
				// so a failure here leaves both the service and the cache untouched.
				ValidateObjectSessionInstances(value);

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// A non-null list is sent by its OID through the ...Ref call;
									// null goes through a separate call that clears the reference.
									if (value != null)
									{
										GetChannel().set_PlacementListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);

										// The coupler OID is updated before the rollback record,
										// and that record stores the old proxy object rather than
										// its OID; Undo later rebuilds the coupler from that
										// object.
										_fieldPlacementListId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set( _fieldPlacementList, PropertyId.GridPackageType_PlacementListRef, this);
										_fieldPlacementList = value;
									}
									else
									{
										GetChannel().set_PlacementList_Long(OID_Long, ParentId_Long, ServerObjectId, null);

										// OID 0 stands for no list, the same value IUndo.Undo
										// writes when it restores null.
										_fieldPlacementListId.SetOID(0L, SessionInstance);
										RollbackManager.Set( _fieldPlacementList, PropertyId.GridPackageType_PlacementListRef, this);
										// The cached proxy is dropped only after the rollback
										// record holds it.
										_fieldPlacementList = null;
									}
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:ProxyBiz.PlacementList PlacementList: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> bool? --> bool ---
		private bool _fieldOmit = false;
		/// <summary>
		/// Omits a package type. All packages of this type will not be placed.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Omits a package type. All packages of this type will not be placed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Omit
		{
			// Cached omit flag for the whole package type, separate from InkspotOmit, which lives
			// only on the service.
			get
			{
				return _fieldOmit;
			}
			set
			{
				if (_fieldOmit.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									// Recorded under GridPackageType_Omit; Undo restores it with a
									// cast to bool.
									RollbackManager.Set( _fieldOmit, PropertyId.GridPackageType_Omit, this);
									_fieldOmit = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> FiducialList? --> FiducialList ---
		private FiducialList _fieldFiducialList;
		/// <summary>
		/// Container for defining fiducials on a package type.<br />
		/// Stereo-Type: Composite.
		/// </summary>
		[Documentation("Container for defining fiducials on a package type.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public FiducialList FiducialList
		{
			// Read-only: the list is set by LoadData, a create notification or an update
			// notification and cleared by a delete notification, so callers cannot replace it.
			get
			{
				return _fieldFiducialList;
			}
		}

		//--- For Named References to other objects ---
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldInkspotId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Cached inkspot proxy, with its OID held in _fieldInkspotId. Unlike the placement list,
		/// the getter resolves it through the session's sub-object cache or a remote read.
		/// </summary>
		private FiducialPlacement _fieldInkspot;
		/// <summary>
		/// Defines the inkspot of the grid package type. Null in case no inkspot is assigned<br />
		/// Stereo-Type: Aggregate.
		/// </summary>
		[Documentation("Defines the inkspot of the grid package type. Null in case no inkspot is assigned")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public FiducialPlacement Inkspot
		{
			get
			{
			    // The getter needs the retry loop because resolving may call the service; no
			    // TransactionScope is opened, since nothing is written remotely.
			    int tryCounter = 0;
				lock (LockObject)
				{
					while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
							}
							else
							{
								// An inkspot that is already resolved ends the loop without any
								// remote work.
								if (_fieldInkspot != null)
								{
									break;
								}
								// With a known OID, the session's sub-object cache is consulted
								// first.
								if (_fieldInkspotId.IsLoaded)
								{
									_fieldInkspot = SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>(_fieldInkspotId.OID, false);
								}
								// The remote read happens when the coupler is empty or the cache
								// had no entry, so a missing cache entry falls back to the service
								// instead of returning null.
								if (_fieldInkspotId.IsEmpty || _fieldInkspot == null)
								{
									// The contract object comes back with its own OID, which
									// becomes the coupler's OID below.
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement data = GetChannel().get_InkspotNi_Long(OID_Long, ParentId_Long, ServerObjectId);
									// Marked alive right after the read and before the result is
									// inspected, since a null result is still a successful call.
									SessionInstance.IsServiceAlive = true;

									// A null result means no inkspot is assigned: the field stays
									// null and the coupler unchanged, so the next read asks the
									// service again.
									if (data != null)
									{
										_fieldInkspotId.SetOID( data.OID_Long, SessionInstance);
										// The new proxy is attached with this object and
										// ServerParentNamed passed in, and is then kept in
										// _fieldInkspot for later reads.
										_fieldInkspot = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, data, this, ServerParentNamed);
									}
								}
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
              Logger.DoLog("GridPackageType:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// If the attempts run out without a successful pass, whatever is cached, possibly
				// null, is returned.
				return _fieldInkspot;
			}
			set
			{
				// Same skip rule as PlacementList: the same proxy again, or null while no OID is
				// held.
				if ((_fieldInkspot != null && _fieldInkspot.Equals(value)) || (!_fieldInkspotId.IsLoaded && value == null))
					return;

				ValidateObjectSessionInstances(value);

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									if (value != null)
									{
										// A negative OID is one that LoadData may later replace
										// through SessionInstance.MapOids. When that holds and
										// this object has no ServerObjectId, the inkspot's
										// ServerObjectId addresses the write instead.
										if (OID_Long < 0 && ServerObjectId == 0)
										{
											GetChannel().set_InkspotRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
										}
										else
										{
											GetChannel().set_InkspotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										}

										// Coupler, rollback record (holding the previous proxy)
										// and field are updated in that order, and only after the
										// remote write succeeded.
										_fieldInkspotId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set( _fieldInkspot, PropertyId.GridPackageType_Inkspot, this);
										_fieldInkspot = value;
									}
									else
									{
										// Clearing uses a separate service call with a null
										// argument, not the ...Ref call.
										GetChannel().set_Inkspot_Long(OID_Long, ParentId_Long, ServerObjectId, null);

										_fieldInkspotId.SetOID(0L, SessionInstance);
										RollbackManager.Set( _fieldInkspot, PropertyId.GridPackageType_Inkspot, this);
										// When clearing, the old proxy is also removed from the
										// server parent's sub-objects after the rollback record
										// has kept it; Undo re-registers it if it is restored.
										if (ServerParentNamed != null)
										{
											ServerParentNamed.RemoveSubObject(_fieldInkspot);
										}
										_fieldInkspot = null;
									}
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> CoordinateSystemOrigin? --> CoordinateSystemOrigin ---
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin _fieldCoordinateSystemOrigin = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin.Center;
		/// <summary>
		/// Defines the origin of the coordinate system.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin.Center)]
		[Documentation("Defines the origin of the coordinate system.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin CoordinateSystemOrigin
		{
			// Defaults to Center until LoadData casts the service's integer into the enum.
			get
			{
				return _fieldCoordinateSystemOrigin;
			}
			set
			{
				if (_fieldCoordinateSystemOrigin.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// The enum is sent as its underlying int, the same form
									// LoadData reads back through CoordinateSystemOrigin_Int.
									GetChannel().set_CoordinateSystemOrigin_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

									// The enum value itself, not the int, is stored for rollback,
									// which matches the cast in IUndo.Undo.
									RollbackManager.Set( _fieldCoordinateSystemOrigin, PropertyId.GridPackageType_CoordinateSystemOrigin, this);
									_fieldCoordinateSystemOrigin = value;

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:ProxyBizTypes.CoordinateSystemOrigin CoordinateSystemOrigin: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> Char? --> Char ---
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public System.Char RefDesignator
		{
			// No local field backs this property: each read is a remote call, and unlike the
			// cached properties it carries Model(false).
			get
			{
				// '\0' is returned when SessionInstance is null or when all attempts run out
				// without a successful read.
				System.Char getterResult = '\0';
				int tryCounter = 0;

				// Without a session the retry loop is skipped entirely and the default is
				// returned.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// Each successful read also marks the service alive.
									getterResult = GetChannel().get_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:Char RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return getterResult;
			}
			set
			{
				// Writes go straight to the service with no equality check and no rollback record,
				// so IUndo.Undo cannot restore a previous designator.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_RefDesignator_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:Char RefDesignator: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> string? --> string ---
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public System.String RefDesignatorCharAsString
		{
			get
			{
				// Stays null, not empty, when there is no session or no successful read.
				System.String getterResult = null;
				int tryCounter = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									getterResult = GetChannel().get_RefDesignatorCharAsString_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:string RefDesignatorCharAsString: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return getterResult;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// The string is forwarded as is; no conversion or length check
									// happens here.
									GetChannel().set_RefDesignatorCharAsString_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:string RefDesignatorCharAsString: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> double? --> double ---
		/// <summary>
		/// The angle of the placementlist in degrees.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("The angle of the placementlist in degrees.")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double AngleDegrees
		{
			// Always read from the service; nothing here converts _fieldAngle locally.
			get
			{
				double getterResult = 0;
				int tryCounter = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									getterResult = GetChannel().get_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double AngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return getterResult;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// Setting this leaves the cached Angle untouched until
									// LoadData, Reload or an update notification for
									// GridPackageType_Angle refreshes it.
									GetChannel().set_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double AngleDegrees: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For Named References to other objects ---
		/// <summary>
		/// Defines the FiducialType of the inkspot of the GridPackageType. Null in case no inkspot is assigned<br />
		/// Stereo-Type: Aggregate.
		/// </summary>
		[Documentation("Defines the FiducialType of the inkspot of the GridPackageType. Null in case no inkspot is assigned")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(false)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public FiducialType InkspotFiducialType
		{
			// Every read asks the service and passes any returned contract object to
			// GetOrCreateServer; no field caches the result.
			get
			{
				// Null comes back when nothing is assigned or when no attempt succeeded.
				FiducialType getterResult = null;
				int tryCounter = 0;
				lock (LockObject)
				{
					while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
							}
							else
							{
								// A null contract object leaves getterResult null.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType data = GetChannel().get_InkspotFiducialTypeNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								if (data != null)
								{
									// GetOrCreateServer maps the contract object to a proxy for
									// this session.
									getterResult = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType, FiducialType>(SessionInstance, data);
								}
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
              Logger.DoLog("GridPackageType:ProxyBiz.FiducialType InkspotFiducialType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return getterResult;
			}
			set
			{
				// The current value is fetched through the getter, so the comparison itself costs
				// a remote call with its own retries.
				FiducialType currentObject = InkspotFiducialType;

				// Null over null and equal objects return early; any other pair, including
				// clearing an assigned type, goes on.
				if ((currentObject != null && currentObject.Equals(value)) || (currentObject == null && value == null))
					return;

				ValidateObjectSessionInstances(value);

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// No rollback record is written, so this change is not
									// restored by IUndo.Undo.
									if (value != null)
									{
										// Only the OID of the new type is sent.
										GetChannel().set_InkspotFiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_InkspotFiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									}

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:ProxyBiz.FiducialType InkspotFiducialType: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> double? --> double ---
		/// <summary>
		/// Specify the fiducial offset X of the Inkspot on this GridPackageType<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Specify the fiducial offset X of the Inkspot on this GridPackageType")]
		[Model(false)]
		public double InkspotOffsetX
		{
			// Uncached like the other Inkspot values. 0 is returned when there is no session or no
			// successful read, which cannot be told apart from a real zero offset.
			get
			{
				double getterResult = 0;
				int tryCounter = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									getterResult = GetChannel().get_InkspotOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double InkspotOffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return getterResult;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_InkspotOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double InkspotOffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> double? --> double ---
		/// <summary>
		/// Specify the fiducial offset Y of the Inkspot on this GridPackageType<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Specify the fiducial offset Y of the Inkspot on this GridPackageType")]
		[Model(false)]
		public double InkspotOffsetY
		{
			// The Y counterpart follows the same rules, including 0 as the fallback.
			get
			{
				double getterResult = 0;
				int tryCounter = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									getterResult = GetChannel().get_InkspotOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double InkspotOffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return getterResult;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									GetChannel().set_InkspotOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:double InkspotOffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}

		//--- For (Even if no primitive type Var/Property is used) the following primitiveTypes will be reference types --> bool? --> bool ---
		/// <summary>
		/// True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.<br />
		/// Stereo-Type: Primitive.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
		[Model(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool InkspotOmit
		{
			// false is the fallback here, which reads the same as "not omitted".
			get
			{
				bool getterResult = false;
				int tryCounter = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									getterResult = GetChannel().get_InkspotOmit_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:bool InkspotOmit: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return getterResult;
			}
			set
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int tryCounter = 0;

					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								}
								else
								{
									// This flag is separate from Omit; setting one does not change
									// the other locally.
									GetChannel().set_InkspotOmit_Long(OID_Long, ParentId_Long, ServerObjectId, value);

									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
                Logger.DoLog("GridPackageType:bool InkspotOmit: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					//Commit transacted object changes
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Runs the implicit base constructor, so SessionInstance is whatever that base provides;
		/// the Obsolete message limits it to a single adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, PlacementList objPlacementList, bool? bOmit)
		{
			if (Logger.IsDebugEnabled)
			{
				// Logged only when debug logging is enabled; the argument names are part of the
				// text, not their values.
				Logger.DoLog("Starting GridPackageType(strName,dOffsetX,dOffsetY,dAngle,objColor,bTransparent,nTransparencyLevel,objPlacementList==null?0:objPlacementList.OID,bOmit)");
			}

      // Creation runs under the same transaction, lock and retry loop as the setters.
      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int tryCounter = 0;

				lock (LockObject)
				{
					while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
							}
							else
							{
                // husk_data carries only the values the caller supplied; every null argument
                // leaves the contract object's own default in place.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType husk_data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType();

								if (strName != null) { husk_data.Name = strName; }
								// For example, dOffsetX = 2.5 and dOffsetY = null send 2.5 for X
								// and leave Y at the contract default.
								if (dOffsetX.HasValue) { husk_data.OffsetX = (double)dOffsetX; }
								if (dOffsetY.HasValue) { husk_data.OffsetY = (double)dOffsetY; }
								if (dAngle.HasValue) { husk_data.Angle = (double)dAngle; }
								if (objColor.HasValue) { husk_data.Color = (Color)objColor; }
								if (bTransparent.HasValue) { husk_data.Transparent = (bool)bTransparent; }
								if (nTransparencyLevel.HasValue) { husk_data.TransparencyLevel = (int)nTransparencyLevel; }
								// The placement list travels by OID only; the coupler is filled
								// from the returned data in LoadData.
								if (objPlacementList != null) { husk_data.PlacementList_Long = objPlacementList.OID_Long; }
								if (bOmit.HasValue) { husk_data.Omit = (bool)bOmit; }

								// The service returns the created object's data, which LoadData
								// copies into the fields, so the OID and all cached values come
								// from the service's answer, not from the arguments.
								LoadData(GetChannel().CreateWithInitialData(husk_data));
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
              Logger.DoLog("GridPackageType(string strName,double? dOffsetX,double? dOffsetY,double? dAngle,System.Drawing.Color? objColor,bool? bTransparent,int? nTransparencyLevel,ProxyBiz.PlacementList objPlacementList,bool? bOmit): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}


				//Commit transacted object changes
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Chains to the full constructor with no fiducial list and no inkspot.
		/// </summary>
		public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, PlacementList objPlacementList, bool? bOmit, Session session)
			: this(strName, dOffsetX, dOffsetY, dAngle, objColor, bTransparent, nTransparencyLevel, objPlacementList, bOmit, null, null, session)
		{
		}

		/// <summary>
		/// base(session) binds the object to the given session before any remote call, so
		/// GetChannel and SessionInstance refer to it.
		/// </summary>
		public GridPackageType(string strName, double? dOffsetX, double? dOffsetY, double? dAngle, Color? objColor, bool? bTransparent, int? nTransparencyLevel, PlacementList objPlacementList, bool? bOmit, FiducialList fiducialList, FiducialPlacement objInkspot, Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType(strName,dOffsetX,dOffsetY,dAngle,objColor,bTransparent,nTransparencyLevel,objPlacementList==null?0:objPlacementList.OID,bOmit)");
			}

      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int tryCounter = 0;

				lock (LockObject)
				{
					while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
							}
							else
							{
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType husk_data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType();

								// An existing fiducial list is referenced through a new contract
								// object that carries only its OID.
								if (fiducialList != null) { husk_data.FiducialList = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList() { OID_Long = fiducialList.OID_Long }; }
								// The inkspot is identified by its own OID plus its server
								// parent's OID, with 0 when it has no server parent.
								if (objInkspot != null) { husk_data.Inkspot_Long = objInkspot.OID_Long; husk_data.Inkspot_ServerOID_Long = ((FiducialPlacement)objInkspot).ServerParent == null ? 0 : ((FiducialPlacement)objInkspot).ServerParent.OID_Long; }
								if (strName != null) { husk_data.Name = strName; }
								if (dOffsetX.HasValue) { husk_data.OffsetX = (double)dOffsetX; }
								if (dOffsetY.HasValue) { husk_data.OffsetY = (double)dOffsetY; }
								if (dAngle.HasValue) { husk_data.Angle = (double)dAngle; }
								if (objColor.HasValue) { husk_data.Color = (Color)objColor; }
								if (bTransparent.HasValue) { husk_data.Transparent = (bool)bTransparent; }
								if (nTransparencyLevel.HasValue) { husk_data.TransparencyLevel = (int)nTransparencyLevel; }
								if (objPlacementList != null) { husk_data.PlacementList_Long = objPlacementList.OID_Long; }
								if (bOmit.HasValue) { husk_data.Omit = (bool)bOmit; }

								// As in the obsolete constructor, the data the service returns
								// decides the final state.
								LoadData(GetChannel().CreateWithInitialData(husk_data));
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
						}
						catch (Exception ex)
						{
              Logger.DoLog("GridPackageType(string strName,double? dOffsetX,double? dOffsetY,double? dAngle,System.Drawing.Color? objColor,bool? bTransparent,int? nTransparencyLevel,ProxyBiz.PlacementList objPlacementList,bool? bOmit, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}


				//Commit transacted object changes
				transactionScope.Commit();
			}
		}

    /// <summary>
    /// Binds the deserialized object to the session flagged for deserialization, re-registers
    /// resource objects, then restores parent links; the cache step reads _session, so the session
    /// must be set first.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        // Resource objects get a static cache entry so that they are found by OID again after
        // deserialization.
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Creates an empty object on the service; no TransactionScope is opened here, unlike in the
    /// initial-data constructors.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPackageType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridPackageType()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType()");
			}

			int tryCounter = 0;

			lock (LockObject)
			{
				while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
						}
						else
						{
							// Create returns the new object's data, which is loaded the same way
							// as the data from CreateWithInitialData.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
            Logger.DoLog("GridPackageType(): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}
			}
		}

		public GridPackageType(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType()");
			}

			int tryCounter = 0;

			lock (LockObject)
			{
				while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
            Logger.DoLog("GridPackageType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);

						throw;
					}
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the service under a parent, with no remote call. The
		/// parent is set before loading, and the object is added to the parent's server-object
		/// cache last, once LoadData has set its OID.
		/// </summary>
		internal GridPackageType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal GridPackageType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data, IObject parent, Types.AssociationId aid, Session session)
			: base(session)
		{
			// The association id is stored after loading; OnUpdatedAssociation later sends it to
			// the service as an int.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification: the object type is set explicitly, any bundled update
		/// packets are applied through ProcessUpdateNotification, and only then is the object
		/// marked loaded.
		/// </summary>
		internal GridPackageType(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.GridPackageType);
			if (notificationCreate.NotificationUpdate != null)
			{
				// Packets bundled in the create notification are applied before IsLoaded is set.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Marked loaded without any data, so its fields keep their declared defaults (empty name,
		/// zero offsets, level 50, Center) until an update arrives.
		/// </summary>
		internal GridPackageType(IObject parent, Types.AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.GridPackageType);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region LoadData
		/// <summary>
		/// Data of any other contract type is ignored without notice.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType;
			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType data)
		{
			lock (LockObject)
			{
				// Resource objects are loaded once: after the first successful load, later calls,
				// including those from Reload, change nothing.
				if (IsLoaded && IsResourceObject) { return; };

				Logger.DoLog("Loading GridPackageType with OID: {0}", data.OID_Long);

				// IsLoaded is false while the fields are being replaced and becomes true only at
				// the end; an exception midway leaves it false.
				IsLoaded = false;

				//Update the old negative oid in the data.OID_Long with the newly created
				//OID_Long if such a replacement happened for this object
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				// SetOid follows the OID remap above: data with OID -7 whose MapOids entry is 1200
				// is registered as 1200.
				SetOid(data.OID_Long);

				base.LoadData(data);

				// Registered in the newly-created cache under the final OID, before the fields are
				// filled.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldName = data.Name;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldAngle = data.Angle;
				_fieldColor = data.Color;
				_fieldTransparent = data.Transparent;
				_fieldTransparencyLevel = data.TransparencyLevel;
				_fieldOmit = data.Omit;
				// The service integer is cast without a range check; a number with no named member
				// still becomes an enum value.
				_fieldCoordinateSystemOrigin = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin)data.CoordinateSystemOrigin_Int;
				// Only the OID is kept, and clearing the cached proxy makes the PlacementList
				// getter resolve it again against the new OID.
				_fieldPlacementListId.SetOID(data.PlacementList_Long, SessionInstance);
				_fieldPlacementList = null;
				if (data.FiducialList != null)
				{
					// The existing fiducial list proxy is reloaded in place when both OID and
					// object type match, which keeps references to it valid.
					if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == data.FiducialList.OID_Long && _fieldFiducialList.ObjectType == (Types.ObjectType)data.FiducialList.ObjectType_Int)
					{
						_fieldFiducialList.LoadData(data.FiducialList);
					}
					else
					{
						// Otherwise the proxy comes from GetOrCreateNonserver, so a differing OID
						// or object type replaces the old proxy instead of reloading it.
						_fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.FiducialList, this, Types.AssociationId.GridPackageType_m_spFiducialList, false);
					}
				}
				else
				{
					// Data without a fiducial list drops the local one.
					_fieldFiducialList = null;
				}
				// As with the placement list, the inkspot proxy is dropped and rebuilt lazily by
				// the Inkspot getter.
				_fieldInkspotId.SetOID(data.Inkspot_Long, SessionInstance);
				_fieldInkspot = null;

				if (IsResourceObject)
				{
					// Resource objects are also registered as static entries.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(Types.ObjectType.GridPackageType);

        // The hook runs while IsLoaded is still false.
        OnLoadDataComplete(data);

        IsLoaded = true;
			}
		}
		#endregion

		#region Methods (C# facade)
		/// <summary>
		/// Fetches the current state and runs it through LoadData without a TransactionScope; for a
		/// resource object that is already loaded, nothing changes locally.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType.Reload()");
			}

			int tryCounter = 0;

			lock (LockObject)
			{
				while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
						}
						else
						{
							// Reload_Long returns the full current data for this object.
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

							LoadData(data);
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
            Logger.DoLog("GridPackageType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Sends the stored association id, cast to int, to the service under the usual retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType.OnUpdatedAssociation()");
			}

			int tryCounter = 0;

			lock (LockObject)
			{
				while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
					}
					catch (Exception ex)
					{
            Logger.DoLog("GridPackageType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region Methods (SPI specific)
		/// <summary>
		/// Each remote member calls this, so the channel is looked up by contract name and session
		/// every time rather than kept in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageType GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGridPackageType>("IGridPackageType", SessionInstance);
		}

		/// <summary>
		/// Hands out the typed service channel itself.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Called from framework internals!
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only notifications with association id 883 are handled here, and only when no
			// fiducial list with a non-zero OID exists yet, so a repeated notification keeps the
			// existing proxy.
			if (notificationCreate.AID_Int == 883)
			{
				if (_fieldFiducialList == null || _fieldFiducialList.OID_Long == 0)
				{
					_fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
				}
			}
			else // Custom implementations can be added on reference level after this method call if required
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		/// <summary>
		/// Called from framework internals!
		/// </summary>
		/// <param name="nDeleteSubObjectOid"></param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Only the fiducial list is matched against the deleted OID; true tells the caller the
			// deletion was handled here, and otherwise the custom hook decides.
			if (_fieldFiducialList != null)
			{
				if (_fieldFiducialList.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						// The sub-object is removed from the server parent before the field is
						// cleared.
						ServerParentNamed.RemoveSubObject(_fieldFiducialList);
					}
					_fieldFiducialList = null;
					return true;
				}
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Called from framework internals!
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in their order, each one handled by the version logic in the
			// helper it is routed to.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version = updatePacket.Version;
				switch ((Types.PropertyId)updatePacket.PropertyId_Int)
				{
					case Types.PropertyId.GridPackageType_Name:
					{
						// Value properties go through SetVersionAndUpdate with the packet's
						// version and the field by ref; NewValue is unboxed to the field's type,
						// so a packet holding another type throws InvalidCastException.
						SetVersionAndUpdate<String>(Types.PropertyId.GridPackageType_Name, version, ref _fieldName, (String)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_OffsetX:
					{
						SetVersionAndUpdate<double>(Types.PropertyId.GridPackageType_OffsetX, version, ref _fieldOffsetX, (double)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_OffsetY:
					{
						SetVersionAndUpdate<double>(Types.PropertyId.GridPackageType_OffsetY, version, ref _fieldOffsetY, (double)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_Angle:
					{
						SetVersionAndUpdate<double>(Types.PropertyId.GridPackageType_Angle, version, ref _fieldAngle, (double)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_Color:
					{
						// Color is taken from the packet's ColorValue rather than NewValue and is
						// assigned without the version.
						_fieldColor = updatePacket.ColorValue;
						break;
					}
					case Types.PropertyId.GridPackageType_Transparent:
					{
						SetVersionAndUpdate<Boolean>(Types.PropertyId.GridPackageType_Transparent, version, ref _fieldTransparent, (Boolean)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_TransparencyLevel:
					{
						SetVersionAndUpdate<int>(Types.PropertyId.GridPackageType_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_PlacementListRef:
					{
						// References arrive as an OID in NewValue; the coupler and the cached
						// proxy are both passed so that the helper can update them together.
						SetVersionAndUpdateReference<PlacementList>(Types.PropertyId.GridPackageType_PlacementListRef, version, ref _fieldPlacementList, _fieldPlacementListId, (long)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_Omit:
					{
						SetVersionAndUpdate<Boolean>(Types.PropertyId.GridPackageType_Omit, version, ref _fieldOmit, (Boolean)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_FiducialList:
					{
						// The FiducialList case casts NewValue directly to the proxy type.
						SetVersionAndUpdate<FiducialList>(Types.PropertyId.GridPackageType_FiducialList, version, ref _fieldFiducialList, (FiducialList)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_Inkspot:
					{
						SetVersionAndUpdateReference<FiducialPlacement>(Types.PropertyId.GridPackageType_Inkspot, version, ref _fieldInkspot, _fieldInkspotId, (long)updatePacket.NewValue);
						break;
					}
					case Types.PropertyId.GridPackageType_CoordinateSystemOrigin:
					{
						// A boxed enum or a boxed int both unbox to this enum, since it is unboxed
						// by its underlying type.
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin>(Types.PropertyId.GridPackageType_CoordinateSystemOrigin, version, ref _fieldCoordinateSystemOrigin, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin)updatePacket.NewValue);
						break;
					}
					default: // Custom implementations can be added on reference level after this method call if required
					{
						OnCustomProcessUpdateNotification(updatePacket);
						break;
					}
				}
			}
		}
		#endregion

		#region FindObject(int nOid)
		/// <summary>
		/// Find an Object with the provided OID in the hierarchy.
		/// </summary>
		/// <param name="nOid">OID of the Object to be searched</param>
		/// <returns>Desired Object, null if it was not found</returns>
    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override IObject FindObject(int nOid)
		{
			// The int overload widens to long, so any int OID is found the same way as its long
			// value.
			return FindObject( (long)nOid );
		}


		/// <summary>
		/// Logging wrapper around InternalFindObject.
		/// </summary>
		public override IObject FindObject( long nOid )
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				returnObject = InternalFindObject(nOid);

				return returnObject;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The finally block logs on every exit, including when an exception is rethrown;
				// returnObject is still null then, so "did not find" is logged.
				if (returnObject != null)
					Logger.DoLog("GridPackageType[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("GridPackageType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
		#endregion

		#region FindObjectDeep(int nOid)
		/// <summary>
		/// Find an Object with the provided OID and loads inner hierarchy.
		/// </summary>
		/// <param name="nOid">OID of the Object to be searched</param>
		/// <returns>Desired Object, null if it was not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep( (long)nOid );
		}


    /// <summary>
    /// Same wrapper shape around the deep search, which may resolve the placement list.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				returnObject = InternalFindObjectDeep(nOid);

				return returnObject;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("GridPackageType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("GridPackageType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}
		#endregion

		#region GetChildServerObjects
		/// <summary>
		/// Wrapper method to return the child server objects of this object. It does not recurse down the hierarchy to find deeply nested child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Set to true to get only initialized Objects</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
      // The null check comes before the try block, so the finally block that reads
      // dictServerObjects.Count never sees null.
      if ( dictServerObjects == null )
      {
        throw new ArgumentNullException( "dictServerObjects" );
      }

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
        // Count is the total size of the dictionary, including entries the caller put there
        // before.
        Logger.DoLog("GridPackageType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion
		
		#region GetChildSubObjects
		/// <summary>
		/// Wrapper method to return the child subobjects of this object. It does not recurse down the hierarchy to find deeply nested child subobjects.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// Unlike GetChildServerObjects, no start or completion log is written.
			if (childObjects == null)
				throw new System.ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region FindServerObject(int nServerObjectId)
		/// <summary>
		/// Find an Object with the provided OID in the hierarchy. It does not go down the hierarchy to any object other than IServerObject.
		/// </summary>
		/// <param name="nServerObjectId">OId of the Object to be searched</param>
		/// <returns>Desired Object, null if it was not found</returns>
    [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject( (long)nServerObjectId );
		}
    

    /// <summary>
    /// Logging wrapper around InternalFindServerObject with the same finally logging as FindObject.
    /// </summary>
    public override IObject FindServerObject( long nServerObjectId )
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);

				return returnObject;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
					Logger.DoLog("GridPackageType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("GridPackageType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}
		#endregion

		#region IsReferencedInHierarchy(int nOid)
		/// <summary>
		/// Clients can check if the given OId is referenced somewhere in the hierarchy of this object
		/// Useful before deletion of the object on the server to get a warning to user
		/// </summary>
		/// <param name="nOid">OID of the Object to be searched</param>
		/// <returns>True if found, False if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy( (long)nOid );
		}
    

    public override Boolean IsReferencedInHierarchy(long nOid)
		{
			Boolean returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GridPackageType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);

				return returnValue;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs false when an exception escaped, since returnValue keeps its initial value.
				Logger.DoLog("GridPackageType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
		}
		#endregion

		#region Undo
		/// <summary>
		/// Restores one cached field from the recorded value; only the local field changes, and
		/// nothing is sent to the service here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is read.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			Object oldValue = undoProperty.Value;

			switch (propertyId)
			{
				case Types.PropertyId.GridPackageType_Name:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldName + "] Orig Value = [" + oldValue + "].", "Undo");
					// The swap keeps the replaced value in oldValue.
					var tmp = _fieldName;
					_fieldName = (System.String)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_OffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldOffsetX;
					_fieldOffsetX = (double)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_OffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldOffsetY;
					_fieldOffsetY = (double)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_Angle:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldAngle;
					_fieldAngle = (double)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_Color:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldColor;
					// Unboxing to Color requires the stored value to be a Color, which is what the
					// setter records.
					_fieldColor = (Color)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_Transparent:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldTransparent;
					_fieldTransparent = (System.Boolean)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_TransparencyLevel:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldTransparencyLevel;
					_fieldTransparencyLevel = (int)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_PlacementListRef:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + (_fieldPlacementList == null ? null : _fieldPlacementList.ToString()) + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldPlacementList;
					// Besides the proxy, the coupler OID is realigned, with 0 for a restored null,
					// so the getter does not resolve an OID left over from the undone value.
					_fieldPlacementList = (PlacementList)oldValue;
					if (_fieldPlacementList != null)
					{
						_fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
					}
					else
					{
						_fieldPlacementListId.SetOID(0L, SessionInstance);
					}
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_Omit:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldOmit;
					_fieldOmit = (System.Boolean)oldValue;
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_Inkspot:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + (_fieldInkspot == null ? null : _fieldInkspot.ToString()) + "] Orig Value = [" + oldValue + "].", "Undo");
					// The current inkspot is detached from its parent and cache unless it is the
					// very object being restored.
					if (_fieldInkspot != null && !ReferenceEquals(_fieldInkspot,(FiducialPlacement)oldValue))
					{
						_fieldInkspot.RemoveFromSubObjectCacheAndSetParentNull();
					}
					var tmp = _fieldInkspot;
					_fieldInkspot = (FiducialPlacement)oldValue;
					if (_fieldInkspot != null)
					{
						// A restored inkspot is re-parented to this object and re-registered in
						// the sub-object cache, reversing what the clearing branch of the setter
						// did.
						_fieldInkspot.SetParent(this, false, true);
						_fieldInkspot.AddToServerObjectSubObjectCache(this);
					}
					oldValue = tmp;
					break;
				}
				case Types.PropertyId.GridPackageType_CoordinateSystemOrigin:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCoordinateSystemOrigin + "] Orig Value = [" + oldValue + "].", "Undo");
					var tmp = _fieldCoordinateSystemOrigin;
					_fieldCoordinateSystemOrigin = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordinateSystemOrigin)oldValue;
					oldValue = tmp;
					break;
				}
				default:
				{
					// Unknown property ids go to the custom undo hook.
					oldValue = OnCustomUndo(propertyId, oldValue);
					break;
				}
			}
		}
		#endregion

		#region InternalFindObject(int nOid)
		/// <summary>
		/// Internal method to search for a child Object using the OID provided.
		/// </summary>
		/// <param name="nOid">OID of the Object to be searched</param>
		/// <returns>Desired Object, null if it was not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject( (long)nOid );
		}
    

    /// <summary>
    /// Searches this object, then the fiducial list and its children, then the inkspot and its
    /// children, then the hook; the placement list is visited only in InternalFindObjectDeep.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
		{
			IObject returnValue;

			try
			{
				if (OID_Long == nOid)
				{
					returnValue = this;
					return returnValue;
				}

				IObject foundObject = null;

				// The fiducial list is matched by its own OID before its children are searched.
				if (_fieldFiducialList != null)
				{
					if (_fieldFiducialList.OID_Long == nOid)
					{
						returnValue = _fieldFiducialList;
						return returnValue;
					}

					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnValue = foundObject;
						return returnValue;
					}
				}

				// Uses the cached _fieldInkspot, so an inkspot not yet resolved by the Inkspot
				// getter is not searched.
				if (_fieldInkspot != null)
				{
					if (_fieldInkspot.OID_Long == nOid)
					{
						returnValue = _fieldInkspot;
						return returnValue;
					}

					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkspot).InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnValue = foundObject;
						return returnValue;
					}
				}
				// Falls through to the hook when no child matched, and the hook may return null.
				foundObject = OnInternalFindObject(nOid);
				returnValue = foundObject;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return returnValue;
		}
		#endregion

		#region InternalFindObjectDeep(int nOid)
		/// <summary>
		/// Internal method to search for a child Object using the OID provided, and loads inner hierarchy.
		/// </summary>
		/// <param name="nOid">OID of the Object to be searched</param>
		/// <returns>Desired Object, null if it was not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep( (long)nOid );
		}
    

    /// <summary>
    /// The deep variant resolves the placement list from its coupler first, which caches the proxy
    /// in _fieldPlacementList as a side effect.
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundObject = null;

				if (OID_Long == nOid)
					return this;

				if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
				{
					_fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
				}
				if (_fieldPlacementList != null)
				{
					if (_fieldPlacementList.OID_Long == nOid)
						return _fieldPlacementList;

					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementList).InternalFindObjectDeep(nOid);
					if (foundObject != null)
						return foundObject;
				}
				if (_fieldFiducialList != null)
				{
					if (_fieldFiducialList.OID_Long == nOid)
						return _fieldFiducialList;

					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalFindObjectDeep(nOid);
					if (foundObject != null)
						return foundObject;
				}
				if (_fieldInkspot != null)
				{
					if (_fieldInkspot.OID_Long == nOid)
						return _fieldInkspot;

					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkspot).InternalFindObjectDeep(nOid);
					if (foundObject != null)
						return foundObject;
				}
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		
		#region InternalFindServerObject(int nServerObjectId)
		/// <summary>
		/// Internal method to search for a Child Object using the OID provided. It does not go down the hierarchy to any object other than IServerObject.
		/// </summary>
		/// <param name="nServerObjectId">OID of the Object to be searched</param>
		/// <returns>Desired Object, null if it was not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject( (long)nServerObjectId );
		}
    

    /// <summary>
    /// Matches the placement list by the coupler's OID without resolving it first and resolves it
    /// only on a hit; this object's own OID is not compared.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;

				// IsLoaded on the coupler gates the comparison, so an empty coupler is never
				// compared.
				if (_fieldPlacementListId.IsLoaded)
				{
					if (_fieldPlacementListId.OID == nServerObjectId)
					{
						if (_fieldPlacementList == null)
						{
							_fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
						}
						// The log shows the resolved object's type.
						Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType);
						return _fieldPlacementList;
					}
				}

				if (_fieldFiducialList != null)
				{
					// The fiducial list and inkspot are not matched directly; they are only
					// searched through their own InternalFindServerObject.
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
						return foundObject;
				}
				if (_fieldInkspot != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkspot).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
						return foundObject;
				}
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects
		/// <summary>
		/// Internal method to return the child server objects of this object. It does not recurse down the hierarchy to find deeply nested child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Set to true to get only initialized Objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller's level: when called with 0,
				// the placement list is stored with level 1.
				nHierarchyLevel++;

				// With bOnlyIncludeLoaded false the placement list is resolved first; with true,
				// only an already cached proxy is considered.
				if (!bOnlyIncludeLoaded && _fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
				{
					_fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
				}
				if (_fieldPlacementList != null && _fieldPlacementList.IsServerObject)
				{
					// An object already in the dictionary keeps its first recorded level, but its
					// own children are still walked.
					if ( !dictServerObjects.ContainsKey( _fieldPlacementList ) )
					{
						dictServerObjects.Add( _fieldPlacementList, nHierarchyLevel );
					}
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldFiducialList != null)
				{
					// Resource children are skipped; the fiducial list and inkspot pass on the
					// same incremented level without adding themselves.
					if (!_fieldFiducialList.IsResourceObject)
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldInkspot != null)
				{
					if (!_fieldInkspot.IsResourceObject)
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkspot).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the incremented level too.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		
		#region InternalGetChildSubObjects
		/// <summary>
		/// Internal method to return the child objects of this object. It does not recurse down the hierarchy to find nested child objects.
		/// </summary>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added first, before any child.
				childObjects.Add(this);

				if (_fieldFiducialList != null)
				{
					// Named and resource children are excluded, and the placement list is never
					// added here.
					if (!_fieldFiducialList.IsResourceObject && !_fieldFiducialList.IsNamedObject)
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldInkspot != null)
				{
					if (!_fieldInkspot.IsResourceObject && !_fieldInkspot.IsNamedObject)
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkspot).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy(int nOid)
		/// <summary>
		/// Clients can check if the given OId is referenced somewhere in the hierarchy of this object
		/// Useful before deletion of the object on the server to get a warning to user
		/// </summary>
		/// <param name="nOid">OID of the Object to be searched</param>
		/// <returns>True if found, False if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy( (long)nOid );
		}
    

    /// <summary>
    /// Checks this object, then the cached placement list, fiducial list and inkspot, each by OID
    /// and then recursively; an unresolved placement list is not resolved here, so a reference held
    /// only as a coupler OID is not found.
    /// </summary>
    public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
					return true;

				if (_fieldPlacementList != null)
				{
					if (_fieldPlacementList.OID_Long == nOid)
						return true;

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacementList).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				if (_fieldFiducialList != null)
				{
					if (_fieldFiducialList.OID_Long == nOid)
						return true;

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFiducialList).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				if (_fieldInkspot != null)
				{
					if (_fieldInkspot.OID_Long == nOid)
						return true;

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInkspot).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				// If no child holds the OID, the hook gives the final answer.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
        Logger.DoLog("GridPackageType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
