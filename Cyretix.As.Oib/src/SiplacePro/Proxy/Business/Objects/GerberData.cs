/*
 * Client-side proxy for one Gerber data object whose values live on a remote service. Every
 * property read or write and every public method goes through the IGerberData channel from
 * GetChannel, addressed by OID_Long, ParentId_Long and ServerObjectId. Each remote call follows
 * one pattern: take LockObject, loop while retry is below
 * SessionInstance.MaxNumberOfRetryAttempts, let ReliableChannelHelper wait when the service is
 * marked dead, and pass communication and socket errors to that helper. Writes and public methods
 * also run inside a TransactionScope that is committed after the loop. Local state comes from
 * LoadData, which the constructors, Reload and LoadDataFromBase call, and which builds or syncs
 * the GerberFiles list whose change events the OnGerberFiles handlers forward to the server.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Proxy Dependencies
    using System;
    using System.Collections.Generic;
    using System.ComponentModel; // For TypeConverter, Expandable Attribute
    using System.Drawing; // For using RectangleF structures 
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel; // For ChannelFactory.
    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses; // For ObjectBase
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications; // For NotificationCreate collection and NotificationCreateSubObject and NotificationCreateNamedObject
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes; // For Model, Documentation and other attributes
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces; // For Interfaces
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects; // For Session
    using Cyretix.As.Oib.SiplacePro.Proxy.Types; // For ObjectType and ObjectStereotype
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects; // For BusinessData object
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects; // For ServiceChannel
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types; // For BizTypes

    // Partial Class 
    [Serializable]
    public sealed partial class GerberData : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback
    {
        #region Fields
        /// <summary>
        /// Proxy list of the child GerberFile objects. It stays null until LoadData's first pass,
        /// or the notification or minimal constructor, creates it, which is why the lookup methods
        /// test it for null before use. For non-resource objects its five change events are wired
        /// to the OnGerberFiles handlers, so list edits are sent to the server.
        /// </summary>
        private ListProxy<GerberFile> _fieldGerberFiles;
        #endregion Fields

        #region Non Model Item - Don't surf they are not there! 
        /// <summary>
        /// Gets the list of gerber files.
        /// </summary>
        /// <value>
        /// The gerber files.
        /// </value>
        [Documentation("Gerber files")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("GerberFile", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GerberFileCollection_Token1)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<GerberFile> GerberFiles
        {
            // Returns the field itself, so callers get null before the first load and the same
            // ListProxy instance afterwards; later loads sync its contents in place instead of
            // replacing it.
            get { return _fieldGerberFiles; }
        }
        #endregion

        #pragma warning restore 628
        #region Property Access Methods
        #region Property Access Methods For Property: OffsetX

        /// <summary>
        /// Gets the Offset Value in X direction.
        /// Sets the Offset Value in X direction.
        /// </summary>
        /// <value>
        /// The Offset Value in X direction.
        /// </value>
        [RangeValue(-2000, 2000)]
        [Documentation("The Offset value in the X direction.")]
        [Model(false)]
        public Double OffsetX
        {
            // Reads the X offset from the service on every access; the proxy keeps no local copy
            // of it.
            get
            {
                // Stays 0 when the session is null or when the loop ends without a successful
                // call, so a 0 result does not by itself show that the server holds 0.
                double valueOffsetX = 0;
                // Attempt counter for the loop below; within this getter it changes only inside
                // the ReliableChannelHelper calls, which receive it by reference.
                int retry = 0;

                // Without a session there is no channel to ask, so the getter skips the remote
                // call and returns the default.
                if (SessionInstance != null)
                {
                    // LockObject serializes this call with the other accessors, the list handlers,
                    // Reload and LoadData on the same instance.
                    lock (LockObject)
                    {
                        // Runs at most MaxNumberOfRetryAttempts rounds; if that setting is 0 or
                        // less the body never runs and the default comes back. For example, if
                        // each handled failure raised retry by one, a limit of 3 would allow two
                        // failures before a third and final call.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Only CommunicationException and SocketException lead to another
                            // round; any other exception leaves the loop through the catch-all
                            // below.
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // When the session marks the service dead and is not still
                                    // initializing, the helper is asked to check liveness; it gets
                                    // retry by reference, so any change it makes to the counter
                                    // counts against the attempt limit.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    // Skips the service call and re-tests the loop condition, so
                                    // no call is made on a channel the session marks as down.
                                    continue;
                                }

                                // The remote read is addressed by the triple OID_Long,
                                // ParentId_Long and ServerObjectId, the same triple the other
                                // property accessors pass.
                                valueOffsetX = GetChannel().get_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // A successful round trip marks the service alive, so later calls
                                // on the same session skip the liveness branch.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop at once; without this break the value would be
                                // fetched again until the attempt limit was reached.
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Failures other than communication or socket errors are logged
                                // with the property name and end the loop.
                                Logger.DoLog("GerberData:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
                                // A bare throw rethrows the original exception with its stack
                                // trace; the lock is released as the exception leaves the lock
                                // block.
                                throw;
                            }
                        }
                    }
                }
                // Returns either the fetched value or the 0 default set above.
                return valueOffsetX;
            }
            // Writes the X offset to the service; this setter does not check the RangeValue bounds
            // of -2000 to 2000, so a value outside them is passed on as given.
            set
            {
                // The write runs inside a TransactionScope on the session; an exception escaping
                // the loop skips Commit, and the using block then disposes the scope uncommitted.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Fresh attempt counter for this write, separate from any getter's counter.
                    int retry = 0;

                    // Unlike the getter there is no null-session branch: the loop reads
                    // SessionInstance.MaxNumberOfRetryAttempts directly, so a session must be set
                    // before assigning.
                    lock (LockObject)
                    {
                        // Same attempt limit and retry rules as the getter.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Same liveness wait as in the getter; continue skips the
                                    // write for this round.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the new value unchanged with the identifying triple.
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                // Stops after the first successful write, so each assignment
                                // reaches the service at most once.
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Other exceptions are logged and rethrown, which leaves the using
                                // block before Commit.
                                Logger.DoLog("GerberData:double OffsetX: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commit follows the loop however it ended, by break or by reaching the
                    // attempt limit.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: OffsetX

        #region Property Access Methods For Property: OffsetY

        /// <summary>
        /// Gets the Image offset Value in Y direction.
        /// Sets the Image offset Value in Y direction.
        /// </summary>
        /// <value>
        /// The Image offset Value in Y direction.
        /// </value>
        [RangeValue(-2000, 2000)]
        [Documentation("The Image Offset value in the Y direction.")]
        [Model(false)]
        public Double OffsetY
        {
            // Same remote-read pattern as OffsetX, against get_OffsetY_Long; the value is fetched
            // on every access.
            get
            {
                // Default returned when there is no session or no attempt succeeds.
                double valueOffsetY = 0;
                int retry = 0;

                // With a null session no call is made and 0 is returned.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        // Bounded by MaxNumberOfRetryAttempts; communication and socket errors go
                        // to the helper, which receives retry by reference.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Reads the Y offset for the identifying triple.
                                valueOffsetY = GetChannel().get_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
                                // Non-communication failures stop the loop and reach the caller
                                // after logging.
                                throw;
                            }
                        }
                    }
                }
                // Fetched Y offset or the 0 default.
                return valueOffsetY;
            }
            // Writes the Y offset; as with OffsetX, the -2000 to 2000 RangeValue is only an
            // attribute here and is not checked before sending.
            set
            {
                // The scope wraps the whole retry loop, so the write and its Commit belong to one
                // transaction.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Forwards value unchanged.
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double OffsetY: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commit runs once after the loop ends.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: OffsetY

        #region Property Access Methods For Property: Scale

        /// <summary>
        /// Gets the Scale Value.
        /// Sets the Scale Value.
        /// </summary>
        /// <value>
        /// The Scale Value.
        /// </value>
        [RangeValue(1, 1000)]
        [Documentation("The Scale value in percent. This will present the Gerber image with this scaling factor (shrink or enlarge the image) in the drawing engine (or equivalent).")]
        [Model(false)]
        public Double Scale
        {
            // Scale is a percentage according to its Documentation attribute; the getter fetches
            // it remotely each time with the same retry loop.
            get
            {
                // 0 lies outside the declared 1 to 1000 range; it is what callers get when the
                // session is null or no attempt succeeds.
                double valueScale = 0;
                int retry = 0;

                // Skips remote access when there is no session.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Reads the scale for the identifying triple.
                                valueScale = GetChannel().get_Scale_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double Scale: Got exception!", Logger.LogLevel.Error, exception);
                                // Rethrows after logging, so non-communication errors reach the
                                // caller.
                                throw;
                            }
                        }
                    }
                }
                // Fetched scale or the 0 default.
                return valueScale;
            }
            // Writes the scale; the 1 to 1000 range is only declared as an attribute, so a value
            // such as 0 or 5000 is sent to the service unchanged by this code.
            set
            {
                // The transaction covers the retry loop.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the new scale.
                                GetChannel().set_Scale_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double Scale: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commits after the loop.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: Scale

        #region Property Access Methods For Property: AngleDegrees

        /// <summary>
        /// Gets the Angle Degrees Value.
        /// Sets the Angle Degrees Value.
        /// </summary>
        /// <value>
        /// The Angle Degrees Value.
        /// </value>
        [Documentation("Contains the angle of rotation relative to the board side. (degrees)")]
        [Model(false)]
        public Double AngleDegrees
        {
            // No RangeValue is declared for AngleDegrees, so any double is read or written as is;
            // the getter follows the OffsetX retry pattern.
            get
            {
                // Default 0 on a null session or when the attempts run out.
                double valueAngleDegrees = 0;
                int retry = 0;

                // Null session means no remote call.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // The proxy keeps no link between this value and Angle; each is
                                // read through its own channel method.
                                valueAngleDegrees = GetChannel().get_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double AngleDegrees: Got exception!", Logger.LogLevel.Error, exception);
                                // Non-communication errors are rethrown after logging.
                                throw;
                            }
                        }
                    }
                }
                // Fetched value or 0.
                return valueAngleDegrees;
            }
            // Writes the degree value unchanged through set_AngleDegrees_Long.
            set
            {
                // The scope is committed only if no exception leaves the loop.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the new angle with the identifying triple.
                                GetChannel().set_AngleDegrees_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double AngleDegrees: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commits after the loop.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: AngleDegrees

        #region Property Access Methods For Property: Angle

        /// <summary>
        /// Gets the Angle Value.
        /// Sets the Angle Value.
        /// </summary>
        /// <value>
        /// The Angle Value.
        /// </value>
        [Documentation("Contains the angle of rotation relative to the board side.")]
        [Model(false)]
        public Double Angle
        {
            // Read through its own channel method; the Documentation attribute names no unit,
            // unlike AngleDegrees, and the proxy does no conversion between the two.
            get
            {
                // 0 is returned on a null session or when no attempt succeeds.
                double valueAngle = 0;
                int retry = 0;

                // Skips the call without a session.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Reads the angle for the identifying triple.
                                valueAngle = GetChannel().get_Angle_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double Angle: Got exception!", Logger.LogLevel.Error, exception);
                                // Other exceptions are logged and rethrown.
                                throw;
                            }
                        }
                    }
                }
                // Fetched angle or the default.
                return valueAngle;
            }
            // Writes the angle as given; no range is declared or checked.
            set
            {
                // Transaction around the retry loop.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the new value.
                                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:double Angle: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commit after the loop.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: Angle

        #region Property Access Methods For Property: CoordSys

        /// <summary>
        /// Gets the CoordSys Value.
        /// Sets the CoordSys Value.
        /// </summary>
        /// <value>
        /// The CoordSys Value.
        /// </value>
        [Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the gerber data is mirrored).")]
        [Model(false)]
        public CoordSys CoordSys
        {
            // CoordSys travels over the channel as an int and is cast to the enum here.
            get
            {
                // Undefined is what callers get if no attempt succeeds.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys valueCoordSys = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys.Undefined;
                int retry = 0;

                // There is no null-session test in this getter: the loop condition reads
                // SessionInstance directly, so a session is required.
                lock (LockObject)
                {
                    // Same attempt limit as the other accessors.
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // --- When the service is not available wait untill it is available again.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // A C# cast from int to an enum does not validate the number, so a
                            // value with no named CoordSys member is returned as that raw value.
                            valueCoordSys = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys)GetChannel().get_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // --- Handle exception ---
                            ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // --- Handle exception ---
                            ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("GerberData:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, exception);
                            // Rethrows after logging.
                            throw;
                        }
                    }
                }
                // Fetched coordinate system or Undefined.
                return valueCoordSys;
            }
            // Writes the coordinate system through its int form.
            set
            {
                // The scope is committed after the loop unless an exception escapes it.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // The (Int32) cast turns the enum into its underlying number for
                                // the channel; the getter makes the reverse cast.
                                GetChannel().set_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commits after the loop.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: CoordSys

        #region Property Access Methods For Property: ConsiderBoardSideCoordSysUponRendering

        /// <summary>
        /// Gets the Consider Board Side Coordinate System Upon Rendering flag.
        /// Sets the Consider Board Side Coordinate System Upon Rendering flag.
        /// </summary>
        /// <value>
        /// The ConsiderBoardSideCoordSysUponRendering flag.
        /// </value>
        [Documentation("Specify whether the visualization of the Gerber data should consider the coordinate system of he board side to which it belongs.")]
        [Model(false)]
        public Boolean ConsiderBoardSideCoordSysUponRendering
        {
            // Reads the rendering flag remotely with the same retry pattern.
            get
            {
                // false is also the result when there is no session or no attempt succeeds, so
                // false alone does not show what the server holds.
                bool valueConsiderBoardSideCoordSysUponRendering = false;
                int retry = 0;

                // No call without a session.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Reads the flag for the identifying triple.
                                valueConsiderBoardSideCoordSysUponRendering = GetChannel().get_ConsiderBoardSideCoordSysUponRendering_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:bool ConsiderBoardSideCoordSysUponRendering: Got exception!", Logger.LogLevel.Error, exception);
                                // Other exceptions are rethrown after logging.
                                throw;
                            }
                        }
                    }
                }
                // Fetched flag or false.
                return valueConsiderBoardSideCoordSysUponRendering;
            }
            // Writes the flag through the channel.
            set
            {
                // Transaction around the write.
                using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Sends the new flag unchanged.
                                GetChannel().set_ConsiderBoardSideCoordSysUponRendering_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:bool ConsiderBoardSideCoordSysUponRendering: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }

                    // Commits after the loop.
                    ts.Commit();
                }
            }
        }
        #endregion // Property Access Methods For Property: ConsiderBoardSideCoordSysUponRendering

        #region Property Access Methods For Property: RealWorldExtent

        /// <summary>
        /// Gets the Real World Extent System.Drawing.RectangleF structure Value.
        /// </summary>
        /// <value>
        /// The Real World Extent.
        /// </value>
        [Model(false)]
        public System.Drawing.RectangleF RealWorldExtent
        {
            // Read-only: no setter is declared, so callers cannot assign the extent through the
            // proxy.
            get
            {
                // A default RectangleF has all fields 0; that is the result when there is no
                // session or no attempt succeeds.
                System.Drawing.RectangleF valueRealWorldExtent = new System.Drawing.RectangleF();
                int retry = 0;

                // Without a session the empty rectangle is returned at once.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // RectangleF is a value type, so the caller receives its own copy
                                // of the fetched rectangle.
                                valueRealWorldExtent = GetChannel().get_RealWorldExtent_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("GerberData:System.Drawing.RectangleF RealWorldExtent: Got exception!", Logger.LogLevel.Error, exception);
                                // Rethrows after logging.
                                throw;
                            }
                        }
                    }
                }
                // Fetched extent or the empty rectangle.
                return valueRealWorldExtent;
            }
        }
        #endregion // Property Access Methods For Property: RealWorldExtent

        #endregion Property Access Methods

        #region Public Proxy Methods

        /// <summary>
        /// Add a new Gerber file.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="strFilename">The name of the file.</param>
        public void AddGerberFile(System.IO.Stream stream, string strFilename)
        {
            // The outer try logs and rethrows anything that escapes, including exceptions the
            // inner loop does not catch.
            try
            {
                // The stream is converted to a string through Helper before the transaction and
                // the lock, so a conversion failure is logged and rethrown without any call to the
                // service.
                string gerberString = Helper.ConvertStreamToString(stream);
                // Transaction scope around the remote add.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // Attempt counter for this call.
                    int retry = 0;

                    // Holds LockObject for the whole retry loop.
                    lock (LockObject)
                    {
                        // Unlike the property accessors, this inner loop has no catch-all; other
                        // exceptions go straight to the outer catch, which logs and rethrows them.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Liveness wait; continue skips the add for this round.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // The file content is sent as one string together with
                                // strFilename; the proxy adds nothing to GerberFiles itself.
                                GetChannel().AddGerberFile_Long(OID_Long, ParentId_Long, ServerObjectId, gerberString, strFilename);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Commits after the loop, however it ended.
                    ts.Commit();
                }
                // Runs after the scope is disposed, outside the add's transaction; for
                // AddGerberFile the check calls BusinessRuleReload.
                this.OnAddGerberFileBusinessRuleCheck();

            }
            catch (Exception exception)
            {
                // Logged under AddGerberFile and rethrown.
                Logger.DoLog("GerberData:AddGerberFile(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Re-initializes the Gerber parser.
        /// </summary>
        public void ReInitParser()
        {
            // Same structure as AddGerberFile, without any argument beyond the identifying triple.
            try
            {
                // Transaction around the remote call.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        // Bounded retry loop; non-communication exceptions reach the outer catch.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Asks the service to reinitialize its parser for this object.
                                GetChannel().ReInitParser_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Commits after the loop.
                    ts.Commit();
                }
                // The ReInitParser rule check has an empty body, so nothing more happens after the
                // commit.
                this.OnReInitParserBusinessRuleCheck();
            }
            catch (Exception exception)
            {
                // Logged and rethrown.
                Logger.DoLog("GerberData.ReInitParser(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Gets the name of a layer.
        /// </summary>
        /// <param name="layerSetting">The layer display setting.</param>
        /// <returns>The name of the layer.</returns>
        public string GetLayerName(GerberLayerDisplaySetting layerSetting)
        {
            try
            {
                // Nullable, so a null layerSetting is sent as a null id instead of causing a
                // dereference.
                long? layerSettingOid = null;
                if (layerSetting != null)
                {
                    // Only the OID of the setting goes over the channel, not the object itself.
                    layerSettingOid = layerSetting.OID_Long;
                }

                // Stays null if no attempt succeeds; that null then passes through the rule check
                // to the caller.
                string layerName = null;
                // Even this read runs inside a TransactionScope, like the other public methods.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        // Same bounded retry loop; other exceptions reach the outer catch.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Asks the service for the layer name for this object and the
                                // given setting id.
                                layerName = GetChannel().GetLayerName_Long(OID_Long, ParentId_Long, ServerObjectId, layerSettingOid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Commit after the loop.
                    ts.Commit();
                }
                // The rule check receives the server's name and the original setting and returns
                // proxyReturn unchanged, so the result is what the service sent.
                layerName = this.OnGetLayerNameBusinessRuleCheck(layerName, layerSetting);
                // Returns the name, or null when none was fetched.
                return layerName;
            }
            catch (Exception exception)
            {
                // Logged and rethrown.
                Logger.DoLog("GerberData.GetLayerName(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Cleans up the Gerber data.
        /// </summary>
        public void CleanUp()
        {
            // Same structure as ReInitParser, against CleanUp_Long.
            try
            {
                // Transaction around the remote clean-up.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    lock (LockObject)
                    {
                        // Bounded retry loop.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // --- When the service is not available wait untill it is available again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    continue;
                                }

                                // Asks the service to clean up this object's Gerber data.
                                GetChannel().CleanUp_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                // --- Handle exception ---
                                ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Commit after the loop.
                    ts.Commit();
                }
                // Calls BusinessRuleReload after the commit, as AddGerberFile does.
                this.OnCleanUpBusinessRuleCheck();
            }
            catch (Exception exception)
            {
                // Logged and rethrown.
                Logger.DoLog("GerberData.CleanUp(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion Public Proxy Methods

        #region Internal interface
        
        /// <summary>
        ///   Called upon deserialization cleans up Session and parent
        ///   settings and triggers loading of data.
        /// </summary>
        /// <param name="sender">
        ///   The source of the deserialization event.
        /// </param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Attaches the object to Session.InitializingSessionForDeserialization first, since
            // the cache registration and parent fix-up below run against the session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Resource objects will be re-attached to cached copy of object.
            if ((_session != null) && (IsResourceObject == true))
            {
                // Resource objects are registered in the static non-server cache under their OID,
                // the same cache LoadData puts them in; a null _session or a non-resource object
                // skips this.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, after session and cache are in place.
            SetParentsAfterDeserialization();
        }
        #endregion Internal interface

        #region Constructors
        /// <summary>
        /// Default constructor. This is equal to GerberData()
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberData()
        {
            // Loads all properties with default values. 
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                // Logged only when debug logging is on.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GerberData()");
            }
            // Attempt counter for creating the server-side object.
            int retry = 0;
            // This constructor uses whatever SessionInstance resolves to without a session
            // argument; the loop dereferences it, so one must exist.
            lock (LockObject)
            {
                // Bounded by the session's attempt limit.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // --- When the service is not available wait untill it is available again.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            // Liveness wait before creating anything.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Create returns the data of a new object and LoadData turns it into this
                        // proxy's state; if every attempt fails without throwing, LoadData never
                        // runs and _fieldGerberFiles stays null.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Other exceptions are logged and rethrown, so the constructor fails.
                        Logger.DoLog("GerberData(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor with session instance. 
        /// </summary>
        /// <param name="session">
        /// Instance of session created when connecting, each 
        /// connection to SPIAdapter is handled by it's own session instance.
        /// </param>
        public GerberData(Session session)
            : base(session)
        {
            // Loads all properties with default values. 
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                // Logged only when debug logging is on.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GerberData(ProxyArch.Session session)");
            }
            // Attempt counter for the creation call.
            int retry = 0;
            // Same creation loop as the default constructor, but against the given session.
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // --- When the service is not available wait untill it is available again.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Creates the server-side object and loads its data into this instance.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Rethrows after logging, so construction fails.
                        Logger.DoLog("GerberData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates an instance of GerberData from an Arch data object.
        /// </summary>
        /// <param name="data">The Arch data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">The session.</param>
        internal GerberData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Order matters: parent first, then data, then registration in the sub-object cache
            // under that parent.
            SetParent(parent, false, true);
            // LoadData sets the OID, fills GerberFiles and caches the object.
            this.LoadData(data);
            // Registers with the parent after the OID is known.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an instance of GerberData from an Arch data object.
        /// </summary>
        /// <param name="data">The Arch data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The assocaition id.</param>
        /// <param name="session">The session.</param>
        internal GerberData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same order as the previous constructor, with the association id added.
            SetParent(parent, false, true);
            // Loads data before _aid is stored.
            this.LoadData(data);
            // _aid is kept for OnUpdatedAssociation, which sends it as an int.
            _aid = aid;
            // Registration comes last, after _aid is set.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberData"/> class which was created from notification.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="notificationCreate">The notification create.</param>
        /// <param name="session">The session.</param>
        internal GerberData(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification; no service call is made here.
            SetParent(parent, false, true);
            // Sets the object type directly, since LoadData is not called on this path.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GerberData);
            // The update part is optional; when present its packets go through
            // ProcessUpdateNotification, which hands each packet to
            // OnCustomProcessUpdateNotification.
            if (notificationCreate.NotificationUpdate != null)
            {
                // Applied before the list exists, so packet handling cannot touch GerberFiles
                // here.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The list is created directly with the association id; LoadData is not called, so it
            // starts empty.
            _fieldGerberFiles = new ListProxy<GerberFile>(SessionInstance, (IObject)this, AssociationId.GerberData_m_spGerberFiles, false, false);
            // Same five handlers that LoadData wires for non-resource objects, so edits to this
            // list are forwarded to the server.
            _fieldGerberFiles.ListAdding += OnGerberFilesAdding;
            _fieldGerberFiles.ListRemoving += OnGerberFilesRemoving;
            _fieldGerberFiles.ListClearing += OnGerberFilesClearing;
            _fieldGerberFiles.ListSwapping += OnGerberFilesSwapping;
            _fieldGerberFiles.ListMoving += OnGerberFilesMoving;
            // Marked loaded although no data object was read.
            IsLoaded = true;
            // Registered under the parent last.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor with minimum needed info. 
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The association id expected from parent.</param>
        /// <param name="session">The session.</param>
        internal GerberData(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Minimal constructor: no data and no service call, only parent, type, an empty list
            // and the association id.
            SetParent(parent, false, true);
            // Sets the type that LoadData would otherwise set.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GerberData);
            // Empty list with the association id, created up front so GerberFiles is never null
            // for this instance.
            _fieldGerberFiles = new ListProxy<GerberFile>(SessionInstance, (IObject)this, AssociationId.GerberData_m_spGerberFiles, false, false);
            _fieldGerberFiles.ListAdding += OnGerberFilesAdding;
            _fieldGerberFiles.ListRemoving += OnGerberFilesRemoving;
            _fieldGerberFiles.ListClearing += OnGerberFilesClearing;
            _fieldGerberFiles.ListSwapping += OnGerberFilesSwapping;
            _fieldGerberFiles.ListMoving += OnGerberFilesMoving;
            // _aid comes from the caller as the association expected by the parent.
            _aid = aid;
            // Marked loaded with no data read from the service.
            IsLoaded = true;
            // Cache registration after all fields are set.
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors

        #region LoadData

        /// <summary>
        /// Loads proxy values from arch data object.
        /// </summary>
        /// <param name="data">Arch data object.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as cast yields null for a null argument or another data type.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData gerberData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData;
            // Casting to object compares references and bypasses any == or != operator the data
            // type might define; a mismatched type is ignored silently.
            if ((object)gerberData != null)
            {
                // Delegates to the typed LoadData.
                this.LoadData(gerberData);
            }
        }

        /// <summary>
        /// Loads proxy values from arch data object.
        /// </summary>
        /// <param name="data">Arch data object.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData data)
        {
            // The whole load runs under LockObject, so no accessor or list handler on this
            // instance runs in between.
            lock (LockObject)
            {
                // data.OID_Long is read before any check, so a null data throws
                // NullReferenceException here.
                Logger.DoLog("Loading GerberData with OID: {0}", data.OID_Long);

                // A resource object that has finished loading once ignores later loads, so Reload
                // and later data leave it unchanged.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    // --- Resource objects should only be loaded once ---
                    return;
                }

                // Cleared for the duration of the load; IsLoaded becomes true again only at the
                // end, so an exception part way leaves it false.
                IsLoaded = false;

                // --- Map oid of null-object (e.g. association) ---
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    // The data object itself is rewritten when the session has a mapping for its
                    // negative OID. Example: data.OID_Long of -5 with MapOids[-5] = 1200 loads as
                    // 1200; a negative id without an entry is kept as is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base loading and caching so both use the mapped value.
                SetOid(data.OID_Long);
                // Base data loads after the OID is set.
                base.LoadData(data);
                // Registers the instance in the session cache under the possibly remapped OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // --- Load GerberFiles ---
                if (_fieldGerberFiles == null)
                {
                    // --- Initial load ---
                    if (IsResourceObject == true)
                    {
                        // Resource objects get a list without association id and without change
                        // handlers, so edits to their GerberFiles are not forwarded by the
                        // OnGerberFiles handlers.
                        _fieldGerberFiles = new ListProxy<GerberFile>(SessionInstance, (IObject)this, false, false);
                    }
                    else
                    {
                        // Non-resource objects get a list bound to the GerberFiles association,
                        // with all five change events wired.
                        _fieldGerberFiles = new ListProxy<GerberFile>(SessionInstance, (IObject)this, AssociationId.GerberData_m_spGerberFiles, false, false);
                        _fieldGerberFiles.ListAdding += OnGerberFilesAdding;
                        _fieldGerberFiles.ListRemoving += OnGerberFilesRemoving;
                        _fieldGerberFiles.ListClearing += OnGerberFilesClearing;
                        _fieldGerberFiles.ListSwapping += OnGerberFilesSwapping;
                        _fieldGerberFiles.ListMoving += OnGerberFilesMoving;
                    }
                    // On a first load, null GerberFiles in the data leaves the new list empty.
                    if (data.GerberFiles != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile childData in data.GerberFiles)
                        {
                            // GetOrCreateNonserver receives the session, the child data, the
                            // owning list and the association id and returns the child to add.
                            GerberFile child = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile, GerberFile>(SessionInstance, childData, _fieldGerberFiles, AssociationId.GerberData_m_spGerberFiles, false);
                            // Each child is added with position -1 in the order the data
                            // enumerates them.
                            _fieldGerberFiles.AddInternal(child, -1);
                        }
                    }
                }
                else
                {
                    // --- Subsequent loads ---
                    if (data.GerberFiles != null)
                    {
                        // The dictionary is looked up by position below, so its keys are treated
                        // as indexes into data.GerberFiles.
                        Dictionary<long, GerberFile> reusableGerberFiles = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile, GerberFile>(_fieldGerberFiles, data.GerberFiles);
                        // Capacity matches the incoming count, since exactly one child is produced
                        // per data item.
                        List<GerberFile> newGerberFiles = new List<GerberFile>(data.GerberFiles.Count);
                        // Position of the current data item, matched against the dictionary keys.
                        int index = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile childData in data.GerberFiles)
                        {
                            GerberFile child = null;
                            // Example: with three incoming files and keys 0 and 2 in the
                            // dictionary, children 0 and 2 are reused and reloaded in place, while
                            // child 1 comes from GetOrCreateNonserver.
                            if (reusableGerberFiles.ContainsKey(index))
                            {
                                child = reusableGerberFiles[index];
                                // A reused child reloads from its new data, so its properties
                                // follow the server.
                                child.LoadData(childData);
                            }
                            else
                            {
                                // No reusable child at this position, so one is obtained from the
                                // helper.
                                child = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberFile, GerberFile>(SessionInstance, childData, _fieldGerberFiles, AssociationId.GerberData_m_spGerberFiles, false);
                            }
                            // Builds the new list in data order.
                            newGerberFiles.Add(child);
                            index++;
                        }

                        // The existing list is synchronized to the rebuilt sequence in one call,
                        // so GerberFiles keeps its identity and ends in data order.
                        _fieldGerberFiles.SyncInternal(newGerberFiles);
                    }
                    else
                    {
                        // On a later load, null GerberFiles in the data empties the list, unlike
                        // the first load, which leaves it as created.
                        _fieldGerberFiles.ClearInternal();
                    }
                }

                // --- Add Resource objects after to cache after data is loaded --- 
                if (IsResourceObject == true)
                {
                    // Resource objects go into the static cache only after their children are
                    // loaded.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is set on every load.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GerberData);
                // Completion hook receives the same data object, including any remapped OID.
                OnLoadDataComplete(data);
                // Only now is the object marked loaded.
                IsLoaded = true;
            }
        }
        #endregion LoadData 

        #region Reload

        /// <summary>
        /// Reloads GerberData from SIPLACE Pro.
        /// </summary>
        public override void Reload()
        {
            // Logged only when debug logging is on.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GerberData.Reload()");
            }
            // Attempt counter for the reload.
            int retry = 0;
            // The lock is held for both the fetch and LoadData.
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // --- When the service is not available wait untill it is available again.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            // Liveness wait before fetching.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // Fetch and load share one try, so an exception from LoadData is logged
                        // under Reload and rethrown unless it is a communication or socket error,
                        // which leads to another round.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // For a resource object already loaded, LoadData returns early, so the
                        // reload changes nothing locally.
                        LoadData(data);
                        // Marked alive only after LoadData has finished.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("GerberData.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion // Reload 

        #region Event handling: GerberFiles

        /// <summary>
        /// Called on Addition to ListProxy.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Always -1.</returns>
        private long OnGerberFilesAdding(object sender, ListChangeArgs args)
        {
            // The handler always returns -1; it calls the channel once without the retry loop, so
            // a communication error leaves the handler and reaches the ListProxy that raised the
            // event.
            long returnvalue = -1;
            // The scope is committed only if validation and the remote add both succeed.
            using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Validation runs before the lock and the remote call; the other handlers do no
                // such check.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The server receives the new child's OID; the cast requires args.Item to be a
                    // GerberFile, otherwise InvalidCastException is thrown.
                    GetChannel().GerberFilesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((GerberFile)args.Item).OID_Long);
                }
                // Skipped when anything above throws; the using block still disposes the scope.
                ts.Commit();
            }
            // Always -1.
            return returnvalue;
        }

        /// <summary>
        /// Called on Removal from ListProxy.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Always -1.</returns>
        private long OnGerberFilesRemoving(object sender, ListChangeArgs args)
        {
            // Always returns -1; single remote call without retries.
            long returnvalue = -1;
            using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The removal is identified by the item's position, found with IndexOf when
                    // the handler runs, not by its OID.
                    GetChannel().GerberFilesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, GerberFiles.IndexOf((GerberFile)args.Item));
                }
                // Commit only after the remote call returns.
                ts.Commit();
            }
            // Always -1.
            return returnvalue;
        }

        /// <summary>
        /// Called on Clearing of ListProxy.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Always -1.</returns>
        private long OnGerberFilesClearing(object sender, ListChangeArgs args)
        {
            // Always returns -1; single remote call without retries.
            long returnvalue = -1;
            using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clearing needs only the identifying triple.
                    GetChannel().GerberFilesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                // Commit after the call.
                ts.Commit();
            }
            return returnvalue;
        }

        /// <summary>
        /// Called on Swapping of ListProxy.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Always -1.</returns>
        private long OnGerberFilesSwapping(object sender, ListChangeArgs args)
        {
            // Always returns -1; single remote call without retries.
            long returnvalue = -1;
            using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 from the event are forwarded unchanged as the two swap
                    // arguments, in that order.
                    GetChannel().GerberFilesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                // Commit after the call.
                ts.Commit();
            }
            return returnvalue;
        }

        /// <summary>
        /// Called on Moving of ListProxy.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>Always -1.</returns>
        private long OnGerberFilesMoving(object sender, ListChangeArgs args)
        {
            // Always returns -1; single remote call without retries.
            long returnvalue = -1;
            using (TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 are forwarded unchanged as the move's two arguments.
                    GetChannel().GerberFilesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                // Commit after the call.
                ts.Commit();
            }
            // Always -1.
            return returnvalue;
        }
        #endregion Event handling: GerberFiles

        #region Association handling

        /// <summary>
        /// Informs the server that the association of this object has changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Logged only when debug logging is on.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GerberData.OnUpdatedAssociation()");
            }
            // Attempt counter; unlike the public methods, no TransactionScope is opened here.
            int retry = 0;
            // Lock held across the retry loop.
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // --- When the service is not available wait untill it is available again.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            // Liveness wait before notifying the server.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        // _aid is sent as its int value, the one set by a constructor or earlier
                        // assignment.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        // A successful call marks the service alive.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // --- Handle exception ---
                        ReliableChannelHelper.HandleCommunicationError(ref retry, socketException, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Other exceptions are logged and rethrown.
                        Logger.DoLog("GerberData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
        #endregion Association handling

        #region Channel

        /// <summary>
        /// Gets the service channel of this object.
        /// </summary>
        /// <returns>The service channel.</returns>
        private IGerberData GetChannel()
        {
            // The channel is looked up from SessionManager on every call, keyed by the interface
            // name and this object's current SessionInstance, so the calls follow whichever
            // session is set at that moment.
            return SessionManager.GetChannel<IGerberData>("IGerberData", SessionInstance);
        }
        #endregion Channel
    }
}
