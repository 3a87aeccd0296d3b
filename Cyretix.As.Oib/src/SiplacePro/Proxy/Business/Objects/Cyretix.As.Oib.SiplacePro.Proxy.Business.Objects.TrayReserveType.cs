/*
 * Exposes the tray reserve settings of a server-side object as properties whose values are written
 * to, or read from, a remote channel returned by GetChannel and addressed by OID_Long. Every
 * property except LeftMargin reads a cached field. When set, these properties ignore resource
 * objects and unchanged values, then open a TransactionScope on SessionInstance, take LockObject
 * and retry the channel call in a loop bounded by SessionInstance.MaxNumberOfRetryAttempts. Only
 * after the channel call succeeds is the old value passed to RollbackManager and the field
 * replaced, and the scope is committed after the loop. LeftMargin has no cache: each read and each
 * write goes to the channel through the same retry loop.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Implementation of interface ITrayReserveType
    /// </summary>
    public sealed partial class TrayReserveType : Architecture.BaseClasses.ServerObjectBase, ITrayReserveType
    {

        #region Properties

        /// &lt;inheritdoc cref="ITrayReserveType.CycleTime" /&gt;
        [RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CycleTime
        {
            // Returns the cached field without a channel call, so a read gives the last value this
            // object stored, not a fresh value from the server.
            get { return _fieldCycleTime; }

            // The setter runs these steps in order: reject resource objects, skip equal values,
            // open a transaction, lock, then loop until the channel call succeeds or the attempt
            // count reaches the limit. The cached properties below repeat the same sequence.
            set
            {
                // A resource object keeps its value. The call logs a warning and returns without
                // throwing, so callers get no error and must check IsResourceObject themselves.
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.CycleTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Equal values return before any transaction or lock is taken. Example: with
                // _fieldCycleTime at 500, setting 500 sends nothing and records nothing for
                // rollback, while setting 600 goes on to the channel. The declared range of 0 to
                // 360000 ms allows up to 360 s.
                if (_fieldCycleTime.Equals(value))
                    return;

                // The scope is opened outside the lock and disposed by using. Commit at the end is
                // reached only when the block is left without an exception, so a rethrown error
                // disposes the scope uncommitted.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    // Counts the attempts for this one assignment. It is passed by ref to the
                    // helper calls, so they can change the number that the while condition
                    // compares against MaxNumberOfRetryAttempts.
                    int numberAttempts = 0;
                    // Holding LockObject keeps the channel call, the rollback record and the field
                    // update of one assignment together, so threads that lock the same object
                    // cannot interleave them.
                    lock (LockObject)
                    {
                        // If MaxNumberOfRetryAttempts is 0 or less, the body never runs: no
                        // channel call is made, the field keeps its old value, and the scope is
                        // still committed.
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The alive check is skipped while the session is initializing, so
                                // calls made during initialization go straight to the channel even
                                // when IsServiceAlive is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // continue skips the channel call and returns to the while
                                    // condition. Whether another pass follows depends on the count
                                    // as ForceCheckAlive left it through ref, and on
                                    // IsServiceAlive.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // The remote write comes first. If it throws, the lines after it
                                // do not run, so neither RollbackManager nor the cached field sees
                                // a value the service did not accept.
                                GetChannel().set_CycleTime_Long(OID_Long, value);
                                // The previous value is read here, before the next line overwrites
                                // it, so RollbackManager receives the old value together with the
                                // property id and this object.
                                RollbackManager.Set(_fieldCycleTime, PropertyId.TrayReserveType_CycleTime, this);
                                _fieldCycleTime = value;
                                // Marks the session alive after a successful call, so later calls
                                // through the same session take the direct path instead of
                                // ForceCheckAlive.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the retry loop after the first success. Without it, the
                                // same value would be written again on the next pass.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                // Communication failures are not rethrown here. The helper gets
                                // the count by ref along with the session, and the loop tries
                                // again while the count stays below the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged at Error level and rethrown with
                                // throw, which keeps its stack trace. It leaves the using block
                                // before Commit.
                                Logger.DoLog("TrayReserveType:int CycleTime: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // Reached after a break or once the while condition fails. The loop gives no
                    // other signal of which of the two happened.
                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.HeadWaitTime" /&gt;
        [DefaultValue(0)]
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime
        {
            // A cached read like CycleTime. The value is an int in milliseconds, and unlike
            // CycleTime no RangeValue is declared for it.
            get { return _fieldHeadWaitTime; }

            set
            {
                // The same guard as CycleTime: a resource object keeps its value, and only a Warn
                // entry is written.
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.HeadWaitTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // For an int, Equals behaves like == here, so only a different value reaches the
                // channel.
                if (_fieldHeadWaitTime.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // Written through the HeadWaitTime channel method with OID_Long as
                                // the object key. The same OID_Long addresses this object in every
                                // property of the class.
                                GetChannel().set_HeadWaitTime_Long(OID_Long, value);
                                // Each setter passes its own PropertyId together with the old
                                // value. Copying this block for another property means changing
                                // the id, the channel method and the field together.
                                RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TrayReserveType_HeadWaitTime, this);
                                _fieldHeadWaitTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("TrayReserveType:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.FirstReceptacleLocationX" /&gt;
        [DefaultValue(0)]
        [Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin.  Necessary for head to know which component to pick up first.  Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FirstReceptacleLocationX
        {
            // A cached double. It has no RangeValue attribute, unlike SizeX and the two offsets.
            get { return _fieldFirstReceptacleLocationX; }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.FirstReceptacleLocationX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // double.Equals treats two NaN values as equal, unlike ==, so setting NaN when the
                // field already holds NaN returns here. Likewise 0.0 and -0.0 compare equal and
                // return here.
                if (_fieldFirstReceptacleLocationX.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // Sends the X part of the first-receptacle vector.
                                // FirstReceptacleLocationY is a separate property with its own
                                // transaction, so changing both takes two channel calls and two
                                // commits.
                                GetChannel().set_FirstReceptacleLocationX_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFirstReceptacleLocationX, PropertyId.TrayReserveType_FirstReceptacleLocationX, this);
                                _fieldFirstReceptacleLocationX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // The log message names the property and its type. Since the
                                // pattern is otherwise identical, it is the only thing in the
                                // entry that shows which setter failed.
                                Logger.DoLog("TrayReserveType:double FirstReceptacleLocationX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.SizeX" /&gt;
        [RangeValue(0, 999.999)]
        [DefaultValue(0)]
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            // A cached size in mm. RangeValue declares 0 to 999.999, so a tray of 1000 mm lies
            // outside the declared range.
            get { return _fieldSizeX; }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.SizeX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Example: with the current value at 40.0, setting 40.0 returns here. Setting 40.5
                // passes on, and after success the field holds 40.5 while RollbackManager was
                // given 40.0.
                if (_fieldSizeX.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                GetChannel().set_SizeX_Long(OID_Long, value);
                                RollbackManager.Set(_fieldSizeX, PropertyId.TrayReserveType_SizeX, this);
                                _fieldSizeX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // A SocketException is handled exactly like a
                                // CommunicationException: the same helper, the same count, and
                                // another pass if the limit allows.
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("TrayReserveType:double SizeX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.FirstReceptacleLocationY" /&gt;
        [DefaultValue(0)]
        [Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin. Necessary for head to know which component to pick up first.  Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FirstReceptacleLocationY
        {
            // The cached Y part of the first-receptacle vector, read without a channel call.
            get { return _fieldFirstReceptacleLocationY; }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.FirstReceptacleLocationY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Unchanged values stop here, so assigning the same coordinate repeatedly costs no
                // remote call and no transaction.
                if (_fieldFirstReceptacleLocationY.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // Addressed by the same OID_Long as the X part. The two
                                // coordinates are stored by separate channel calls.
                                GetChannel().set_FirstReceptacleLocationY_Long(OID_Long, value);
                                RollbackManager.Set(_fieldFirstReceptacleLocationY, PropertyId.TrayReserveType_FirstReceptacleLocationY, this);
                                _fieldFirstReceptacleLocationY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("TrayReserveType:double FirstReceptacleLocationY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // Each changed property creates its own TransactionScope and calls Commit
                    // once, so a caller changing several properties gets one commit per changed
                    // value.
                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.SizeY" /&gt;
        [RangeValue(0, 999.999)]
        [DefaultValue(0)]
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            // A cached Y size in mm, with the same declared range of 0 to 999.999 as SizeX.
            get { return _fieldSizeY; }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.SizeY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Example: setting SizeY from 25.0 to 25.0 returns before the transaction, so an
                // assignment that changes nothing makes no rollback entry.
                if (_fieldSizeY.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                GetChannel().set_SizeY_Long(OID_Long, value);
                                RollbackManager.Set(_fieldSizeY, PropertyId.TrayReserveType_SizeY, this);
                                _fieldSizeY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Errors other than communication and socket failures end the
                                // setter at once, without further attempts.
                                Logger.DoLog("TrayReserveType:double SizeY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.OffsetZeroPointX" /&gt;
        [RangeValue(-999.999, 999.999)]
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).               IBoardside\tIPanel\tIReceptacle\tITrayReserveTypeMax\t508.0\t508.0\t999.999\t                    999.999Min\t-508.0\t-508.0\t-999.999\t                   -999.999Default\t0.0\t0.0\t0.0\t                    0.0Refer to online help for more extensive offset information.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            // A cached offset in mm. RangeValue declares -999.999 to 999.999, so unlike SizeX a
            // negative value lies within the declared range.
            get { return _fieldOffsetZeroPointX; }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.OffsetZeroPointX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Example: moving the offset from 0.0 to -12.5 passes this check and is sent,
                // while setting -12.5 again stops here.
                if (_fieldOffsetZeroPointX.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // The value reaches the channel as assigned. This setter applies
                                // no clamping to the declared range.
                                GetChannel().set_OffsetZeroPointX_Long(OID_Long, value);
                                RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.TrayReserveType_OffsetZeroPointX, this);
                                _fieldOffsetZeroPointX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("TrayReserveType:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.LeftMargin" /&gt;
        [RangeValue(0, 999.999)]
        [DefaultValue(2.5)]
        [Documentation("Gets/Sets the left margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double LeftMargin
        {
            // Not cached: every read is a channel call under LockObject, using the same retry loop
            // as the setters, so a read can block on the network and on retries.
            get
            {
                // Starts at 0, which the getter returns when SessionInstance is null or the loop
                // ends without a successful read. DefaultValue declares 2.5, so a 0 here does not
                // mean the default.
                double returnValue = 0;
                int numberAttempts = 0;
               
                // With no session, the getter returns 0 without taking the lock or making a
                // channel call.
                if (null != SessionInstance)
                {
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // Only a successful read replaces returnValue and breaks out. A
                                // failed attempt leaves it at 0 for the next pass.
                                returnValue = GetChannel().get_LeftMargin_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // The getter logs the same message as the setter, so a log entry
                                // alone does not show whether a read or a write failed.
                                Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return returnValue;


            }

            // Unlike the cached properties, this setter has no IsResourceObject guard, no equality
            // check and no RollbackManager record. Every assignment, even of the current value,
            // makes a channel call in its own transaction.
            set
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                // No local field is updated. The next read fetches the value back
                                // from the service.
                                GetChannel().set_LeftMargin_Long(OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// &lt;inheritdoc cref="ITrayReserveType.OffsetZeroPointY" /&gt;
        [RangeValue(-999.999, 999.999)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).               IBoardside\tIPanel\tIReceptacle\tITrayReserveTypeMax\t480.0\t480.0\t999.999\t                  999.999Min\t-480.0\t-480.0\t-999.999\t                 -999.999Default\t0.0\t0.0\t0.0\t                  0.0Refer to online help for more extensive offset information. Refer to OffsetZeroPointY Property for a code example.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            // A cached Y offset, with the same declared range of -999.999 to 999.999 as the X
            // offset.
            get { return _fieldOffsetZeroPointY; }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog(
                        "TrayReserveType.OffsetZeroPointY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.",
                        Logger.LogLevel.Warn);
                    return;
                }

                // Equal values, including an unchanged default of 0.0, return without opening a
                // transaction.
                if (_fieldOffsetZeroPointY.Equals(value))
                    return;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int numberAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberAttempts);
                                    continue;
                                }

                                GetChannel().set_OffsetZeroPointY_Long(OID_Long, value);
                                // Records the previous Y offset under its own PropertyId before
                                // the field takes the new value.
                                RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.TrayReserveType_OffsetZeroPointY, this);
                                _fieldOffsetZeroPointY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberAttempts, socketException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("TrayReserveType:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // As in the other setters, reached after a success or once the attempts run
                    // out. An exception rethrown from the generic catch skips it.
                    transactionScope.Commit();
                }
            }
        }

        #endregion
    }
}
