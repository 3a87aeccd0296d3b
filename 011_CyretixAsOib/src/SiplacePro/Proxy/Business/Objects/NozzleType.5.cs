/*
 * Holds part of a nozzle-type proxy: two read-only members return stored outline and external-link
 * objects, and the other properties pair a getter over a cached field with a setter that pushes
 * the new value to a server. Each setter runs the same sequence. It refuses to change resource
 * objects and skips unchanged values. It then opens a TransactionScope on SessionInstance and
 * retries the channel call, tracking an attempt counter that ReliableChannelHelper advances. On
 * success it records the old value with RollbackManager, updates the cache and marks the service
 * alive before committing. SessionInstance is the shared state: its liveness flag, initialization
 * flag and retry limit steer every setter.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    /// <summary>Represents the object NozzleType.</summary>
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
    {
        /// <summary>
        /// The outline has only a getter, so this property cannot be reassigned through the class's
        /// public surface; whatever object the backing field holds is handed out as is.
        /// </summary>
        [Documentation("The interfering rotation symmetric outline of the nozzle type. Important for the calculation of collisions between nozzles and already placed components on the board.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RotationSymetricOutline InterferingOutline
        {
            // Reads the backing field directly with no server call; the field is filled outside
            // this file.
            get { return _fieldInterferingOutline; }
        }

        /// <summary>
        /// The CollectionType attribute names ExternalLink as the element type and marks the parts
        /// as values; like the outline, the list is exposed without a setter.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the stored list field itself, so callers work on the list this object holds
            // rather than on anything fetched from the server here.
            get { return _fieldExternalLinks; }
        }

        /// <summary>
        /// First of the write-through properties; the comments here describe the setter sequence
        /// that the later properties repeat with their own field, channel method and property id.
        /// </summary>
        [Documentation("If true, this overwrites the setting in the component shape. Used for X-series.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool ForceContactlessPickup
        {
            // The getter only reads the cache, so it shows the last value this proxy stored,
            // either at load time or after a successful set.
            get { return _fieldForceContactlessPickup; }
            set
            {
                // Resource objects are never changed through this setter: it logs a warning and
                // returns without throwing, so a caller that ignores the log sees the old value on
                // the next get.
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.ForceContactlessPickup: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // An unchanged value costs nothing: with the field at false, setting false returns
                // here before any transaction, retry or rollback entry is created.
                if (_fieldForceContactlessPickup.Equals(value))
                {
                    return;
                }

                // The using block disposes the scope on every exit path, but Commit is reached
                // only when the loop finishes without an exception escaping it.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The loop has no increment clause; attempt moves only through the ref
                    // arguments passed to ReliableChannelHelper, and the loop ends by break on
                    // success or once attempt reaches MaxNumberOfRetryAttempts. With a limit of
                    // zero the body never runs and the field stays unchanged.
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            // The remote call is made when the session is flagged alive, or while
                            // it is initializing and the flag may not yet be set; otherwise this
                            // pass only checks the connection.
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The server is written first; if this call throws, the next three
                                // lines are skipped, so no rollback entry is recorded and the
                                // cache keeps the old value.
                                GetChannel().set_ForceContactlessPickup(OID,value);
                                // RollbackManager receives the value before the change, because
                                // the field has not been overwritten yet; swapping this line with
                                // the next would hand it the new value instead.
                                RollbackManager.Set(_fieldForceContactlessPickup,Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_ForceContactlessPickup,this);
                                _fieldForceContactlessPickup = value;
                                // A completed call is treated as proof the service answers, so the
                                // next setter on this session goes straight to the remote call.
                                SessionInstance.IsServiceAlive = true;
                                // Leaving the loop here is the only success path; control then
                                // falls through to Commit.
                                break;
                            }
                            else
                            {
                                // No write happens in this pass; the helper gets attempt by
                                // reference so it can check the service and move the counter
                                // before the loop tests the limit again.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            // Communication faults are not rethrown here; the helper decides
                            // through the ref counter whether the loop runs another pass.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,commEx,SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            // Socket errors take the same retry path as communication faults, with
                            // the same shared counter.
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,socketEx,SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged at error level with the exception
                            // attached.
                            Logger.DoLog(
                                "NozzleType:bool ForceContactlessPickup: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            // The bare throw keeps the original stack trace; the scope is disposed
                            // on the way out without Commit.
                            throw;
                        }
                    }
                    // Commit runs after the loop whether it ended by break or by reaching the
                    // retry limit; in the second case no exception is raised and the getter still
                    // returns the old value.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The mass is a double in grams with a default of zero; the setter follows the sequence
        /// described for ForceContactlessPickup.
        /// </summary>
        [Documentation("The mass of the nozzle in grams. Needed for the calculation of recommended accelerations of the heads z-axis.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Mass
        {
            get { return _fieldMass; }
            set 
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.Mass: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
                // -0.0 over 0.0, or NaN over NaN, returns here without a server call.
                if (_fieldMass.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The value is already a double, so the cast leaves it unchanged
                                // before it goes to the channel.
                                GetChannel().set_Mass(OID, (double)value);
                                // The previous mass, for example 2.5 when 3.0 is being set, is
                                // what RollbackManager records under the NozzleType_Mass id.
                                RollbackManager.Set(_fieldMass, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Mass, this);
                                _fieldMass = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:double Mass: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Reached after a successful write of the mass or after the retry limit is hit
                    // with the cache untouched.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// A unitless double with a default of zero; changes go through the same guarded, retried
        /// and committed path as Mass.
        /// </summary>
        [Documentation("A coefficient which describes the adhesive behavior of a component on the nozzle. This is needed for the calculation of recommended axis accelerations.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ComponentAdhesionCoefficient
        {
            get { return _fieldComponentAdhesionCoefficient; }
            set 
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.ComponentAdhesionCoefficient: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Equality uses double.Equals, so values that differ only in the last bit still
                // count as a change and are sent to the server.
                if (_fieldComponentAdhesionCoefficient.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The coefficient is passed as a double and stored in the cache
                                // only after this call returns normally.
                                GetChannel().set_ComponentAdhesionCoefficient(OID, (double)value);
                                // The old coefficient is recorded before the field is overwritten,
                                // keeping the rollback entry and the cache in step.
                                RollbackManager.Set(_fieldComponentAdhesionCoefficient, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_ComponentAdhesionCoefficient, this);
                                _fieldComponentAdhesionCoefficient = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:double ComponentAdhesionCoefficient: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commits whatever the loop produced; an exception other than a communication
                    // or socket fault never gets here.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Moment of inertia about the Z axis as a double, written through to the server with the
        /// same retry sequence.
        /// </summary>
        [Documentation("Moment of inertia of the nozzle type relative to the Z-Axis used to parameterize the DP Axis drive controller.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DpMomentOfInertia
        {
            get { return _fieldDpMomentOfInertia; }
            set 
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.DpMomentOfInertia: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // An unchanged inertia value returns before a transaction scope is opened.
                if (_fieldDpMomentOfInertia.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The call passes the object's OID with the value so the server
                                // can target this nozzle type.
                                GetChannel().set_DpMomentOfInertia(OID, (double)value);
                                // The property id NozzleType_DpMomentOfInertia tells
                                // RollbackManager which field the recorded old value belongs to.
                                RollbackManager.Set(_fieldDpMomentOfInertia, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_DpMomentOfInertia, this);
                                _fieldDpMomentOfInertia = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:double DpMomentOfInertia: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commit follows the loop, whether it ended in success or in exhausted
                    // attempts.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Unlike its neighbours this property carries no PropertyStereoType attribute; its default
        /// is Axis_180 and its type is an enum named like the property itself.
        /// </summary>
        [Documentation("Defines the symmetry of the nozzle cross section: 0- and gt;Rotation symmetric(circle); 90 each 90 degrees the symmetry appears (e.g. square); 180 each 180 degrees appears the symmetry (mirror symmetric); 360 asymmetrical.")]
        [Model(true)]
        [DefaultValue(RotationSymetryAxisAngle.Axis_180)]
        public RotationSymetryAxisAngle RotationSymetryAxisAngle
        {
            get { return _fieldRotationSymetryAxisAngle; }
            set 
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.RotationSymetryAxisAngle: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Enum Equals compares the underlying values, so only a different enum member
                // continues to the server call.
                if (_fieldRotationSymetryAxisAngle.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The channel takes the enum as its integer value through the _Int
                                // method, while the cache keeps the enum type; an undefined
                                // integer value cast into the enum would be sent as that integer.
                                GetChannel().set_RotationSymetryAxisAngle_Int(OID, (int)value);
                                // The old enum value is recorded before the field is overwritten.
                                RollbackManager.Set(_fieldRotationSymetryAxisAngle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_RotationSymetryAxisAngle, this);
                                _fieldRotationSymetryAxisAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The log text names the property with its type, which helps tell it
                            // apart from the other setters' messages.
                            Logger.DoLog(
                                "NozzleType:ProxyBizTypes.RotationSymetryAxisAngle RotationSymetryAxisAngle: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commit after the loop; on failure of the retries the cached angle stays as
                    // it was.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// A boolean switch written through to the server; setting the current value is a no-op.
        /// </summary>
        [Documentation("Switches the nozzle Id scanning on and off.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool IdScan
        {
            get { return _fieldIdScan; }
            set 
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.IdScan: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Boolean Equals on the cached flag lets a repeated assignment of the same state
                // skip the transaction.
                if (_fieldIdScan.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The flag goes to the server first, and the cache changes only
                                // after this call returns.
                                GetChannel().set_IdScan(OID,value);
                                RollbackManager.Set(_fieldIdScan,Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_IdScan,this);
                                _fieldIdScan = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,commEx,SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,socketEx,SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:bool IdScan: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commit after the loop, as in the other setters.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// The allowed range from zero to 999999 is declared through RangeValue; the setter does no
        /// range test itself, so an int such as 1000000 reaches the channel call unchanged.
        /// </summary>
        [Documentation("Specified Id, which is used for the nozzle id scan on the station.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [RangeValue(0,999999)]
        public int ScanId
        {
            get { return _fieldScanId; }
            set 
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.ScanId: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Int Equals compares plain values: setting 42 while the field holds 42 returns
                // here.
                if (_fieldScanId.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The int is passed straight through with the OID; any range check
                                // would have to happen on the server side.
                                GetChannel().set_ScanId(OID,value);
                                // The old scan id is recorded for rollback under
                                // NozzleType_ScanId.
                                RollbackManager.Set(_fieldScanId,Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_ScanId,this);
                                _fieldScanId = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,commEx,SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt,socketEx,SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:int ScanId: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commit after the loop; the cached id changes only if the channel call
                    // succeeded.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Boolean flag for 01005 support, written through to the server with the shared retry
        /// sequence.
        /// </summary>
        [Documentation("Marks a Nozzle Type as part of the 01005 advanced technology")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports01005
        {
            get { return _fieldSupports01005; }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.Supports01005: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                if (_fieldSupports01005.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The flag is written remotely before the rollback record and
                                // cache update.
                                GetChannel().set_Supports01005(OID, value);
                                RollbackManager.Set(_fieldSupports01005, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Supports01005, this);
                                _fieldSupports01005 = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:bool Supports01005: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commits after the loop ends, by break or by reaching the retry limit.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Boolean flag for 03015 support, with the same guard, equality check and retried write as
        /// Supports01005.
        /// </summary>
        [Documentation("Marks a Nozzle Type as part of the 03015 advanced technology")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015
        {
            get { return _fieldSupports03015; }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.Supports03015: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                if (_fieldSupports03015.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The new flag is sent with the OID; on success the old flag is
                                // recorded and the cache updated.
                                GetChannel().set_Supports03015(OID, value);
                                RollbackManager.Set(_fieldSupports03015, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_Supports03015, this);
                                _fieldSupports03015 = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:bool Supports03015: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commit after the loop, as in the other setters.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Marks whether advanced setting parameters exist; only this flag is stored here, not the
        /// parameters.
        /// </summary>
        [Documentation("Specifies if the nozzle type has a set of advanced setting parameters")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool HasAdvancedSettings
        {
            get { return _fieldHasAdvancedSettings; }
            set
            {
                if (this.IsResourceObject)
                {
                    Logger.DoLog(
                        "NozzleType.HasAdvancedSettings: Calling setter on a Resource object will just return. " + "Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                if (_fieldHasAdvancedSettings.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    for (int attempt = 0;
                         attempt < SessionInstance.MaxNumberOfRetryAttempts;
                         )
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive
                                || SessionInstance.IsInitializing)
                            {
                                // The remote write comes before the rollback record, so a failed
                                // call leaves both the rollback state and the cache untouched.
                                GetChannel().set_HasAdvancedSettings(OID, value);
                                RollbackManager.Set(_fieldHasAdvancedSettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.NozzleType_HasAdvancedSettings, this);
                                _fieldHasAdvancedSettings = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "NozzleType:bool HasAdvancedSettings: Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                    // Commit runs after the loop; an unexpected exception skips it, and the scope
                    // is disposed during unwinding.
                    scope.Commit();
                }
            }
        }
    }
}
