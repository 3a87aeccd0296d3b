/*
 * Exposes appearance and placement properties of a component placement as a proxy over a remote
 * service: getters return locally cached _field* values, and setters push each change to the
 * server before updating the cache. Every setter follows one sequence: skip an unchanged value,
 * open a TransactionScope on SessionInstance, take LockObject, then retry up to
 * SessionInstance.MaxNumberOfRetryAttempts times, checking liveness, calling the matching
 * set_*_Long channel method, passing the prior value to RollbackManager, storing the new value,
 * marking the service alive and finally committing. Component alone resolves a stored object id
 * lazily on read and sends either an id or null on write.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// S5C: The OID of the ComponentType that will be placed.
        /// Get     <para/>
        /// Set: f5c     <para/>
        /// SophisID: 5c
        /// </summary>
        [Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Component Component
        {
            // Unlike the setter, the getter takes no lock and makes no channel call of its own;
            // the only work beyond returning the cache is the one-time resolution of
            // _fieldComponentId into an object.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Component Component"))
                {
                    // Everything inside the try, including the resolution step, is covered by the
                    // log-and-rethrow handler below.
                    try
                    {
                        // Resolve NonTransientObjectLink

                        if (_fieldComponent == null && _fieldComponentId.IsLoaded)
                        {

                            // Resolution only runs while the cache is empty and the id is loaded,
                            // and the result is stored in _fieldComponent. For example, with a
                            // loaded id and an empty cache, the first read resolves and caches the
                            // object, and a second read skips this branch and returns the same
                            // instance.
                            _fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
                        }
                        // A null result means either no id was loaded, so nothing was resolved, or
                        // the resolution itself produced null.
                        return _fieldComponent;
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged with the accessor name, then rethrown with a
                        // bare throw so callers see the original exception and stack trace.
                        Logger.DoLog("ComponentPlacement:ProxyBiz.Component Component: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // The new link is written to the server first and only mirrored into _fieldComponentId
            // and _fieldComponent once that call returns. A null value clears the link by sending
            // null and storing id 0.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Component Component"))
                {
                    // Two cases end the setter with no server call: the cached object already
                    // equals value, or no id is loaded and value is null, so there is nothing to
                    // clear. If the id is loaded but not yet resolved, the cache is null and the
                    // first test cannot match, so assigning the same component still goes through
                    // a server call.
                    if ((_fieldComponent != null && _fieldComponent.Equals(value)) || (!_fieldComponentId.IsLoaded && value == null))
                    {
                        return;
                    }

                    // This check runs before the transaction scope and the lock, so if it throws,
                    // no scope is left open and nothing has been sent to the server. It is also
                    // called when value is null.
                    ValidateObjectSessionInstances(value);

                    // Commit at the end of this block is reached only if the loop ends without an
                    // exception escaping. A rethrown exception skips Commit, and the using block
                    // then disposes the scope uncommitted.
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        // The counter is local to this call, and the loop never increments it
                        // directly. Only ForceCheckAlive and HandleCommunicationError change it,
                        // through their ref parameter.
                        Int32 retryCount = 0;
                        // Every setter in this file locks the same LockObject, so for this object
                        // one setter's channel call, rollback record and field write cannot
                        // interleave with another's.
                        lock (LockObject)
                        {
                            // The loop ends on break after a successful call, on a rethrown
                            // non-communication exception, or when retryCount reaches the limit.
                            // With a limit of 0 the body never runs, the field stays unchanged,
                            // and the scope is still committed.
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // No server call is attempted while the session is marked
                                    // dead. During initialization the call goes ahead even if
                                    // IsServiceAlive is false.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The counter is passed by ref so this check can count
                                        // against the retry limit. The continue then re-tests the
                                        // limit and, if attempts remain, repeats the liveness test
                                        // before any call.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    if (value != null)
                                    {
                                        // The channel call comes before any local change, so if it
                                        // throws, _fieldComponentId, the rollback record and
                                        // _fieldComponent all keep their previous state. The
                                        // placement is addressed by OID_Long, ParentId_Long and
                                        // ServerObjectId, and the linked component by its own
                                        // OID_Long.
                                        GetChannel().set_ComponentRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // The stored id and the cached object are updated
                                        // together, so both name the same component.
                                        // RollbackManager is called before the cache is
                                        // overwritten, so it receives the previous object, which
                                        // may be null.
                                        _fieldComponentId.SetOID(value.OID_Long, SessionInstance);

                                        // Follow the chain of ownership ...
                                        RollbackManager.Set(_fieldComponent, PropertyId.ComponentPlacement_ComponentRef, this);

                                        // update the field ...
                                        _fieldComponent = value;
                                    }
                                    else
                                    {
                                        // Clearing uses set_Component_Long with a null argument,
                                        // which is a different channel method from the one used
                                        // when linking a component.
                                        GetChannel().set_Component_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        // Id 0 is what this branch stores for no component. As in
                                        // the other branch, the prior object goes to
                                        // RollbackManager before the cache is set to null.
                                        _fieldComponentId.SetOID(0, SessionInstance);

                                        // Follow the chain of ownership ...
                                        RollbackManager.Set(_fieldComponent, PropertyId.ComponentPlacement_ComponentRef, this);

                                        // update the field ...
                                        _fieldComponent = null;
                                    }
                                    // Marking the service alive after a successful call lets the
                                    // next setter on this session skip the ForceCheckAlive branch.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving the loop at once means the server call is made
                                    // exactly once on success, whatever retryCount currently
                                    // holds.
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // If the channel call failed, no local state has changed yet,
                                    // so the retry can safely resend the same value. Whether the
                                    // loop continues depends on how the helper updates retryCount.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    // SocketException does not derive from CommunicationException,
                                    // so it needs its own handler, even though it is treated
                                    // identically.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception type is logged and rethrown, which
                                    // leaves the loop, releases the lock and skips Commit.
                                    Logger.DoLog("ComponentPlacement:ProxyBiz.Component Component: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit runs after a successful break and also when the loop ends because
                        // the retry limit was reached.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// S5D: Angle as expressed in radians for offset purposes. Different objects have different max/min values.
        ///  Default: 0.0 (rad)
        /// Get     <para/>
        /// Set: f5d
        /// SophisID: 5d
        /// </summary>
        [RangeValue(-6.28318530717959, 6.28318530717959)]
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Different objects have different max/min values.  Default: 0.0 (rad)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double Angle
        {
            // The getter returns the cached value with no lock and no server read. The range
            // attribute spans ±2π, one full turn either way, with a default of 0; the setter
            // forwards the value without checking it against that range.
            get { return _fieldAngle; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Angle"))
                {
                    // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. For
                    // example, assigning -0.0 when the field holds 0.0 returns here with no server
                    // call.
                    if (_fieldAngle.Equals(value))
                    {
                        return;
                    }

                    // The scope wraps the whole retry loop, so every attempt for this one
                    // assignment belongs to a single transaction.
                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is known dead, each pass only rechecks
                                    // liveness and does not resend the angle.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The angle is sent as given, in radians, with no
                                    // normalization. For example, 7.0 is not wrapped into the ±2π
                                    // range here.
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldAngle, PropertyId.ComponentPlacement_Angle, this);

                                    // update the field ...
                                    _fieldAngle = value;

                                    // The service is marked alive only after the channel call and
                                    // the local update have both succeeded.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // A failure here happens before _fieldAngle changes, so the
                                    // next attempt compares nothing and simply resends value.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // The error is logged with the property name and rethrown, so
                                    // the angle stays at its old value locally and Commit is
                                    // skipped.
                                    Logger.DoLog("ComponentPlacement:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit follows the loop whether it ended by break or by reaching the
                        // retry limit.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// S5E: Optional color value of a component placement. Currently not used in SIPLACE Pro Desk.
        /// Get     <para/>
        /// Set: f5e
        /// SophisID: 5e
        /// </summary>
        [Documentation("Optional color value of a component placement. Currently not used in SIPLACE Pro Desk.")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            // The getter returns the cached struct directly; like the other primitive getters, it
            // never contacts the server.
            get { return _fieldColor; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // Color.Equals compares more than the ARGB channels. Color.Red and
                    // Color.FromArgb(255, 255, 0, 0) have identical channels but differ as a named
                    // and an unnamed color, so assigning one over the other passes this test and
                    // triggers a server call.
                    if (_fieldColor.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is dead and not initializing, the channel
                                    // is not used; the liveness helper decides how the counter
                                    // advances.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The whole Color value is sent, including any known-color
                                    // identity. RollbackManager then receives the previous Color
                                    // before the field is replaced.
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldColor, PropertyId.ComponentPlacement_Color, this);

                                    // update the field ...
                                    _fieldColor = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Communication errors do not change _fieldColor, because the
                                    // field is only written after the call returns.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Rethrowing keeps the original exception, and leaving the
                                    // lock block releases LockObject for other setters.
                                    Logger.DoLog("ComponentPlacement:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Reached after success or after the retry limit is exhausted; an escaping
                        // exception skips it.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// S5F: Levels enable you to control the order in which a particular component will be placed relative to other components for efficiency purposes.  Taller components, for instance, should be placed after shorter components to eliminate unnecessary lateral movements by the head.  Default: 0
        /// Note: The higher the level, the later the component will be placed relative to other components.
        /// Get     <para/>
        /// Set: f5f
        /// SophisID: 5f
        /// </summary>
        [RangeValue(0, 32762)]
        [DefaultValue(0)]
        [Documentation("Levels enable you to control the order in which a particular component will be placed relative to other components for efficiency purposes.  Taller components, for instance, should be placed after shorter components to eliminate unnecessary lateral movements by the head.  Default: 0Note: The higher the level, the later the component will be placed relative to other components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 Level
        {
            // The 0 to 32762 range and the default of 0 are attribute metadata only; this setter
            // forwards negative or larger values without checking them.
            get { return _fieldLevel; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int Level"))
                {
                    // Integer equality is exact, so only a different level leads to a server call.
                    if (_fieldLevel.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The level is sent before the cache changes, so a failing
                                    // call leaves _fieldLevel and the rollback history untouched.
                                    GetChannel().set_Level_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldLevel, PropertyId.ComponentPlacement_Level, this);

                                    // update the field ...
                                    _fieldLevel = value;

                                    // From here on, other setters on the same session skip the
                                    // liveness branch until something marks the service dead
                                    // again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any exception other than the two communication types ends
                                    // the assignment here without a retry.
                                    Logger.DoLog("ComponentPlacement:int Level: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// Access range: [0, 125]
        /// S51: Contains the name of the component shape in the BOM (bill of materials) file at the time of import.
        /// Get     <para/>
        /// Set: f51
        /// SophisID: 51
        /// </summary>
        [RangeValue(125)]
        [DefaultValue("")]
        [Documentation("Contains the name of the component shape in the BOM (bill of materials) file at the time of import.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public String CADShape
        {
            // The length limit of 125 in the attributes is not enforced here; longer strings are
            // passed through to the channel call unchanged.
            get { return _fieldCADShape; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string CADShape"))
                {
                    // The comparison is ordinal and case-sensitive, and it is made against the
                    // cached value. For example, changing "QFP" to "qfp" counts as a change and is
                    // sent to the server.
                    if (_fieldCADShape.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The shape name is sent first; only on return is the previous
                                    // string handed to RollbackManager and the cache replaced.
                                    GetChannel().set_CADShape_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldCADShape, PropertyId.ComponentPlacement_CADShape, this);

                                    // update the field ...
                                    _fieldCADShape = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Retries resend the same string, since nothing local has
                                    // changed before a successful call.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentPlacement:string CADShape: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // The transaction covers this single property change; it does not group it
                        // with other property writes.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// Access range: [0, 256]
        /// S52: Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.
        /// Get     <para/>
        /// Set: f52
        /// SophisID: 52
        /// </summary>
        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public String CADDescription
        {
            // The 256 limit in the attributes is metadata; this setter does no length check or
            // trimming.
            get { return _fieldCADDescription; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string CADDescription"))
                {
                    // Whitespace counts in this comparison. For example, "SO8" and "SO8 " differ,
                    // so assigning one over the other makes a server call.
                    if (_fieldCADDescription.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The description string goes to the server unchanged, and the
                                    // local cache follows only after the call succeeds.
                                    GetChannel().set_CADDescription_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldCADDescription, PropertyId.ComponentPlacement_CADDescription, this);

                                    // update the field ...
                                    _fieldCADDescription = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Communication failures are routed to the shared helper with
                                    // the ref counter, so they count against the same limit as the
                                    // liveness checks.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentPlacement:string CADDescription: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit marks the end of this assignment's transaction, after the lock
                        // has already been released.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// Access range: [0, 256]
        /// S53: Contains comments about an imported component from a CAD file.  Max: 50 chars.
        /// Get     <para/>
        /// Set: f53
        /// SophisID: 53
        /// </summary>
        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("Contains comments about an imported component from a CAD file.  Max: 50 chars.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public String ComponentDescription
        {
            // The setter enforces none of the length limits shown in the attributes and the
            // summary; any string is forwarded to the server.
            get { return _fieldComponentDescription; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ComponentDescription"))
                {
                    // An identical string, compared ordinally, returns before the transaction is
                    // opened, so unchanged assignments cost no server round trip.
                    if (_fieldComponentDescription.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // As in the other setters, the server write precedes the
                                    // rollback record and the cache update, so a failed write
                                    // leaves the local state consistent with the old value.
                                    GetChannel().set_ComponentDescription_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldComponentDescription, PropertyId.ComponentPlacement_ComponentDescription, this);

                                    // update the field ...
                                    _fieldComponentDescription = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Logged with the property name so the failing property can be
                                    // identified in the log, then rethrown unchanged.
                                    Logger.DoLog("ComponentPlacement:string ComponentDescription: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// S59: If the component is transparent.
        /// Get     <para/>
        /// Set: f59
        /// SophisID: 59
        /// </summary>
        [DefaultValue(false)]
        [Documentation("If the component is transparent.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean Transparent
        {
            // The getter returns the cached flag; its default, per the attribute, is false.
            get { return _fieldTransparent; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Transparent"))
                {
                    // Booleans compare exactly, so assigning the current value, such as false over
                    // false, returns before any transaction or lock.
                    if (_fieldTransparent.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Only this flag is sent. TransparencyLevel is not touched
                                    // here, so changing Transparent leaves the stored level as it
                                    // was.
                                    GetChannel().set_Transparent_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldTransparent, PropertyId.ComponentPlacement_Transparent, this);

                                    // update the field ...
                                    _fieldTransparent = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentPlacement:bool Transparent: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // The flag change is committed on its own, independently of any
                        // TransparencyLevel change.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// Access range: 0=no transparency..100=fully transparency
        /// Specifies the level of transparency. Is evaluated if Transparent property is set to true.
        /// Get     <para/>
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(50)]
        [Documentation("Specifies the level of transparency. Is evaluated if Transparent property is set to true.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 TransparencyLevel
        {
            // The 0 to 100 range and the default of 50 are attribute metadata; the setter forwards
            // any integer without clamping.
            get { return _fieldTransparencyLevel; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int TransparencyLevel"))
                {
                    // The level is compared and sent regardless of the current Transparent value,
                    // so it can be changed while Transparent is false.
                    if (_fieldTransparencyLevel.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The level travels in its own channel call and transaction,
                                    // separate from the call that sets Transparent. Setting both
                                    // therefore takes two round trips.
                                    GetChannel().set_TransparencyLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldTransparencyLevel, PropertyId.ComponentPlacement_TransparencyLevel, this);

                                    // update the field ...
                                    _fieldTransparencyLevel = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // A failed send leaves _fieldTransparencyLevel at its old
                                    // value until a retry succeeds.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("ComponentPlacement:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit here covers only the level change made by this assignment.
                        trans.Commit();

                    }
                }
            }
        }

        /// <summary>
        /// S5G: Determine if a offset of a placement position has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.
        /// Get     <para/>
        /// Set: f5g
        /// SophisID: 5g
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Determine if a offset of a placement position has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean TeachPosition
        {
            // The getter returns the cached flag without contacting the server; its default, per
            // the attribute, is false.
            get { return _fieldTeachPosition; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool TeachPosition"))
                {
                    // Assigning the current value returns before a TransactionScope is created, so
                    // no empty transaction is committed.
                    if (_fieldTeachPosition.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope trans = new TransactionScope(SessionInstance))
                    {
                        Int32 retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The flag is written to the server before RollbackManager
                                    // receives the previous value and the cache is replaced.
                                    GetChannel().set_TeachPosition_Long(OID_Long, ParentId_Long, ServerObjectId, value);


                                    // Follow the chain of ownership ...
                                    RollbackManager.Set(_fieldTeachPosition, PropertyId.ComponentPlacement_TeachPosition, this);

                                    // update the field ...
                                    _fieldTeachPosition = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    // Communication failures go to the shared helper. Whether
                                    // another attempt follows depends on the counter it updates
                                    // and on MaxNumberOfRetryAttempts.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other failure is logged and rethrown, so
                                    // _fieldTeachPosition keeps its previous value and the scope
                                    // is not committed.
                                    Logger.DoLog("ComponentPlacement:bool TeachPosition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        // Commit runs once the loop has ended without an escaping exception, after
                        // a successful write or after the retry limit has been used up.
                        trans.Commit();

                    }
                }
            }
        }
    }

}
