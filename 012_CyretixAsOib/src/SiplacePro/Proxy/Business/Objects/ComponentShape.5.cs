/*
 * Forwards the members of the proxy ComponentShape to a remote service channel, passing OID_Long
 * so the server knows which object is meant. Every remote call runs in the same retry loop: it
 * checks the session's IsServiceAlive and IsInitializing flags, lets ReliableChannelHelper probe
 * the connection or handle communication and socket failures through a shared retry counter, and
 * marks the service alive after a successful call. PickupForce, Force and
 * UsePinInPasteComponentHeightCheck keep a local field that their getters return without a remote
 * call. Their setters send the value to the server first, then record the old value with
 * RollbackManager, then update the field, all inside a TransactionScope on the session. The other
 * properties read from the server on every access, and the two placement force setters call a
 * business-rule hook after committing. The static CreateChip creates a new remote object through
 * the current session and maps the returned data object to a proxy ComponentShape.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ContractArchTypes = Cyretix.As.Oib.SiplacePro.Contracts.Core.Architecture.Types;
    using ContractService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using ContractServiceArchObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
    using ContractServiceBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    /// <summary>
    /// Specifically manages the placing of passive components, including size, height, and material properties.
    /// </summary>
    /// <remarks>
    /// The ComponentShape object is used to specifically manage the placing of passive components,
    /// including size, height, and material properties.
    /// </remarks>
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region Mass property
        /// <summary>
        /// Mass has no local field: every read is a new remote call. Two reads in a row cost two
        /// round trips and can differ if the server value changes between them. In this file,
        /// properties marked ModelAttribute(false) are the ones read from the server this way.
        /// </summary>
        [ProxyArchAttributes.ModelAttribute(false)]
        public double Mass
        {
            get
            {
                // Stays 0.0 unless the remote call succeeds, so a caller cannot tell a real zero
                // mass from a loop that ended without a successful call.
                double result = default(double);
                // Passed by ref to both ReliableChannelHelper methods. The loop bound below only
                // moves if those helpers advance this counter.
                int numberOfRetries = default(int);
                // The loop ends in three ways: a successful call reaches break, an exception is
                // rethrown, or numberOfRetries, as updated by the helpers, reaches
                // SessionInstance.MaxNumberOfRetryAttempts. In the last case result keeps its
                // default.
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No remote call is attempted while the session reports the service as not
                        // alive, unless it is still initializing. During initialization the call
                        // goes ahead even with the flag false, so the session's own start-up calls
                        // are not blocked by the liveness check.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // ForceCheckAlive takes the same counter by ref, so a failed probe can
                            // use up attempts just as a failed call does.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // After a successful call the alive flag is set to true, so later
                            // calls on this session skip the probe, and break leaves the loop with
                            // the fetched value.
                            result = GetChannel().get_Mass_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // CommunicationException is the WCF failure base type. It and
                        // SocketException are treated as transient: the helper gets the counter by
                        // ref and the loop tries again. An exception the helper throws from inside
                        // this catch is not caught by the sibling handlers and leaves the getter
                        // without being logged here.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is not retried. It is logged at Error level with the
                        // property's name and type, then rethrown with a bare throw, which keeps
                        // the original stack trace.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Mass: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }
        #endregion Mass property
        #region Volume property
        [ProxyArchAttributes.ModelAttribute(false)]
        public double Volume
        {
            get
            {
                double result = default(double);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Same retry loop as Mass. Each read of Volume is a fresh remote call,
                            // and 0.0 is returned if the loop ends without success.
                            result = GetChannel().get_Volume_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Volume: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }
        #endregion Volume property
        #region PickupForce property
        /// <summary>
        /// The 0.5 to 15.0 range and the default of 2 are declared only as attributes. The setter
        /// below sends value to the server unchanged.
        /// </summary>
        [ProxyArchAttributes.RangeValueAttribute(0.5, 15.0)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        [ProxyArchAttributes.DocumentationAttribute("Vacuum force to pick up a component from a feeder (for 0201 components).")]
        [ProxyArchAttributes.ModelAttribute(true)]
        [ProxyArchAttributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PickupForce
        {
            get
            {
                // Returns the locally held field without contacting the server, so the read costs
                // nothing and cannot fail on the network.
                return _fieldPickupForce;
            }
            set 
            {
                // double.Equals compares exactly and treats NaN as equal to NaN. Setting 2.0 when
                // the field already holds 2.0 returns at once, with no transaction, remote call or
                // rollback entry. Setting 2.0000001 goes through the full path.
                if (_fieldPickupForce.Equals(value))
                {
                    return;
                }
                // The transaction spans the whole retry loop. Commit is reached only if the loop
                // exits without throwing. A rethrown exception leaves through the using block's
                // disposal without Commit.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = default(int);
                    while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // The server is updated first. If this call throws, neither the
                                // rollback record nor the local field has been touched, so the
                                // proxy still matches the last accepted value.
                                GetChannel().set_PickupForce_Long(OID_Long, value);
                                // Records the current field value before it is overwritten on the
                                // next line, where the old value would be lost. Going from 2.0 to
                                // 3.5 records 2.0 under ComponentShape_PickupForce for this
                                // object.
                                RollbackManager.Set(_fieldPickupForce, ProxyTypes.PropertyId.ComponentShape_PickupForce, this);
                                // The local field changes only after the server accepted the value
                                // and the old value has been recorded.
                                _fieldPickupForce = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PickupForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Commit also runs when the loop ends by reaching the retry limit without a
                    // successful call. In that case the field and the server keep their old
                    // values.
                    transaction.Commit();
                }
            }
        }
        #endregion PickupForce property
        #region Force property
        /// <summary>
        /// Declared range 0 to 100, default 2. Like PickupForce, this property is backed by a local
        /// field: the getter reads only that field, and the setter writes through to the server.
        /// </summary>
        [ProxyArchAttributes.RangeValueAttribute(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        [ProxyArchAttributes.DocumentationAttribute("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N")]
        [ProxyArchAttributes.ModelAttribute(true)]
        public double Force
        {
            get
            {
                // Returns the cached field. Whatever rules the server applies to the stored force
                // are reflected here only as far as the field was set through this proxy.
                return _fieldForce;
            }
            set 
            {
                // Exact double comparison, as in PickupForce. An unchanged value causes no remote
                // call and no rollback entry.
                if (_fieldForce.Equals(value))
                {
                    return;
                }
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = default(int);
                    while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Server first, then the rollback record of the old value, then
                                // the local field. Keeping this order means a failed remote call
                                // leaves all three untouched.
                                GetChannel().set_Force_Long(OID_Long, value);
                                RollbackManager.Set(_fieldForce, ProxyTypes.PropertyId.ComponentShape_Force, this);
                                _fieldForce = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double Force: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// PlacementForceRaw keeps no local field. Both the getter and the setter go to the server
        /// every time, and the setter records nothing with RollbackManager.
        /// </summary>
        [ProxyArchAttributes.RangeValueAttribute(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        [ProxyArchAttributes.DocumentationAttribute("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
        [ProxyArchAttributes.ModelAttribute(false)]
        public double PlacementForceRaw
        {
            get
            {
                double result = default(double);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Fresh remote read each time. 0.0 is returned if the loop ends
                            // without success.
                            result = GetChannel().get_PlacementForceRaw_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
            set
            {
                // There is no equality check, so assigning the same value again still opens a
                // transaction and makes a remote call.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = default(int);
                    while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Only the server is updated. There is no field to change and no
                                // rollback entry to record.
                                GetChannel().set_PlacementForceRaw_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                // Runs after the using block, so the transaction scope has already been committed
                // and disposed. If an exception leaves the loop, this hook is not reached.
                OnBusinessRuleCheckSetPlacementForceRaw();
            }
        }
        /// <summary>
        /// An integer-typed property with its own channel calls. Like PlacementForceRaw it has no
        /// local field, no rollback record and no equality check.
        /// </summary>
        [ProxyArchAttributes.RangeValueAttribute(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        [ProxyArchAttributes.DocumentationAttribute("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
        [ProxyArchAttributes.ModelAttribute(false)]
        public int PlacementForceInteger
        {
            get
            {
                int result = default(int);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Returns 0 if the loop ends without a successful call.
                            result = GetChannel().get_PlacementForceInteger_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
            set
            {
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = default(int);
                    while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                // Each assignment, including a repeated one, makes one remote call
                                // inside the transaction.
                                GetChannel().set_PlacementForceInteger_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                // Called after the transaction scope has ended, and only when the set completed
                // without an exception.
                OnBusinessRuleCheckSetPlacementForceInteger();
            }
        }
        #endregion Force property
        #region NeedsComponentSensor property
        [ProxyArchAttributes.ModelAttribute(false)]
        public bool NeedsComponentSensor
        {
            get
            {
                // Returns false if the loop ends without success, which looks the same to a caller
                // as a false answer from the server.
                bool result = default(bool);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Read from the server on every access. The result is not cached.
                            result = GetChannel().get_NeedsComponentSensor_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool NeedsComponentSensor: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }
        #endregion NeedsComponentSensor property
        #region PredefindedPlacementAccuracyValues property
        [ProxyArchAttributes.ModelAttribute(false)]
        public int[] PredefindedPlacementAccuracyValues
        {
            get
            {
                // Declared null and never assigned before the check below, so the second half of
                // that condition is always true and only the server's value decides the outcome.
                int [ ] _predefindedPlacementAccuracyValues = default(int [ ]);
                int[] predefindedPlacementAccuracyValues = default(int[]);
                
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Holds the array as returned by the channel, or null if the server
                            // sent none or the loop ended without success.
                            predefindedPlacementAccuracyValues = GetChannel().get_PredefindedPlacementAccuracyValues_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:int[] PredefindedPlacementAccuracyValues: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // A null from the server stays null and is returned as is. Only a non-null array
                // is copied.
                if (predefindedPlacementAccuracyValues != null && _predefindedPlacementAccuracyValues == null)
                {
                    // Copies element by element into a new list and then a new array. For a server
                    // array of 1, 2, 3, the caller gets a separate array of 1, 2, 3, so writing to
                    // it does not change the array the channel returned.
                    List<int> predefindedPlacementAccuracyValuesProxyList = new List<int>();
                    foreach (int item in predefindedPlacementAccuracyValues)
                    {
                        predefindedPlacementAccuracyValuesProxyList.Add(item);
                    }
                    _predefindedPlacementAccuracyValues = predefindedPlacementAccuracyValuesProxyList.ToArray();
                }
                // Returns the copy, or null when there was nothing to copy.
                return _predefindedPlacementAccuracyValues;
            }
        }
        #endregion PredefindedPlacementAccuracyValues property
        #region HasSpecialPlacementProcessWithFixedParameters property
        [ProxyArchAttributes.ModelAttribute(false)]
        public bool HasSpecialPlacementProcessWithFixedParameters
        {
            get
            {
                bool result = default(bool);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Fresh remote read each time. False is returned if the loop ends
                            // without success.
                            result = GetChannel().get_HasSpecialPlacementProcessWithFixedParameters_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool HasSpecialPlacementProcessWithFixedParameters: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                return result;
            }
        }
        #endregion HasSpecialPlacementProcessWithFixedParameters property
        #region UsePinInPasteComponentHeightCheck property
        /// <summary>
        /// Default false. Backed by a local field like PickupForce: reads come from the field, and
        /// writes go through server, rollback record and field, in that order.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [ProxyArchAttributes.DocumentationAttribute("Activates the height check in when the component is placed.")]
        [ProxyArchAttributes.ModelAttribute(true)]
        public bool UsePinInPasteComponentHeightCheck
        {
            get
            {
                return _fieldUsePinInPasteComponentHeightCheck;
            }
            set 
            {
                // bool.Equals: setting true over true, or false over false, returns without a
                // remote call or rollback entry.
                if (_fieldUsePinInPasteComponentHeightCheck.Equals(value))
                {
                    return;
                }
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numberOfRetries = default(int);
                    while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                            }
                            else
                            {
                                GetChannel().set_UsePinInPasteComponentHeightCheck_Long(OID_Long, value);
                                // Records the old flag before the field is overwritten. Going from
                                // false to true records false under
                                // ComponentShape_UsePinInPasteComponentHeightCheck.
                                RollbackManager.Set(_fieldUsePinInPasteComponentHeightCheck, ProxyTypes.PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck, this);
                                _fieldUsePinInPasteComponentHeightCheck = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape:bool UsePinInPasteComponentHeightCheck: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion UsePinInPasteComponentHeightCheck property
        
        #region GetBodyLength method
        public double GetBodyLength()
        {
            // Unlike the properties, the inner try has no general catch. This outer try catches
            // every exception that leaves the loop, including one thrown by a
            // ReliableChannelHelper method, then logs it and rethrows it.
            try
            {
                double result = default(double);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Queried from the server on every call. Nothing is cached.
                            result = GetChannel().GetBodyLength_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                }
                // 0.0 if the loop ended without a successful call.
                return result;
            }
            catch (Exception e)
            {
                // Logged at Error level under the method's name, then rethrown with the original
                // stack trace.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetBodyLength(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion GetBodyLength method
        #region GetBodyWidth method
        /// <summary>
        /// Same structure as GetBodyLength: a retry loop inside an outer try that logs and rethrows
        /// every exception leaving the loop.
        /// </summary>
        public double GetBodyWidth()
        {
            try
            {
                double result = default(double);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // Fresh remote query each time. 0.0 is returned if the loop ends
                            // without success.
                            result = GetChannel().GetBodyWidth_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetBodyWidth(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion GetBodyWidth method
        #region GetIfHandlingInfo method
        /// <summary>
        /// Retrieves if type of handling information used.
        /// </summary>
        /// <param name="nHandlingInfo">
        /// The handling info to be checked, whether it is defined or not
        /// </param>
        /// <remarks>
        /// [ComponentHandlingInfo [Short]] 
        /// Specifies which system of the SIPLACE machine will be used to handle the component.
        /// Options are automatic and manual placement. 
        /// Each option has a lowercase or an uppercase
        /// letter representing the status of the option.
        /// Generally, uppercase characters are used to define the conditions
        /// for working automatically. Lowercase characters are used to define
        /// the conditions for working manually.
        /// Can be one of the following values: 
        /// |Lowercase Character | Uppercase Character | Value | Description |
        /// Automatic                                                       
        /// | a                  | A                   | 0     | Automatic setups |
        /// Manual (by loader)                                              
        /// | b                  | B                   | 1     | Both manual loader and automatic setups | 
        /// Manual (by hand)                                                
        /// | c                  | C                   | 2     | Manual loader | 
        /// Placement head                                                  
        /// | h                  | H                   | 3     | Placement head | 
        /// Ic handler                                                      
        /// | i                  | I                   | 4     | IC handler including sorter | 
        /// Manual (by hand)                                                
        /// | m                  | M                   | 5     | Manual setup | 
        /// Automatic                                                       
        /// | s                  | S                   | 6     | Tray module |
        /// Automatic                                                       
        /// | t                  | T                   | 7     | Tray tower |
        /// Automatic                                                       
        /// | w                  | W                   | 8     | Wafer | 
        /// </remarks>
        public bool GetIfHandlingInfo(ProxyBizTypes.HandlingInfo nHandlingInfo)
        {            
            try
            {
                // The enum is sent to the server as its underlying int. A member whose value is 3
                // is sent as 3, so the enum values must match what the server expects.
                int iHandlingInfo = (int)nHandlingInfo;
                bool result = default(bool);
                int numberOfRetries = default(int);
                while (numberOfRetries< SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                        }
                        else
                        {
                            // The answer is true or false for the handling info asked about. False
                            // also results if the loop ends without success.
                            result = GetChannel().GetIfHandlingInfo_Int_Long(OID_Long, iHandlingInfo);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, SessionInstance);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                // The log text uses the name GetIfHandlingInfo_Int, matching the channel operation
                // rather than the public method name.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.GetIfHandlingInfo_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion GetIfHandlingInfo method
        #region CreateChip static method
        /// <summary>
        /// Creates an object of type ProxyBiz.ComponentShape.
        /// </summary>
        /// <remarks>
        /// This method is deprecated as creating objects must no longer be done based on CurrentSession. Please use 'public static ProxyBiz.ComponentShape CreateChip( Session session)' instead.
        /// </remarks>
        /// <returns>
        /// Object of type ProxyBiz.ComponentShape
        /// </returns>
        [Obsolete("This method only works when connecting to one SPI adapter. " +
                    "Please use 'public static ProxyBiz.ComponentShape CreateChip( Session session)' " +
                    "if you are connecting to more than one adapter.")]
        public static ComponentShape CreateChip()
        {
            // CurrentSession is read once. Every call below uses this captured session, so a
            // change to Session.CurrentSession during the call does not affect it.
            Session session = Session.CurrentSession;
            try
            {
                // Stays null unless the server returns a data object.
                // OnCreateChipBusinessRuleCheck may still replace it.
                ComponentShape result = default(ComponentShape);
                {
                ContractData.Business.Objects.ComponentShape baseResult = default(ContractData.Business.Objects.ComponentShape);
                using (TransactionScope transaction = new TransactionScope(session))
                {
                    int numberOfRetries = default(int);
                    while (numberOfRetries< session.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!session.IsServiceAlive && !session.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(session, ref numberOfRetries);
                            }
                            else
                            {
                                // A static method has no instance GetChannel, so the channel is
                                // obtained from SessionManager by contract type and the name
                                // "IComponentShape" for the captured session.
                                baseResult = SessionManager.GetChannel<ContractService.Business.Objects.IComponentShape>("IComponentShape", session).CreateChip();
                                session.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ce, session);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, se, session);
                        }
                    }
                    // A null data object, whether returned by the server or left after the retry
                    // limit, leaves result null. The transaction is still committed.
                    if (baseResult != null)
                    {
                        ContractData.Business.Objects.ComponentShape baseResult2 = baseResult;
                        // Turns the contract data object into the proxy ComponentShape for this
                        // session through ObjectInstanceHelper.
                        result = ObjectInstanceHelper.GetOrCreateServer<ContractData.Business.Objects.ComponentShape, ComponentShape>(session, baseResult2);
                    }
                    transaction.Commit();
                }
                // Runs after the transaction scope has ended. It receives result, possibly null,
                // and whatever it returns becomes the method's return value.
                result = OnCreateChipBusinessRuleCheck(result);
                return result;
            } }
            catch (Exception e)
            {
                // Any exception from the retry loop, the mapping or the hook is logged at Error
                // level and rethrown.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.CreateChip(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion CreateChip static method
        
    }
}
