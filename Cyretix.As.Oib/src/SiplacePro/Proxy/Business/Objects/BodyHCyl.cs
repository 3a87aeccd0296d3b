/*
 * Mirrors a server-side body object with five properties held as local fields. The constructors
 * create it remotely, LoadData fills it, and each property change goes to the service over the
 * channel from GetChannel. Every remote operation follows one pattern: take LockObject, loop while
 * retryCount is below the session's MaxNumberOfRetryAttempts, probe instead of calling while the
 * service is flagged dead, and on success mark it alive and break. Setters and data-carrying
 * constructors run inside a TransactionScope, and setters record the old value with
 * RollbackManager so IUndo.Undo can later restore fields without contacting the service. Server
 * notifications update the fields through ProcessUpdateNotification. The Find and GetChild methods
 * handle this object itself before passing the rest of the hierarchy query to base-class hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

/// <summary>
/// Serializable so the local fields travel with the object; after deserialization the
/// IDeserializationCallback hook reattaches it to a session and, for resource objects, to the
/// static cache.
/// </summary>
[Serializable]
public sealed class BodyHCyl : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
	/// <summary>
	/// Radians as last loaded, set, notified or undone; AngleDegrees converts from this field and
	/// holds no value of its own.
	/// </summary>
	private double _fieldAngle;

	private Color _fieldColor;

	/// <summary>
	/// Starts at -1, the same value as the property's DefaultValue and the low end of its
	/// RangeValue, and keeps it only until LoadData copies the server value.
	/// </summary>
	private int _fieldReflectivity = -1;

	/// <summary>
	/// Initial 10.0 equals the DefaultValue of Length and is replaced once LoadData runs.
	/// </summary>
	private double _fieldLength = 10.0;

	/// <summary>
	/// Initial 5.0 equals the DefaultValue of Diameter and is replaced once LoadData runs.
	/// </summary>
	private double _fieldDiameter = 5.0;

	/// <summary>
	/// Creates the object on the service with optional initial values; no session is passed, so the
	/// base parameterless constructor decides which session SessionInstance refers to.
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyHCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public BodyHCyl(double? dAngle, Color? objColor, int? nReflectivity, double? dLength, double? dDiameter)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl(dAngle,objColor,nReflectivity,dLength,dDiameter)");
		}
		using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
		// The transaction scope opened above commits only after the loop. An exception rethrown
		// from the loop skips Commit, and the using disposes the scope instead. Commit still runs
		// if the loop ends because retryCount reached the maximum without a successful call.
		int retryCount = 0;
		// The lock is held for the whole retry loop, network call included, so other locked
		// operations on this object wait until creation succeeds, fails or runs out of attempts.
		lock (base.LockObject)
		{
			// Nothing in this loop increments retryCount itself; it changes only through the ref
			// parameter of the ReliableChannelHelper calls, so those calls are what bound the
			// number of attempts.
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged dead and not initializing, no request is sent:
					// the helper probes the service, and continue re-evaluates the loop condition
					// with the possibly updated retryCount.
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
						continue;
					}
					// Only parameters that have a value are copied. A null argument leaves the
					// contract object's own value for that property; for example, passing only
					// dLength = 12.5 sends a body with Length 12.5 and the other four properties
					// untouched.
					Contracts.Data.Business.Objects.BodyHCyl bodyHCyl = new Contracts.Data.Business.Objects.BodyHCyl();
					if (dAngle.HasValue)
					{
						bodyHCyl.Angle = dAngle.Value;
					}
					if (objColor.HasValue)
					{
						bodyHCyl.Color = objColor.Value;
					}
					if (nReflectivity.HasValue)
					{
						bodyHCyl.Reflectivity = nReflectivity.Value;
					}
					if (dLength.HasValue)
					{
						bodyHCyl.Length = dLength.Value;
					}
					if (dDiameter.HasValue)
					{
						bodyHCyl.Diameter = dDiameter.Value;
					}
					// CreateWithInitialData returns the server's version of the new object, and
					// LoadData copies it into the fields and registers it in the object cache
					// under its OID.
					LoadData(GetChannel().CreateWithInitialData(bodyHCyl));
					// A successful call marks the service alive, so later operations on this
					// session go straight to the request instead of probing first.
					base.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException exception)
				{
					// Communication and socket failures are retried: the handler receives
					// retryCount by reference and the loop tries again. Any other exception is
					// logged and rethrown, ending construction without a commit.
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
				}
				catch (SocketException exception2)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
				}
				catch (Exception exception3)
				{
					Logger.DoLog("BodyHCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dLength,double? dDiameter): Got exception!", Logger.LogLevel.Error, exception3);
					throw;
				}
			}
		}
		transactionScope.Commit();
	}

	/// <summary>
	/// Same creation sequence as the obsolete overload, but bound to the given session through the
	/// base constructor, so retry limit, service-alive flag and channel all come from that session.
	/// </summary>
	public BodyHCyl(double? dAngle, Color? objColor, int? nReflectivity, double? dLength, double? dDiameter, Session session)
		: base(session)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl(dAngle,objColor,nReflectivity,dLength,dDiameter)");
		}
		using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
		int retryCount = 0;
		lock (base.LockObject)
		{
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
						continue;
					}
					Contracts.Data.Business.Objects.BodyHCyl bodyHCyl = new Contracts.Data.Business.Objects.BodyHCyl();
					if (dAngle.HasValue)
					{
						bodyHCyl.Angle = dAngle.Value;
					}
					if (objColor.HasValue)
					{
						bodyHCyl.Color = objColor.Value;
					}
					if (nReflectivity.HasValue)
					{
						bodyHCyl.Reflectivity = nReflectivity.Value;
					}
					if (dLength.HasValue)
					{
						bodyHCyl.Length = dLength.Value;
					}
					if (dDiameter.HasValue)
					{
						bodyHCyl.Diameter = dDiameter.Value;
					}
					LoadData(GetChannel().CreateWithInitialData(bodyHCyl));
					base.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
				}
				catch (SocketException exception2)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
				}
				catch (Exception exception3)
				{
					Logger.DoLog("BodyHCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dLength,double? dDiameter, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception3);
					throw;
				}
			}
		}
		transactionScope.Commit();
	}

	/// <summary>
	/// Degree view over Angle: the getter multiplies the stored radians by RADTODEG, and the setter
	/// passes value times DEGTORAD to the Angle setter. A degree change therefore reaches the
	/// service, records rollback, and is skipped when the converted value equals the current one.
	/// </summary>
	[Documentation("Assign the angle of rotation (degrees)")]
	[DefaultValue(0.0)]
	public double AngleDegrees
	{
		get
		{
			return Globals.RADTODEG * Angle;
		}
		set
		{
			Angle = value * Globals.DEGTORAD;
		}
	}

	/// <summary>
	/// Runs after the object graph is deserialized. The deserialization session is attached first
	/// because the cache registration below reads _session. Resource objects are then registered in
	/// the static cache under their OID, and parent links are restored last.
	/// </summary>
	void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	{
		SetSessionInstance(Session.InitializingSessionForDeserialization);
		if (_session != null && IsResourceObject)
		{
			_session.ObjectCache.AddStaticNonServer(OID_Long, this);
		}
		SetParentsAfterDeserialization();
	}

	/// <summary>
	/// Creates an object with server defaults through Create(); unlike the overloads that take
	/// initial data, it opens no TransactionScope around the call.
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyHCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public BodyHCyl()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl()");
		}
		int retryCount = 0;
		lock (base.LockObject)
		{
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
						continue;
					}
					// Create() returns the server-side defaults, and LoadData copies them over the
					// field initializers.
					LoadData(GetChannel().Create());
					base.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
				}
				catch (SocketException exception2)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
				}
				catch (Exception exception3)
				{
					Logger.DoLog("BodyHCyl(): Got exception!", Logger.LogLevel.Error, exception3);
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Session-bound variant of the default constructor, with the same retry loop and no
	/// transaction scope.
	/// </summary>
	public BodyHCyl(Session session)
		: base(session)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl()");
		}
		int retryCount = 0;
		lock (base.LockObject)
		{
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
						continue;
					}
					LoadData(GetChannel().Create());
					base.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
				}
				catch (SocketException exception2)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
				}
				catch (Exception exception3)
				{
					Logger.DoLog("BodyHCyl(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception3);
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Wraps data already received from the service as a child of parent, without any remote call.
	/// The order is SetParent, then LoadData to set OID and fields, then registration in the
	/// parent's sub-object cache.
	/// </summary>
	internal BodyHCyl(Contracts.Data.Business.Objects.BodyHCyl data, IObject parent, Session session)
		: base(session)
	{
		SetParent(parent, true, true);
		LoadData(data);
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// As above, but with the first SetParent flag false and an AssociationId stored in _aid, which
	/// OnUpdatedAssociation later sends to the service as an int.
	/// </summary>
	internal BodyHCyl(Contracts.Data.Business.Objects.BodyHCyl data, IObject parent, AssociationId aid, Session session)
		: base(session)
	{
		SetParent(parent, false, true);
		LoadData(data);
		_aid = aid;
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Built from a create notification: the base constructor receives the notification, and any
	/// embedded update notification is applied through ProcessUpdateNotification. Only then is
	/// IsLoaded set; this constructor itself calls neither LoadData nor the service.
	/// </summary>
	internal BodyHCyl(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
		: base(session, notificationCreate)
	{
		SetParent(parent, false, true);
		UpdateObjectType(ObjectType.BodyHCyl);
		if (notificationCreate.NotificationUpdate != null)
		{
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		}
		base.IsLoaded = true;
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Creates a loaded placeholder for an association without any service call or LoadData; this
	/// constructor assigns no property fields, so they hold their initializer values until a
	/// notification or load changes them.
	/// </summary>
	internal BodyHCyl(IObject parent, AssociationId aid, Session session)
		: base(session)
	{
		SetParent(parent, false, true);
		UpdateObjectType(ObjectType.BodyHCyl);
		_aid = aid;
		base.IsLoaded = true;
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Type-checked entry for base-class code: data of any other contract type is ignored without
	/// an error, leaving the fields unchanged.
	/// </summary>
	internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	{
		if (data is Contracts.Data.Business.Objects.BodyHCyl data2)
		{
			LoadData(data2);
		}
	}

	/// <summary>
	/// Copies a contract object into this proxy under LockObject; IsLoaded is false during the copy
	/// and set to true again at the end.
	/// </summary>
	internal void LoadData(Contracts.Data.Business.Objects.BodyHCyl data)
	{
		lock (base.LockObject)
		{
			// An already loaded resource object is never reloaded, so Reload and repeated loads
			// leave its fields as they are.
			if (base.IsLoaded && base.IsResourceObject)
			{
				return;
			}
			Logger.DoLog("Loading BodyHCyl with OID: {0}", data.OID_Long);
			base.IsLoaded = false;
			// Negative OIDs are remapped when the session's MapOids has an entry. For example,
			// data arriving with OID -3 while MapOids[-3] = 1200 is rewritten, stored and cached
			// as 1200; unmapped negative OIDs are kept unchanged.
			if (data.OID_Long < 0 && base.SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = base.SessionInstance.MapOids[data.OID_Long];
			}
			// SetOid must come before the cache calls below, which key on OID_Long.
			SetOid(data.OID_Long);
			base.LoadData(data);
			base.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			// Fields are copied directly, bypassing the setters, so loading makes no service call
			// and leaves no rollback record.
			_fieldAngle = data.Angle;
			_fieldColor = data.Color;
			_fieldReflectivity = data.Reflectivity;
			_fieldLength = data.Length;
			_fieldDiameter = data.Diameter;
			// Resource objects are also kept in the static cache; OnDeserialization repeats the
			// same registration.
			if (base.IsResourceObject)
			{
				base.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			UpdateObjectType(ObjectType.BodyHCyl);
			OnLoadDataComplete(data);
			base.IsLoaded = true;
		}
	}

	/// <summary>
	/// Fetches the current state by OID, parent id and server object id, then refreshes the fields
	/// through LoadData. For a loaded resource object, LoadData returns early and the fetched data
	/// is not applied.
	/// </summary>
	public override void Reload()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl.Reload()");
		}
		int retryCount = 0;
		lock (base.LockObject)
		{
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
						continue;
					}
					Contracts.Data.Business.Objects.BodyHCyl data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
					LoadData(data);
					base.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
				}
				catch (SocketException exception2)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
				}
				catch (Exception exception3)
				{
					Logger.DoLog("BodyHCyl.Reload(): Got exception!", Logger.LogLevel.Error, exception3);
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Radians per its documentation; the setter applies no range check of its own.
	/// </summary>
	[DefaultValue(0)]
	[Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public double Angle
	{
		get
		{
			return _fieldAngle;
		}
		set
		{
			// Double.Equals treats NaN as equal to NaN, so assigning the current value, NaN
			// included, returns before any transaction, service call or rollback entry.
			if (_fieldAngle.Equals(value))
			{
				return;
			}
			using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
			int retryCount = 0;
			lock (base.LockObject)
			{
				while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
							continue;
						}
						// The service is updated first; if it throws, neither the rollback record
						// nor the local field changes.
						GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						// The old value is recorded before the field is overwritten, since
						// afterwards it is lost; IUndo.Undo matches on the same PropertyId to
						// restore it.
						RollbackManager.Set(_fieldAngle, PropertyId.BodyHCyl_Angle, (IObject)this);
						_fieldAngle = value;
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
					}
					catch (SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
					}
					catch (Exception exception3)
					{
						Logger.DoLog("BodyHCyl:double Angle: Got exception!", Logger.LogLevel.Error, exception3);
						throw;
					}
				}
			}
			// Commit also runs when the retries run out without success, and in that case the
			// field keeps its old value.
			transactionScope.Commit();
		}
	}

	[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
	[DefaultValue(null)]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public Color Color
	{
		get
		{
			return _fieldColor;
		}
		set
		{
			// System.Drawing.Color.Equals also compares the name and kind of a color, so a named
			// color and an unnamed one with the same ARGB value count as different and trigger a
			// service call.
			if (_fieldColor.Equals(value))
			{
				return;
			}
			using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
			int retryCount = 0;
			lock (base.LockObject)
			{
				while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
							continue;
						}
						// Same order as Angle: service first, then rollback record with the old
						// color, then the field.
						GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldColor, PropertyId.BodyHCyl_Color, (IObject)this);
						_fieldColor = value;
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
					}
					catch (SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
					}
					catch (Exception exception3)
					{
						Logger.DoLog("BodyHCyl:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception3);
						throw;
					}
				}
			}
			transactionScope.Commit();
		}
	}

	/// <summary>
	/// The -1 to 100 range is metadata only here; the setter sends any int to the service
	/// unchanged.
	/// </summary>
	[RangeValue(-1, 100)]
	[DefaultValue(-1)]
	[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int Reflectivity
	{
		get
		{
			return _fieldReflectivity;
		}
		set
		{
			if (_fieldReflectivity.Equals(value))
			{
				return;
			}
			using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
			int retryCount = 0;
			lock (base.LockObject)
			{
				while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
							continue;
						}
						// If the service call throws, the rollback record and field update below
						// are skipped.
						GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldReflectivity, PropertyId.BodyHCyl_Reflectivity, (IObject)this);
						_fieldReflectivity = value;
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
					}
					catch (SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
					}
					catch (Exception exception3)
					{
						Logger.DoLog("BodyHCyl:int Reflectivity: Got exception!", Logger.LogLevel.Error, exception3);
						throw;
					}
				}
			}
			transactionScope.Commit();
		}
	}

	/// <summary>
	/// The 0 to 300 range is declared only by attribute; the setter performs no bounds check, so a
	/// value such as 350 is sent unchanged.
	/// </summary>
	[RangeValue(0, 300)]
	[DefaultValue(10)]
	[Documentation("Component body length (not including leads) as expressed in mm's.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public double Length
	{
		get
		{
			return _fieldLength;
		}
		set
		{
			if (_fieldLength.Equals(value))
			{
				return;
			}
			using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
			int retryCount = 0;
			lock (base.LockObject)
			{
				while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
							continue;
						}
						GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldLength, PropertyId.BodyHCyl_Length, (IObject)this);
						_fieldLength = value;
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
					}
					catch (SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
					}
					catch (Exception exception3)
					{
						Logger.DoLog("BodyHCyl:double Length: Got exception!", Logger.LogLevel.Error, exception3);
						throw;
					}
				}
			}
			transactionScope.Commit();
		}
	}

	/// <summary>
	/// Like Length, the 0 to 300 range is attribute metadata and is not enforced in the setter.
	/// </summary>
	[Documentation("Object diameter as expressed in mm's")]
	[RangeValue(0, 300)]
	[DefaultValue(5)]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public double Diameter
	{
		get
		{
			return _fieldDiameter;
		}
		set
		{
			if (_fieldDiameter.Equals(value))
			{
				return;
			}
			using TransactionScope transactionScope = new TransactionScope(base.SessionInstance);
			int retryCount = 0;
			lock (base.LockObject)
			{
				while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
							continue;
						}
						GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldDiameter, PropertyId.BodyHCyl_Diameter, (IObject)this);
						_fieldDiameter = value;
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
					}
					catch (SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
					}
					catch (Exception exception3)
					{
						Logger.DoLog("BodyHCyl:double Diameter: Got exception!", Logger.LogLevel.Error, exception3);
						throw;
					}
				}
			}
			transactionScope.Commit();
		}
	}

	/// <summary>
	/// Reports the association stored in _aid to the service as (int)_aid, using the same retry
	/// loop but no transaction scope or rollback record. The explicit continue in the communication
	/// handlers behaves the same as falling through to the next iteration.
	/// </summary>
	protected override void OnUpdatedAssociation()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl.OnUpdatedAssociation()");
		}
		int retryCount = 0;
		lock (base.LockObject)
		{
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryCount);
						continue;
					}
					GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
					base.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, base.SessionInstance);
					continue;
				}
				catch (SocketException exception2)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception2, base.SessionInstance);
					continue;
				}
				catch (Exception exception3)
				{
					Logger.DoLog("BodyHCyl.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception3);
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Asks SessionManager on every call for a typed channel by contract name and this object's
	/// session; this class keeps no reference to the channel.
	/// </summary>
	private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyHCyl GetChannel()
	{
		return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyHCyl>("IBodyHCyl", base.SessionInstance);
	}

	/// <summary>
	/// Exposes the same service channel to generic code through IProxy.
	/// </summary>
	object IProxy.GetProxy()
	{
		return GetChannel();
	}

	/// <summary>
	/// This class adds no handling of its own for sub-object creation; the notification goes to the
	/// custom hook.
	/// </summary>
	internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	{
		_ = notificationCreate.AID_Int;
		OnCustomProcessCreateNotification(notificationCreate);
	}

	/// <summary>
	/// The custom hook decides deletion notifications entirely, and its result is returned
	/// unchanged.
	/// </summary>
	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	{
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}

	/// <summary>
	/// Applies the packets in order. Angle, reflectivity, length and diameter go through
	/// SetVersionAndUpdate with the packet version, while color is assigned directly from
	/// ColorValue with no version check. Unknown property ids are passed to
	/// OnCustomProcessUpdateNotification.
	/// </summary>
	internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
	{
		foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
		{
			int version = packet.Version;
			switch ((PropertyId)packet.PropertyId_Int)
			{
			case PropertyId.BodyHCyl_Angle:
				this.SetVersionAndUpdate(PropertyId.BodyHCyl_Angle, version, ref _fieldAngle, (double)packet.NewValue);
				break;
			case PropertyId.BodyHCyl_Color:
				_fieldColor = packet.ColorValue;
				break;
			case PropertyId.BodyHCyl_Reflectivity:
				this.SetVersionAndUpdate(PropertyId.BodyHCyl_Reflectivity, version, ref _fieldReflectivity, (int)packet.NewValue);
				break;
			case PropertyId.BodyHCyl_Length:
				this.SetVersionAndUpdate(PropertyId.BodyHCyl_Length, version, ref _fieldLength, (double)packet.NewValue);
				break;
			case PropertyId.BodyHCyl_Diameter:
				this.SetVersionAndUpdate(PropertyId.BodyHCyl_Diameter, version, ref _fieldDiameter, (double)packet.NewValue);
				break;
			default:
				OnCustomProcessUpdateNotification(packet);
				break;
			}
		}
	}

	/// <summary>
	/// Widens the int id to long and forwards, so any int id matches the same long id.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObject(int nOid)
	{
		return FindObject((long)nOid);
	}

	/// <summary>
	/// Logs, delegates to InternalFindObject, and logs the outcome in finally. On an exception, the
	/// catch logs an error and rethrows, and the finally block still runs with result null, adding
	/// a "did not find" entry.
	/// </summary>
	public override IObject FindObject(long nOid)
	{
		IObject result = null;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl[{1}]:FindObject({0})", nOid, OID_Long);
		}
		try
		{
			result = InternalFindObject(nOid);
			return result;
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
		finally
		{
			if (result != null)
			{
				Logger.DoLog("BodyHCyl[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("BodyHCyl[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObjectDeep(int nOid)
	{
		return FindObjectDeep((long)nOid);
	}

	/// <summary>
	/// Same logging wrapper as FindObject, around the deep search.
	/// </summary>
	public override IObject FindObjectDeep(long nOid)
	{
		IObject result = null;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl[{1}]:FindObjectDeep({0})", nOid, OID_Long);
		}
		try
		{
			result = InternalFindObjectDeep(nOid);
			return result;
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
		finally
		{
			if (result != null)
			{
				Logger.DoLog("BodyHCyl[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("BodyHCyl[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}
	}

	/// <summary>
	/// The null check has to come before the try, because the finally block reads
	/// dictServerObjects.Count; with a null argument the exception is thrown before that block is
	/// reached.
	/// </summary>
	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
	{
		if (dictServerObjects == null)
		{
			throw new ArgumentNullException("dictServerObjects");
		}
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
		}
		try
		{
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
		finally
		{
			Logger.DoLog("BodyHCyl[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
		}
	}

	/// <summary>
	/// Rejects a null list up front; results are returned by adding to the caller's list.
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
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindServerObject(int nServerObjectId)
	{
		return FindServerObject((long)nServerObjectId);
	}

	/// <summary>
	/// Same logging wrapper pattern as FindObject, around the server-object search.
	/// </summary>
	public override IObject FindServerObject(long nServerObjectId)
	{
		IObject result = null;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		}
		try
		{
			result = InternalFindServerObject(nServerObjectId);
			return result;
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
		finally
		{
			if (result != null)
			{
				Logger.DoLog("BodyHCyl[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("BodyHCyl[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool IsReferencedInHierarchy(int nOid)
	{
		return IsReferencedInHierarchy((long)nOid);
	}

	/// <summary>
	/// Returns false when nothing matches. The finally block logs the result even when an exception
	/// is rethrown, and in that case it logs false.
	/// </summary>
	public override bool IsReferencedInHierarchy(long nOid)
	{
		bool result = false;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting BodyHCyl[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
		}
		try
		{
			result = InternalIsReferencedInHierarchy(nOid);
			return result;
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
		finally
		{
			Logger.DoLog("BodyHCyl[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
		}
	}

	/// <summary>
	/// Handles only the first UndoProperty of the operation and writes the stored value straight
	/// into the matching field, with no service call, transaction or new rollback record. The
	/// unboxing casts throw InvalidCastException if the stored object is not exactly the field's
	/// type, for example a boxed int for Angle.
	/// </summary>
	void IUndo.Undo(UndoOperation operation)
	{
		UndoProperty undoProperty = operation[0];
		PropertyId id = undoProperty.Id;
		object value = undoProperty.Value;
		switch (id)
		{
		case PropertyId.BodyHCyl_Angle:
		{
			Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (value?.ToString()) + "].", "Undo");
			object previous = _fieldAngle;
			_fieldAngle = (double)value;
			value = previous;
			break;
		}
		case PropertyId.BodyHCyl_Color:
		{
			Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (value?.ToString()) + "].", "Undo");
			object previous = _fieldColor;
			_fieldColor = (Color)value;
			value = previous;
			break;
		}
		case PropertyId.BodyHCyl_Reflectivity:
		{
			Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + (value?.ToString()) + "].", "Undo");
			object previous = _fieldReflectivity;
			_fieldReflectivity = (int)value;
			value = previous;
			break;
		}
		case PropertyId.BodyHCyl_Length:
		{
			Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (value?.ToString()) + "].", "Undo");
			object previous = _fieldLength;
			_fieldLength = (double)value;
			value = previous;
			break;
		}
		case PropertyId.BodyHCyl_Diameter:
		{
			Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDiameter.ToString() + "] Orig Value = [" + (value?.ToString()) + "].", "Undo");
			object previous = _fieldDiameter;
			_fieldDiameter = (double)value;
			value = previous;
			break;
		}
		// Property ids not declared in this class are handed to OnCustomUndo.
		default:
			value = OnCustomUndo(id, value);
			break;
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObject(int nOid)
	{
		return InternalFindObject((long)nOid);
	}

	/// <summary>
	/// Matches this object's own OID first, so a search for that id returns this without reaching
	/// OnInternalFindObject.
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
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObjectDeep(int nOid)
	{
		return InternalFindObjectDeep((long)nOid);
	}

	/// <summary>
	/// Same self-match as InternalFindObject before the deep search is handed to the hook.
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
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindServerObject(int nServerObjectId)
	{
		return InternalFindServerObject((long)nServerObjectId);
	}

	/// <summary>
	/// Unlike InternalFindObject, there is no check against this object's own id; the search is
	/// left entirely to the hook.
	/// </summary>
	public override IObject InternalFindServerObject(long nServerObjectId)
	{
		try
		{
			return OnInternalFindServerObject(nServerObjectId);
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}

	/// <summary>
	/// Raises the level by one before handing over, so a call with nHierarchyLevel 0 passes 1 to
	/// OnInternalGetChildServerObjects. The int is a by-value copy, so the caller's value is
	/// unchanged.
	/// </summary>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
	{
		try
		{
			nHierarchyLevel++;
			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}

	/// <summary>
	/// Adds this object before its children, giving a parent-first list. No duplicate check is
	/// made, so calling twice with the same list adds this object twice.
	/// </summary>
	public override void InternalGetChildSubObjects(List<IObject> childObjects)
	{
		try
		{
			childObjects.Add(this);
			OnInternalGetChildSubObjects(childObjects);
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}

	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		return InternalIsReferencedInHierarchy((long)nOid);
	}

	/// <summary>
	/// Returns true immediately for this object's own OID; otherwise the hook decides.
	/// </summary>
	public override bool InternalIsReferencedInHierarchy(long nOid)
	{
		try
		{
			if (OID_Long == nOid)
			{
				return true;
			}
			return OnInternalIsReferencedInHierarchy(nOid);
		}
		catch (Exception exception)
		{
			Logger.DoLog("BodyHCyl.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
			throw;
		}
	}
}
