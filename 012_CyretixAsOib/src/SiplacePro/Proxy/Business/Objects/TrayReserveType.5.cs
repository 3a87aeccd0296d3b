/*
 * Exposes tray-reserve properties whose values live on a remote service, reached through the
 * channel from GetChannel and addressed by OID_Long. Most properties keep a local copy in a _field
 * member. Their getter returns that copy without a round trip. Their setter skips Resource objects
 * and unchanged values, opens a TransactionScope on SessionInstance, sends the value in a bounded
 * retry loop, records the old value with RollbackManager and only then updates the copy.
 * LeftMargin and RightMargin keep no copy, so every get and set on them goes to the service
 * through the same loop. SessionInstance is shared state: its IsServiceAlive flag decides whether
 * a pass calls the service or first forces a liveness check, and each successful call sets the
 * flag back to true.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Windows.Forms;
using System.Net.Sockets;
using System.ServiceModel;
using System.Drawing.Design;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// iTrayReserveType represents a tray reserve in the SIPLACE Pro system.
    /// An ITrayReserveType is inside an IFeeder, which is configured to be a IManualFeederType.
    /// Tray reserves are empty waffle pack trays, the same type of tray are used in IManualFeederTypes.
    /// 
    /// Some example find methods that will return one or more tray reserves are "FindTrayReservesByX".
    /// </summary>
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {
        /// <summary>Reads the value of the HeadWaitTime property.</summary>
        /// <value>Value of the HeadWaitTime property.</value>
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for " +
                       "the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head" +
                       " remains with the nozzle changer while the nozzle change occurs.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                // Returns the cached copy without contacting the service; within this file only
                // the setter below writes it, and only after the service has accepted the new
                // value.
                return this._fieldHeadWaitTime;
            }
            set
            {
                // Resource objects are left untouched: the setter logs a warning and returns
                // normally, so the caller gets no error and must check IsResourceObject beforehand
                // to know whether the write can happen.
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.HeadWaitTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                // Skips the transaction and the service call when nothing changes; for example,
                // setting 250 while the copy already holds 250 returns here and records nothing
                // for rollback.
                if (this._fieldHeadWaitTime.Equals(value) == true) { return; }
                // The scope wraps the whole retry loop; if the catch-all below rethrows, control
                // leaves the using block without reaching Commit and the scope is only disposed.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Counts attempts for this one assignment; it is passed by reference to
                    // ReliableChannelHelper, so any change the helper makes to it decides whether
                    // another pass runs.
                    int retries = 0;
                    // Bounded by the session's limit: if every pass ends in a communication or
                    // socket error until the count reaches the limit, the loop exits without an
                    // exception, the cached value keeps its old content, and Commit below still
                    // runs.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has marked the service as down and is not
                            // initializing, this pass only forces a liveness check and sends
                            // nothing, then the loop goes round again; while the session is
                            // initializing, the value is sent even if the service is marked down.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // The service is updated first, so if this call throws, neither
                                // the rollback record nor the cached field has been touched.
                                GetChannel().set_HeadWaitTime_Long(this.OID_Long, value);
                                // Runs before the assignment below, so RollbackManager receives
                                // the previous value together with the property id and this
                                // object; swapping these two lines would hand it the new value
                                // instead.
                                this.RollbackManager.Set(this._fieldHeadWaitTime, PropertyId.TrayReserveType_HeadWaitTime, this);
                                // The cached copy changes only after the service accepted the
                                // value and the old value was recorded.
                                this._fieldHeadWaitTime = value;
                                // A successful round trip marks the shared session as alive again,
                                // so later passes skip the forced liveness check in the test
                                // above.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after the first success, so the value is sent
                                // exactly once per assignment.
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Reached both after a successful send and after the retries run out; in the
                    // second case the transaction is committed with no change made by this setter.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the FirstReceptacleLocationX property.</summary>
        /// <value>Value of the FirstReceptacleLocationX property.</value>
        [Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to " +
                       "reserve origin.  Necessary for head to know which component to pick up first.  " +
                       "Default: 0.0")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FirstReceptacleLocationX
        {
            get
            {
                // Cached copy only; reading this property never contacts the service.
                return this._fieldFirstReceptacleLocationX;
            }
            set
            {
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.FirstReceptacleLocationX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                // The comparison uses double.Equals, so 0.0 and -0.0 count as equal and a NaN
                // matches a stored NaN; in both cases the setter returns without a service call.
                if (this._fieldFirstReceptacleLocationX.Equals(value) == true) { return; }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // Same order as the other cached setters: service first, then
                                // rollback record, then field, so a failed send leaves this
                                // property's local state as it was.
                                GetChannel().set_FirstReceptacleLocationX_Long(this.OID_Long, value);
                                // Example: moving from 1.5 to 2.0 records 1.5 under
                                // PropertyId.TrayReserveType_FirstReceptacleLocationX before the
                                // field becomes 2.0.
                                this.RollbackManager.Set(this._fieldFirstReceptacleLocationX, PropertyId.TrayReserveType_FirstReceptacleLocationX, this);
                                this._fieldFirstReceptacleLocationX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double FirstReceptacleLocationX: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Commits whether or not a send succeeded, because only the catch-all
                    // exception path skips this line.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the SizeX property.</summary>
        /// <value>Value of the SizeX property.</value>
        [Documentation("X dimension of an object (in mm's).")]
        [RangeValue(0d,999.999d)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                // Cached copy; no service call.
                return this._fieldSizeX;
            }
            set
            {
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.SizeX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                // Example: with SizeX at 30.0, assigning 30.0 returns here, while assigning 45.5
                // continues into the transaction and the retry loop.
                if (this._fieldSizeX.Equals(value) == true) { return; }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // On a pass where the service is marked down, no value is sent; the
                            // size is sent only on a later pass that finds the service alive or
                            // the session initializing.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // Sends the new size before anything local changes; an exception
                                // other than a communication or socket error is logged with the
                                // property name and rethrown, leaving _fieldSizeX at its old
                                // value.
                                GetChannel().set_SizeX_Long(this.OID_Long, value);
                                // Records the value being replaced, 30.0 in the example above,
                                // under PropertyId.TrayReserveType_SizeX, before the field is
                                // overwritten with 45.5.
                                this.RollbackManager.Set(this._fieldSizeX, PropertyId.TrayReserveType_SizeX, this);
                                this._fieldSizeX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double SizeX: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Ends the scope opened for this assignment; a return from the two early
                    // checks above never opens one.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the FirstReceptacleLocationY property.</summary>
        /// <value>Value of the FirstReceptacleLocationY property.</value>
        [Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to " +
                       "reserve origin. Necessary for head to know which component to pick up first.  " +
                       "Default: 0.0")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FirstReceptacleLocationY
        {
            get
            {
                // Cached copy, read without a round trip.
                return this._fieldFirstReceptacleLocationY;
            }
            set
            {
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.FirstReceptacleLocationY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                if (this._fieldFirstReceptacleLocationY.Equals(value) == true) { return; }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The liveness test is made again on every pass, so if the forced
                            // check leaves IsServiceAlive true, the next pass sends the value;
                            // otherwise it forces another check.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // The Y offset of the first receptacle is sent alone; no X value
                                // is sent with it, so X and Y are two separate transactions when
                                // both change.
                                GetChannel().set_FirstReceptacleLocationY_Long(this.OID_Long, value);
                                // Old Y value goes to the rollback record under its own property
                                // id, separate from FirstReceptacleLocationX.
                                this.RollbackManager.Set(this._fieldFirstReceptacleLocationY, PropertyId.TrayReserveType_FirstReceptacleLocationY, this);
                                this._fieldFirstReceptacleLocationY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double FirstReceptacleLocationY: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the SizeY property.</summary>
        /// <value>Value of the SizeY property.</value>
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [RangeValue(0d,999.999d)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                // Cached copy, read without a round trip.
                return this._fieldSizeY;
            }
            set
            {
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.SizeY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                // Same equality shortcut as SizeX; assigning the stored value again opens no
                // transaction.
                if (this._fieldSizeY.Equals(value) == true) { return; }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // The service is called before any local change, so a
                                // communication or socket error on this line leaves _fieldSizeY
                                // and the rollback record untouched for that pass.
                                GetChannel().set_SizeY_Long(this.OID_Long, value);
                                // Example: changing SizeY from 12.0 to 8.0 records 12.0 here, then
                                // the next line stores 8.0.
                                this.RollbackManager.Set(this._fieldSizeY, PropertyId.TrayReserveType_SizeY, this);
                                this._fieldSizeY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double SizeY: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Runs after success or after the retry limit is reached; an unexpected
                    // exception skips it.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the OffsetZeroPointX property.</summary>
        /// <value>Value of the OffsetZeroPointX property.</value>
        [Documentation("Offset X vector from object\'s origin to zero point of its current position. For example," +
                       " SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing" +
                       " and positioning purposes.  " +
                       "The ZeroPointX Offset is the vector from that origin to the x " +
                       "coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  " +
                       "This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType" +
                       " only (mm\'s).               " +
                       "IBoardside\tIPanel\tIReceptacle\tITrayReserveType" +
                       "Max\t508.0\t508.0\t999.999\t                    999.999" +
                       "Min\t-508.0\t-508.0\t-999.999\t                   -999.999" +
                       "Default\t0.0\t0.0\t0.0\t                    0.0" +
                       "Refer to online help for more extensive offset information.")]
        [RangeValue(-999.999,999.999)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                // Cached copy, read without a round trip.
                return this._fieldOffsetZeroPointX;
            }
            set
            {
                // The warning names OffsetZeroPointX, so the log shows which property was skipped
                // on a Resource object.
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.OffsetZeroPointX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                if (this._fieldOffsetZeroPointX.Equals(value) == true) { return; }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // The offset is passed to the service as given, with any sign,
                                // using this object's OID_Long.
                                GetChannel().set_OffsetZeroPointX_Long(this.OID_Long, value);
                                this.RollbackManager.Set(this._fieldOffsetZeroPointX, PropertyId.TrayReserveType_OffsetZeroPointX, this);
                                // Updated only after the send and the rollback record, so a reader
                                // of this property never sees a value the service has not
                                // accepted.
                                this._fieldOffsetZeroPointX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Commits the scope for this single property change.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the LeftMargin property.</summary>
        /// <value>Value of the LeftMargin property.</value>
        [Documentation("Gets/Sets the left margin of a waffle pack tray (in mm\'s).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [RangeValue(0d,999.999d)]
        [DefaultValue((double)2.5)]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double LeftMargin
        {
            get
            {
                // Starts at 0, so if every pass ends in a communication or socket error until the
                // retry limit, the getter returns 0 instead of throwing.
                double _result = (double)0;
                int retries = 0;
                // Unlike the cached properties, every read makes a service round trip inside this
                // retry loop, and no transaction is opened for a read.
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A pass that only forces the liveness check leaves _result unchanged, so
                        // a value is returned only once a later pass reaches the channel.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        else
                        {
                            // Converts the channel's result to double; nothing is cached, so two
                            // reads in a row both go to the service.
                            _result = (double)GetChannel().get_LeftMargin_Long(this.OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                    catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                    catch (Exception exception) { Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Logger.LogLevel.Error, exception); throw; }
                }
                // Holds the service value after a successful pass, or the starting 0 when the loop
                // ran out of retries.
                return _result;
            }
            set
            {
                // This setter has no Resource-object guard, no unchanged-value check and no
                // rollback record: every assignment opens a transaction and sends the value, even
                // when it equals the current margin.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // Only the service holds the margin, so the next get reads this
                                // value back rather than a local copy.
                                GetChannel().set_LeftMargin_Long(this.OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Committed after success or after the retries run out; the
                    // logged-and-rethrown path skips it.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the OffsetZeroPointY property.</summary>
        /// <value>Value of the OffsetZeroPointY property.</value>
        [Documentation("Offset Y vector from object\'s origin to 0 point of current position. For example" +
                       ", SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawin" +
                       "g and positioning purposes.  " +
                       "The ZeroPointY Offset is the vector from that origin to the X" +
                       " coordinate to the lower-left corner of the actual waffle pack tray (or tray reserv" +
                       "e).  " +
                       "This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayRese" +
                       "rveType only (mm\'s).               " +
                       "IBoardside\tIPanel\tIReceptacle\tITrayReserveType" +
                       "Max\t480.0\t480.0\t999.999\t                  999.999" +
                       "Min\t-480.0\t-480.0\t-999.999\t                 -999.999" +
                       "Default\t0.0\t0.0\t0.0\t                  0.0" +
                       "Refer to online help for more extensive offset information." +
                       " Refer to OffsetZeroPointY Property for a code example.")]
        [RangeValue(-999.999,999.999)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                // Cached copy, read without a round trip.
                return this._fieldOffsetZeroPointY;
            }
            set
            {
                if (this.IsResourceObject == true) { Logger.DoLog("TrayReserveType.OffsetZeroPointY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn); return; }
                // Example: with the offset at -3.2, assigning -3.2 returns here, while assigning
                // 4.0 goes on to the service.
                if (this._fieldOffsetZeroPointY.Equals(value) == true) { return; }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // Sends the Y offset for this object; X and Y offsets are sent and
                                // recorded separately.
                                GetChannel().set_OffsetZeroPointY_Long(this.OID_Long, value);
                                // Records the old value, -3.2 in the example above, under
                                // PropertyId.TrayReserveType_OffsetZeroPointY before the field
                                // takes 4.0.
                                this.RollbackManager.Set(this._fieldOffsetZeroPointY, PropertyId.TrayReserveType_OffsetZeroPointY, this);
                                this._fieldOffsetZeroPointY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Commits the scope for this single property change.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reads the value of the RightMargin property.</summary>
        /// <value>Value of the RightMargin property.</value>
        [Documentation("Gets/Sets the top margin of a waffle pack tray (in mm\'s).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [RangeValue(0d,999.999d)]
        [DefaultValue((double)2.5)]
        [Model(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double RightMargin
        {
            get
            {
                // Starts at 0, so running out of retries on communication or socket errors returns
                // 0 rather than an exception, as for LeftMargin.
                double _result = (double)0;
                int retries = 0;
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The same liveness rule applies to reads: while the service is marked
                        // down and the session is not initializing, a pass only forces a check.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                        else
                        {
                            // Reads the right margin straight from the service for this object's
                            // OID_Long and converts it to double; no local field holds it.
                            _result = (double)GetChannel().get_RightMargin_Long(this.OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                    catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                    catch (Exception exception) { Logger.DoLog("TrayReserveType:double RightMargin: Got exception!", Logger.LogLevel.Error, exception); throw; }
                }
                // The value from the last successful pass, or 0 when every pass failed.
                return _result;
            }
            set
            {
                // No Resource-object guard and no equality shortcut here, so assigning the current
                // margin still opens a transaction and calls the service.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retries = 0;
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            else
                            {
                                // The value goes only to the service and nothing is recorded with
                                // RollbackManager.
                                GetChannel().set_RightMargin_Long(this.OID_Long, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (SocketException exception) { ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance); }
                        catch (Exception exception) { Logger.DoLog("TrayReserveType:double RightMargin: Got exception!", Logger.LogLevel.Error, exception); throw; }
                    }
                    // Reached after success or after the retry limit; an exception other than a
                    // communication or socket error leaves the block before this line.
                    transactionScope.Commit();
                }
            }
        }
    }
}
