using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using IProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Auto-Generated Properties
        /// <summary>
        /// True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.
        /// </summary>

        [Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public Boolean Omit
        {
            // Returns the cached flag without contacting the server.
            get { return _fieldOmit; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldOmit.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The counter starts at zero on every set, so retries are not carried over
                    // from one assignment to the next.
                    var failureCount = 0;
                    // The lock is held for the whole retry sequence, including the network call.
                    // Other setters on this object wait until this one has succeeded, used up its
                    // retries or thrown.
                    lock (LockObject)
                    {
                        // This code never increments failureCount itself. Only the helpers that
                        // receive it by ref can raise it, so the loop ends only through them,
                        // through the break, or through an exception.
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // The try sits inside the loop, so each attempt handles its own
                            // failure and the loop then decides whether to go again.
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The server call comes before the rollback entry and the
                                    // field write. If it throws, nothing local has changed, so the
                                    // retry starts from the same state and never records a second
                                    // undo step for one change.
                                    GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The value recorded here is the one the field holds before
                                    // the assignment below, so undoing this change restores that
                                    // earlier value under the BoardSide_Omit id. Moving this after
                                    // the assignment would record the new value and make undo do
                                    // nothing.
                                    RollbackManager.Set(_fieldOmit, PropertyId.BoardSide_Omit, this);
                                    // The local field changes only after the server has accepted
                                    // the value, so the getter never reports a value the server
                                    // was not sent.
                                    _fieldOmit = value;
                                    // A successful round trip is taken as proof that the service
                                    // is reachable. This clears any earlier dead state, so the
                                    // next setter on any object in this session goes straight to
                                    // the server call.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving the loop here is the only way out that counts as
                                    // success. If the loop ends because failureCount reached the
                                    // limit, the field keeps its old value and no rollback entry
                                    // is made.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication failures are counted rather than rethrown here, so
                                // the loop can try again after the helper has updated failureCount
                                // and the session state.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors get the same retry treatment as WCF communication
                                // errors.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged with the class, type label and
                                // property name, then rethrown. This stops the retries, and the
                                // using block disposes the scope without reaching Commit.
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "bool", "Omit"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                // Rethrowing with a bare throw keeps the original stack trace for
                                // the caller.
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Pointer to the interface of the Barcode collection
        /// </summary>

        [Documentation("Pointer to the interface of the Barcode collection")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        
        public ListProxy<Barcode> Barcodes
        {
            // The collection has no setter, so callers change barcodes through the returned
            // ListProxy, never by replacing it.
            get { return _fieldBarcodes; }
        }

        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk. (RGB)
        /// </summary>

        [Documentation("Changes an object's color in SIPLACE Pro Desk. (RGB)")]
        [Model(true)]
        [DefaultValue(null)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public Color Color
        {
            // Returns the last value the server accepted in this session, not a fresh read from
            // the server.
            get { return _fieldColor; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldColor.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry budget is per assignment. It restarts at zero here.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        // The limit comes from the session, so every setter in this class shares
                        // the same maximum number of attempts.
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // Color.Equals compares the name and known-colour state as
                                    // well as the ARGB value. Color.Red and Color.FromArgb(255, 0,
                                    // 0) are therefore not equal, so switching between them still
                                    // makes a server call even though the RGB value is unchanged.
                                    GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The previous Color is stored for undo under BoardSide_Color
                                    // before the field is overwritten.
                                    RollbackManager.Set(_fieldColor, PropertyId.BoardSide_Color, this);
                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // The log label is the full type name, which lets these entries be
                                // told apart from the other setters' entries.
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "System.Drawing.Color", "Color"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).
        /// </summary>

        [Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).")]
        [Model(true)]
        [DefaultValue(CoordSys.Right0)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public CoordSys CoordSys
        {
            // The default is Right0 according to the DefaultValue attribute.
            get { return _fieldCoordSys; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldCoordSys.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each CoordSys change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The enum goes over the wire as its underlying int.
                                    // Renumbering CoordSys members would change what the server
                                    // receives for the same name.
                                    GetChannel().set_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)(value));
                                    // The previous CoordSys is recorded for undo as the enum
                                    // value, not the int sent to the server.
                                    RollbackManager.Set(_fieldCoordSys, PropertyId.BoardSide_CoordSys, this);
                                    _fieldCoordSys = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "ProxyBizTypes.CoordSys", "CoordSys"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Thickness of the solder paste on the pads in mm's (for Coplanarity purposes).Note: Coplanarity is an option that checks gull-wing components for bent leads while a pad is conductive portion of a board typically used for the connection/attachment of components via leads.  Bent leads may result in a faulty/non-existent connection between a component lead and a pad given the specified thickness of solder paste.
        /// </summary>

        [Documentation("Thickness of the solder paste on the pads in mm's (for Coplanarity purposes).Note: Coplanarity is an option that checks gull-wing components for bent leads while a pad is conductive portion of a board typically used for the connection/attachment of components via leads.  Bent leads may result in a faulty/non-existent connection between a component lead and a pad given the specified thickness of solder paste.")]
        [RangeValue(0, 0.999)]
        [Model(true)]
        [DefaultValue(0.25)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public Double Standoff
        {
            // This is the paste thickness in mm. The attribute declares a range of 0 to 0.999 with
            // a default of 0.25.
            get { return _fieldStandoff; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldStandoff.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each Standoff change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The cast to double does not change a Double value. It only
                                    // keeps this call in the same shape as the other setters.
                                    GetChannel().set_Standoff_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    // The previous thickness is recorded for undo before the new
                                    // one is stored.
                                    RollbackManager.Set(_fieldStandoff, PropertyId.BoardSide_Standoff, this);
                                    _fieldStandoff = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "double", "Standoff"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Sets the distance from the front edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.
        /// </summary>

        [Documentation("Sets the distance from the front edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.")]
        [RangeValue(0, 510)]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public Double PrintFrontLimit
        {
            // This is the front print limit. The attribute declares a range of 0 to 510 with a
            // default of 0.
            get { return _fieldPrintFrontLimit; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldPrintFrontLimit.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each front limit change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The front limit is sent independently of the rear limit.
                                    // Changing both takes two separate server calls, each in its
                                    // own transaction scope.
                                    GetChannel().set_PrintFrontLimit_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    RollbackManager.Set(_fieldPrintFrontLimit, PropertyId.BoardSide_PrintFrontLimit, this);
                                    _fieldPrintFrontLimit = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "double", "PrintFrontLimit"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Sets the distance from the rear edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.
        /// </summary>

        [Documentation("Sets the distance from the rear edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.")]
        [RangeValue(0, 510)]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public Double PrintRearLimit
        {
            // This is the rear print limit. The attribute declares a range of 0 to 510 with a
            // default of 0.
            get { return _fieldPrintRearLimit; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldPrintRearLimit.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each rear limit change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The rear limit is sent on its own call. A failure here does
                                    // not affect a front limit change that has already succeeded.
                                    GetChannel().set_PrintRearLimit_Long(OID_Long, ParentId_Long, ServerObjectId, (double)(value));
                                    RollbackManager.Set(_fieldPrintRearLimit, PropertyId.BoardSide_PrintRearLimit, this);
                                    _fieldPrintRearLimit = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "double", "PrintRearLimit"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Stores a reference to a global inkspot via its name.
        /// </summary>

        [Documentation("Stores a reference to a global inkspot via its name.")]
        [RangeValue(50)]
        [Model(true)]
        [DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public String GlobalInkSpotRef
        {
            // The default is an empty string according to the DefaultValue attribute.
            get { return _fieldGlobalInkSpotRef; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldGlobalInkSpotRef.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each GlobalInkSpotRef change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The string is sent as given. The RangeValue of 50 is
                                    // attribute metadata, and this setter does not apply it to the
                                    // value.
                                    GetChannel().set_GlobalInkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old name is kept for undo so that undo restores the
                                    // earlier reference.
                                    RollbackManager.Set(_fieldGlobalInkSpotRef, PropertyId.BoardSide_GlobalInkSpotRef, this);
                                    _fieldGlobalInkSpotRef = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "string", "GlobalInkSpotRef"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.
        /// </summary>

        [Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public Boolean Transparent
        {
            // Returns the cached flag. False is the declared default.
            get { return _fieldTransparent; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldTransparent.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each Transparent change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // Transparent follows the same order as the other setters:
                                    // server first, then the undo record, then the local field.
                                    GetChannel().set_Transparent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldTransparent, PropertyId.BoardSide_Transparent, this);
                                    _fieldTransparent = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "bool", "Transparent"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Dictates how board will oriented during placement operations.
        /// </summary>

        [Documentation("Dictates how board will oriented during placement operations.")]
        [Model(true)]
        [DefaultValue(BoardOrientation.Value0)]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public BoardOrientation DefaultBoardOrientation
        {
            // Value0 is the declared default.
            get { return _fieldDefaultBoardOrientation; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldDefaultBoardOrientation.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each orientation change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The orientation goes over the wire as its int value, like
                                    // CoordSys, so the enum numbering must stay as the server
                                    // expects.
                                    GetChannel().set_DefaultBoardOrientation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)(value));
                                    // The earlier orientation is recorded for undo under
                                    // BoardSide_DefaultBoardOrientation.
                                    RollbackManager.Set(_fieldDefaultBoardOrientation, PropertyId.BoardSide_DefaultBoardOrientation, this);
                                    _fieldDefaultBoardOrientation = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "ProxyBizTypes.BoardOrientation", "DefaultBoardOrientation"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Stores a reference to a PCB detection inkspot via its name
        /// </summary>

        [Documentation("Stores a reference to a PCB detection inkspot via its name")]
        [RangeValue(200)]
        [Model(true)]
        [DefaultValue("")]
        [PropertyStereoType(PropertyType.Primitive)]
         
        public String GlobalDetectionInkSpotRef
        {
            // Returns the cached name of the detection ink spot. The default is an empty string.
            get { return _fieldGlobalDetectionInkSpotRef; }
            set
            {
                //setting the same value twice is a nop!
                if (_fieldGlobalDetectionInkSpotRef.Equals(value)) return;

                //create a transaction wrapper
                using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The retry counter is fresh for each detection reference change.
                    var failureCount = 0;
                    lock (LockObject)
                    {
                        while (failureCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //if the service is not alive, we ask the session to check connection
                                // and then get channel to sync. rollbackMgr, then re-do the transaction
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // Forces a manual "isAlive" check and throws if it is not
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref failureCount);
                                }
                                else
                                {
                                    // The value is sent unchanged. RangeValue here is declared as
                                    // 200, which is larger than the 50 declared for
                                    // GlobalInkSpotRef.
                                    GetChannel().set_GlobalDetectionInkSpotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The previous detection reference is recorded for undo before
                                    // the field is replaced.
                                    RollbackManager.Set(_fieldGlobalDetectionInkSpotRef, PropertyId.BoardSide_GlobalDetectionInkSpotRef, this);
                                    _fieldGlobalDetectionInkSpotRef = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref failureCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Common.Proxy.Logging.Logger.DoLog(string.Format("{0}:{1} {2}: Got exception!", "BoardSide", "string", "GlobalDetectionInkSpotRef"), Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    //commit the transaction.
                    scope.Commit();
                }
            }
        }
        #endregion
    }
}
