/*
 * Keeps a client-side copy of a board held by a remote service, reading and writing it through a
 * per-session IBoard channel. Constructors create or load the board on the service and pass the
 * returned data contract to LoadData, which fills the scalar fields, reuses or creates the two
 * side objects and builds or patches the comments and external-link proxies. Every property write
 * follows one order inside a transaction scope and the object lock: skip unchanged values, retry
 * the channel call while the service is flagged dead or communication fails, then record the old
 * value for undo and update the field. Server notifications and IUndo.Undo write the same fields,
 * and the deep and server-object searches walk the board, its sides and its collections in a fixed
 * order before deferring to base-class hooks. LoadData has to run before the notification
 * handlers, since they use the proxies it creates.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;

    using APBA = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using APInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using PBBI = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using APC = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using AP = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using APO = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using APT = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using APA = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

    using ASPL = Cyretix.As.Oib.SiplacePro.Proxy;
    using ASPLBT = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ASPLT = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ASPLB = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ASPLBD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ASPLA = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using ASPLN = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using ASPLBOS = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ASPLL = Cyretix.As.Oib.Common.Proxy.Logging;

    /// <summary>
    /// Board Object
    /// </summary>
    
    [APA.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed class Board : APBA.ServerObjectBase, PBBI.IReferableNamedObject, APInterfaces.IObject, IDeserializationCallback, APInterfaces.IProxy, APInterfaces.IUndo
    {
        #region Fields

        /// <summary>
        /// Top side of the board, or null when the last loaded data had none. LoadData reuses this
        /// instance when the incoming side has the same OID and object type, so references taken
        /// through TopSide or GetBoardSide survive a reload; otherwise the instance is replaced, as
        /// it also can be by a Board_TopSide update notification.
        /// </summary>
        private BoardSide _fieldTopSide;
        /// <summary>
        /// Bottom side, kept under the same reuse rule as the top side; a null BottomSide in the
        /// data sets it back to null, and GetBoardSide returns it for ASPLBT.BoardSide.Bottom.
        /// </summary>
        private BoardSide _fieldBottomSide;
        private bool _fieldIsWorkHoldingDevice;
        /// <summary>
        /// Comment dictionary proxy, created on the first LoadData and never recreated afterwards;
        /// later loads patch its entries in place. Each entry pairs an int key with its text and
        /// with a server OID passed through AddInternal. It stays null until the first load, and
        /// ProcessDeleteSubObjectNotification dereferences it without a null check, so
        /// notifications must not reach a board that was never loaded.
        /// </summary>
        private APC.DictionaryProxy<int, string> _fieldComments;
        private bool _fieldRequiresTraceInformation;
        private bool _fieldRequiresPCBBarcodeForTraceability;
        /// <summary>
        /// Held as the proxy enum but exchanged with the service as an int: LoadData casts
        /// EnforcedFiducialCount_Int to the enum and the setter casts back, so any int the server
        /// sends is stored even if it names no enum member.
        /// </summary>
        private ASPLBT.EnforcedFiducialCount _fieldEnforcedFiducialCount;
        /// <summary>
        /// External-link list proxy, created once by LoadData like the comments proxy; link items
        /// created for it get the proxy itself, not the board, as their parent.
        /// </summary>
        private APC.ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldUsePlacementsAsFiducials;
        /// <summary>
        /// Starts true to match its DefaultValue attribute. Unlike the other scalar fields,
        /// LoadData does not copy it; besides its own setter, only OnLoadData,
        /// OnCustomProcessUpdateNotification and OnCustomUndo write it.
        /// </summary>
        private bool _fieldAllowReducedFiducialMeasurementSteps = true;
        /// <summary>
        /// Length, width and height start at 50, 50 and 1.5 to match their DefaultValue attributes;
        /// the first LoadData replaces them with the server values, so these initial numbers only
        /// show before loading.
        /// </summary>
        private double _fieldLength = 50d;
        private double _fieldWidth = 50d;
        private double _fieldHeight = 1.5;
        /// <summary>
        /// Starts true, like its DefaultValue attribute, and is overwritten by every LoadData.
        /// </summary>
        private bool _fieldUsePanelOffsetForInkspots = true;

        #endregion Fields

        #region Members

        ///<summary>
        ///Returns this object as named object
        ///</summary>
        [APA.Model(false)]
        public APBA.NamedObjectBase AsNamedObjectBase
        {
            // Returns the same instance, not a copy, typed as the named-object base.
            get { return this; }
        }

        ///<summary>
        ///User comment of the board identity
        ///</summary>
        public string Comment
        {
            get
            {
                // Reads the user text from Identity and yields null rather than throwing while no
                // identity is set.
                return Identity != null ? Identity.UserText : null;
            }
            set
            {
                // Writes straight to Identity.UserText; unlike the other setters, no transaction
                // scope, lock, retry loop or rollback entry is involved here, so whatever Identity
                // does with the text is the only step taken.
                Identity.UserText = value;
            }
        }

        ///<summary>
        ///Allows the optimizer to reduce the amount of measured fiducials from 3 to 2.
        ///</summary>
        [DefaultValue(true)]
        [APA.Documentation(@"Allows the optimizer to reduced the amount of measured fiducials from 3 to 2 in case one is not possible to be measured.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.So a new attribute is defined at the board, which allows the user to switch off this behavior. What means at least 3 fiducials have to be measured (if defined).")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        [Obsolete("This property not supported in all SIPLACE Pro Versions. It is only supported in version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        public bool AllowReducedFiducialMeasurementSteps
        {
            get
            {
                return _fieldAllowReducedFiducialMeasurementSteps;
            }
            set
            {
                // Assigning the current value returns at once: no transaction, no server call and
                // no rollback entry, so undo history only holds real changes. The same check opens
                // every setter in this class.
                if ( _fieldAllowReducedFiducialMeasurementSteps.Equals(value) )
                {return;}

                // The scope spans the whole retry loop. Commit is reached only if the loop ends
                // without an exception; a rethrown error leaves the using block first, so the
                // scope is disposed without Commit.
                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    // Attempt counter handed by reference to ForceCheckAlive and
                    // HandleCommunicationError. Nothing in the setter raises it itself, so the
                    // loop ends by break after success, by a rethrow, or once those helpers have
                    // moved count up to SessionInstance.MaxNumberOfRetryAttempts.
                    int count = 0;
                    // Held across the remote call and the field write, so another setter, Reload
                    // or LoadData on this board cannot run between them from another thread.
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                // With the service flagged dead outside initialization, no call is
                                // made on this pass: the helper checks the connection, possibly
                                // advancing count, and continue re-tests the loop bound. While the
                                // session is initializing, the call is tried even if the flag says
                                // dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // Server write first, local state second: if this call throws,
                                // neither the rollback entry nor the field changes. This setter
                                // sends the OID cast to int, while the other setters send OID_Long
                                // to their _Long channel methods.
                                GetChannel().set_AllowReducedFiducialMeasurementSteps((int)OID_Long, value);
                                // Records the old value, read before the field is assigned, under
                                // this property id. IUndo.Undo has no case for this id, so its
                                // default branch passes it to OnCustomUndo, which swaps it back;
                                // example: true set to false records true.
                                RollbackManager.Set(_fieldAllowReducedFiducialMeasurementSteps, ASPL.Types.PropertyId.Board_AllowReducedFiducialMeasurementSteps, this);
                                _fieldAllowReducedFiducialMeasurementSteps = value;
                                // Marks the service reachable again after a successful call, so
                                // later calls skip the alive probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                // Any other failure is logged with the property name and rethrown
                                // unchanged, ending the loop before the field or rollback state is
                                // touched.
                                ASPLL.Logger.DoLog("Board:bool AllowReducedFiducialMeasurementSteps: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    // If the retries run out, the loop ends without break and execution still
                    // arrives here, with the field and rollback entry left as they were before the
                    // call.
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Top Panel. This object property enables you to link to an existing BoardSide object, which links to placement, panel, and fiducial information for the topside of a board.
        ///</summary>
        [APA.Documentation(@"Top Panel. This object property enables you to link to an existing BoardSide object, which links to placement, panel, and fiducial information for the topside of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Composite)]
        public BoardSide TopSide { get { return _fieldTopSide; } }
        
        ///<summary>
        ///Bottom Panel, enabling you to return an existing BoardSide object, which links to placement, panel, and fiducial information for the BottomSide of a board.
        ///</summary>
        [APA.Documentation(@"Bottom Panel, enabling you to return an existing BoardSide object, which links to placement, panel, and fiducial information for the BottomSide of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Composite)]
        public BoardSide BottomSide { get { return _fieldBottomSide; } }

        ///<summary>
        ///Board Length (X) in mm
        ///</summary>
        [APA.RangeValue(1, 2000)]
        [DefaultValue(50)]
        [APA.Documentation(@"Board Length (X) in mm")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public double Length 
        {
            get
            {
                return _fieldLength;
            }
            // The RangeValue of 1 to 2000 is declared on the property but not checked here; any
            // double, zero or negative included, is sent to the server unchanged.
            set
            {
                // double.Equals, unlike ==, treats NaN as equal to NaN, so assigning NaN to a
                // field already holding NaN returns here without a call.
                if ( _fieldLength.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // The channel call takes the 64-bit OID; the cast to double
                                // changes nothing.
                                GetChannel().set_Length_Long(OID_Long, (double)value);
                                // Worked example: changing 50 to 80 sends 80, records 50 under
                                // Board_Length and then stores 80. A later Undo of that entry puts
                                // 50 back into the field and leaves 80 in the entry, so undoing
                                // the same entry again restores 80.
                                RollbackManager.Set(_fieldLength, ASPL.Types.PropertyId.Board_Length, this);
                                _fieldLength = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:double Length: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Board Width (Y) in mm
        ///</summary>
        [APA.RangeValue(1, 2000)]
        [DefaultValue(50)]
        [APA.Documentation(@"Board Width (Y) in mm")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public double Width 
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                // Width keeps the same order as Length: compare, server write, rollback record,
                // field write; its 1 to 2000 range is again only an attribute and is not enforced
                // by this setter.
                if ( _fieldWidth.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // Only the channel method and property id differ from Length; the
                                // rollback entry under Board_Width is what the Board_Width case of
                                // Undo swaps.
                                GetChannel().set_Width_Long(OID_Long, (double)value);
                                RollbackManager.Set(_fieldWidth, ASPL.Types.PropertyId.Board_Width, this);
                                _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:double Width: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Board Height (Z) in mm
        ///</summary>
        [APA.RangeValue(0, 100)]
        [DefaultValue(1.5D)]
        [APA.Documentation(@"Board Height (Z) in mm")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public double Height 
        {
            get
            {
                return _fieldHeight;
            }
            // Height's declared range is 0 to 100 and its default 1.5; as with the other
            // dimensions, the setter sends any value without checking the range, so 0 is accepted
            // as well as values above 100.
            set
            {
                if ( _fieldHeight.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // set_Height_Long receives the 64-bit OID and the raw value; on
                                // success the old height is recorded under Board_Height before the
                                // field changes.
                                GetChannel().set_Height_Long(OID_Long, (double)value);
                                RollbackManager.Set(_fieldHeight, ASPL.Types.PropertyId.Board_Height, this);
                                _fieldHeight = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:double Height: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///If this flag is set, the board description will hold
        ///</summary>
        [DefaultValue(false)]
        [APA.Documentation(@"If this flag is set, the board description will hold")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public bool IsWorkHoldingDevice 
        {
            get
            {
                return _fieldIsWorkHoldingDevice;
            }
            set
            {
                // Bool flags compare through bool.Equals, so writing the same flag twice costs at
                // most one server call.
                if ( _fieldIsWorkHoldingDevice.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // The bool cast is an identity conversion; the pattern is the same
                                // as for the dimension setters, with Board_IsWorkHoldingDevice as
                                // the rollback and undo key.
                                GetChannel().set_IsWorkHoldingDevice_Long(OID_Long, (bool)value);
                                RollbackManager.Set(_fieldIsWorkHoldingDevice, ASPL.Types.PropertyId.Board_IsWorkHoldingDevice, this);
                                _fieldIsWorkHoldingDevice = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:bool IsWorkHoldingDevice: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Comments
        ///</summary>
        [APA.Documentation(@"Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [APA.Model(true)]
        [APA.CollectionType("int", APA.CollectionTypeAttribute.PartType.Key, 1, ASPL.Types.ObjectStereotype.Int, ASPL.Types.PropertyId.CommentCollection_Token1)]
        [APA.CollectionType("string", APA.CollectionTypeAttribute.PartType.Key, 1, ASPL.Types.ObjectStereotype.String, ASPL.Types.PropertyId.CommentCollection_Token2)]
        [APA.PropertyStereoType(APT.PropertyType.Collection)]
        public APC.DictionaryProxy<int, string> Comments { get { return _fieldComments; } }
        
        ///<summary>
        ///If true, Board Editor will show Inkspot coordinates related to the panel origin.
        ///</summary>
        [DefaultValue(true)]
        [APA.Documentation(@"If true, Board Editor will show Inkspot coordinates related to the panel origin.")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public bool UsePanelOffsetForInkspots 
        {
            get
            {
                return _fieldUsePanelOffsetForInkspots;
            }
            set
            {
                if ( _fieldUsePanelOffsetForInkspots.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // Example: on a board loaded with true, setting false sends false,
                                // records true under Board_UsePanelOffsetForInkspots, then stores
                                // false; the matching Undo case puts true back.
                                GetChannel().set_UsePanelOffsetForInkspots_Long(OID_Long, (bool)value);
                                RollbackManager.Set(_fieldUsePanelOffsetForInkspots, ASPL.Types.PropertyId.Board_UsePanelOffsetForInkspots, this);
                                _fieldUsePanelOffsetForInkspots = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:bool UsePanelOffsetForInkspots: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station
        ///</summary>
        [DefaultValue(false)]
        [APA.Documentation(@"Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public bool RequiresTraceInformation 
        {
            get
            {
                return _fieldRequiresTraceInformation;
            }
            set
            {
                if ( _fieldRequiresTraceInformation.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // Example: false to true sends true and records false; if the
                                // channel throws a non-communication exception instead, it is
                                // logged under RequiresTraceInformation and rethrown, and the
                                // field stays false.
                                GetChannel().set_RequiresTraceInformation_Long(OID_Long, (bool)value);
                                RollbackManager.Set(_fieldRequiresTraceInformation, ASPL.Types.PropertyId.Board_RequiresTraceInformation, this);
                                _fieldRequiresTraceInformation = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:bool RequiresTraceInformation: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station
        ///</summary>
        [DefaultValue(false)]
        [APA.Documentation(@"If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public bool RequiresPCBBarcodeForTraceability 
        {
            get
            {
                return _fieldRequiresPCBBarcodeForTraceability;
            }
            set
            {
                if ( _fieldRequiresPCBBarcodeForTraceability.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // Same write order as the other flags; the rollback key
                                // Board_RequiresPCBBarcodeForTraceability is matched by its own
                                // case in Undo.
                                GetChannel().set_RequiresPCBBarcodeForTraceability_Long(OID_Long, (bool)value);
                                RollbackManager.Set(_fieldRequiresPCBBarcodeForTraceability, ASPL.Types.PropertyId.Board_RequiresPCBBarcodeForTraceability, this);
                                _fieldRequiresPCBBarcodeForTraceability = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:bool RequiresPCBBarcodeForTraceability: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.This attribute allows the user to switch off this behavior. What means at least 3 or 4 fiducials have to be measured (if defined).
        ///</summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount.Undefined)]
        [APA.Documentation(@"Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.This attribute allows the user to switch off this behavior. What means at least 3 or 4 fiducials have to be measured (if defined).")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public ASPLBT.EnforcedFiducialCount EnforcedFiducialCount 
        {
            get
            {
                return _fieldEnforcedFiducialCount;
            }
            set
            {
                // Enum Equals compares underlying values after boxing the argument, so setting the
                // member already held returns here.
                if ( _fieldEnforcedFiducialCount.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // The enum travels as its underlying int through the _Int_Long
                                // channel method, mirroring the cast LoadData applies to
                                // EnforcedFiducialCount_Int.
                                GetChannel().set_EnforcedFiducialCount_Int_Long(OID_Long, (int)value);
                                // The recorded old value is the enum itself, so the Undo case can
                                // cast it straight back to ASPLBT.EnforcedFiducialCount.
                                RollbackManager.Set(_fieldEnforcedFiducialCount, ASPL.Types.PropertyId.Board_EnforcedFiducialCount, this);
                                _fieldEnforcedFiducialCount = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Collection which contains references to external documents.
        ///</summary>
        [APA.Documentation(@"Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [APA.Model(true)]
        [APA.CollectionType("ExternalLink", APA.CollectionTypeAttribute.PartType.Key, 1, ASPL.Types.ObjectStereotype.Object, ASPL.Types.PropertyId.ExternalLinkCollection_Token1)]
        [APA.PropertyStereoType(APT.PropertyType.Collection)]
        public APC.ListProxy<ExternalLink> ExternalLinks { get { return _fieldExternalLinks; } }
        
        ///<summary>
        ///True in the special case when placements should be used as fiducials. Default is false. In case placements are used as fiducials the position correction mode rigid body will be used automatically at the station.
        ///</summary>
        [DefaultValue(false)]
        [APA.Documentation(@"True in the special case when placements should be used as fiducials. Default is false. In case placements are used as fiducials the position correction mode rigid body will be used automatically at the station.")]
        [APA.Model(true)]
        [APA.PropertyStereoType(APT.PropertyType.Primitive)]
        public bool UsePlacementsAsFiducials 
        {
            get
            {
                return _fieldUsePlacementsAsFiducials;
            }
            set
            {
                if ( _fieldUsePlacementsAsFiducials.Equals(value) )
                {return;}

                using (var scope = new APO.TransactionScope(SessionInstance))
                {
                    int count = 0;
                    lock ( LockObject ) 
                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }
                                // Example: false to true sends true, records false under
                                // Board_UsePlacementsAsFiducials and stores true; the Undo case
                                // for that id swaps false back in.
                                GetChannel().set_UsePlacementsAsFiducials_Long(OID_Long, (bool)value);
                                RollbackManager.Set(_fieldUsePlacementsAsFiducials, ASPL.Types.PropertyId.Board_UsePlacementsAsFiducials, this);
                                _fieldUsePlacementsAsFiducials = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:bool UsePlacementsAsFiducials: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        ///<summary>
        ///should function IsAnyPanelInkspotPresent
        ///</summary>
        [APA.Model(false)]
        public bool IsAnyPanelInkspotPresent
        {
            get
            {
                // Computed on the server at every read and never kept in a field; false is the
                // result whenever no call succeeds.
                bool isAnyPanelInkspotPresent = false;
                int count = 0;
                // Without a session no call is attempted and the getter returns false.
                if (SessionInstance != null)
                {
                    // A read takes the lock and the retry loop but no transaction scope, since
                    // nothing is created or changed.
                    lock ( LockObject )

                    {
                        while (count < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                    continue;
                                }

                                // Each successful read asks the channel afresh with the 64-bit
                                // OID.
                                isAnyPanelInkspotPresent = GetChannel().get_IsAnyPanelInkspotPresent_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException comExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketExc)
                            {
                                APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                            }
                            catch ( Exception exc )
                            {
                                ASPLL.Logger.DoLog("Board:bool IsAnyPanelInkspotPresent: Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                                throw;
                            }
                        }
                    }
                }

                // Reached after a successful call, or after the retries run out, in which case the
                // initial false is returned; an unexpected exception skips it by rethrowing.
                return isAnyPanelInkspotPresent;

            }
        }

        #endregion Members

        #region Constructors
        


        #region Method Constructors
        
        /// <summary>
        /// Create a new Board object with default parameter on server
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board()
        {
            // Obsolete parameterless form: no session goes to the base constructor, so it works
            // with whatever SessionInstance the base provides without one. It creates a new board
            // in the session's temporary board folder inside one transaction.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            // The temporary folder is looked up inside the try, so a communication
                            // failure there is retried like the create call itself.
                            long tempOid = SessionInstance.GetTempFolder(ASPL.Types.ObjectServerType.Board).OID_Long;
                            // The service returns the new board's data contract, which LoadData
                            // copies into fields, side objects and collections; LoadData takes the
                            // same lock, which is reentrant for the thread already holding it.
                            LoadData(GetChannel().CreateFromFolder_Long(tempOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with default parameter on server
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board(ASPL.Business.Objects.Folder folder)
        {
            // Same as the parameterless constructor but creates the board in the given folder
            // instead of the temporary one.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            // A null folder throws NullReferenceException here before any server
                            // call; the generic catch logs and rethrows it, so the constructor
                            // fails without creating anything.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyBiz.Folder folder): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with specified parameter on server
        /// </summary>
        /// <param name="strName">Name</param>
		/// <param name="strUserText">User comment</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board(string strName, string strUserText)
        {
            // Obsolete form that creates a named board with user text in the temporary board
            // folder.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            long tempOid = SessionInstance.GetTempFolder(ASPL.Types.ObjectServerType.Board).OID_Long;
                            // Name and user text are passed through unchanged; this class checks
                            // neither.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(string strName,string strUserText): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with specified parameter on server
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <param name="strName">Name</param>
		/// <param name="strUserText">User comment</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board(ASPL.Business.Objects.Folder folder, string strName, string strUserText)
        {
            // Obsolete form: named board with user text, created in the given folder.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with specified parameter on server
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <param name="strName">Name</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board(ASPL.Business.Objects.Folder folder, string strName)
        {
            // Obsolete form: named board created in the given folder, with no user text sent.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            // Uses the name-only create call, so no user text reaches the server.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyBiz.Folder folder,string strName): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with default parameter on server
        /// </summary>
        /// <param name="session">Session</param>
        public Board(APO.Session session)
            : base(session)
        {
            // The session is handed to the base constructor before this body runs, and the body
            // then uses SessionInstance for the scope, the lock, the retries and the channel.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            // With no folder given, the board is created in the session's
                            // temporary board folder, as in the obsolete parameterless form.
                            long tempOid = SessionInstance.GetTempFolder(ASPL.Types.ObjectServerType.Board).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(tempOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyArch.Session session): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with default parameter on server
        /// </summary>
        /// <param name="session">Session</param>
        public Board(ASPL.Business.Objects.Folder folder, APO.Session session)
            : base(session)
        {
            // Session-aware form that creates the board directly in the given folder; a null
            // folder fails at folder.OID_Long as in the obsolete variant.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            // CreateFromFolder_Long returns the full data contract, so no separate
                            // load follows the create.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with specified parameter on server
        /// </summary>
        /// <param name="session">Session</param>
        /// <param name="strName">Name</param>
		/// <param name="strUserText">User comment</param>
        public Board(string strName, string strUserText, APO.Session session)
            : base(session)
        {
            // Session-aware form: name and user text, created in the temporary board folder.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            long tempOid = SessionInstance.GetTempFolder(ASPL.Types.ObjectServerType.Board).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(string strName,string strUserText, ProxyArch.Session session): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with specified parameter on server
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <param name="session">Session</param>
        /// <param name="strName">Name</param>
		/// <param name="strUserText">User comment</param>
        public Board(ASPL.Business.Objects.Folder folder, string strName, string strUserText, APO.Session session)
            : base(session)
        {
            // Session-aware form: folder, name and user text sent in one create call.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        /// <summary>
        /// Create a new Board object with specified parameter on server
        /// </summary>
        /// <param name="folder">Folder</param>
        /// <param name="session">Session</param>
        /// <param name="strName">Name</param>
        public Board(ASPL.Business.Objects.Folder folder, string strName, APO.Session session)
            : base(session)
        {
            // Session-aware form: folder and name, using the name-only create call.
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                int count = 0;
                lock ( LockObject ) 
                {
                    while (count<SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException comExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketExc)
                        {
                            APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                        }
                        catch ( Exception exc )
                        {
                            ASPLL.Logger.DoLog("Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",ASPLL.Logger.LogLevel.Error,exc);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
        #endregion Method Constructors

        #region oid Constructor
        
        /// <summary>
        /// Internal Constructor - use only if you know, what you are doing!
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="session">Session</param>
        internal Board(long nOid, APO.Session session)
            : base(session)
        {
            // Loads an existing board by OID through Load, with no transaction scope since nothing
            // is created on the server.
            Load(nOid);
        }
        #endregion oid Constructor

        #region Name Path Constructor

        /// <summary>
        /// Constructor to load the object by the given Name Path
        /// </summary>
        /// <param name="strPath">Name Path</param>
        /// <param name="session">Session</param>
        internal Board(string strPath, APO.Session session)
            : base(session)
        {
            // Loads an existing board by its name path; the path is passed to the service's LoadNi
            // as given.
            Load(strPath);
        }
        #endregion Name Path Constructor

        #region Internal Data Constructor
        /// <summary>
        /// Internal Constructor - use only if you know, what you are doing!
        /// </summary>
        /// <param name="data">The data object to encapsulate the board</param>
        /// <param name="session">Session</param>
        internal Board(ASPLBD.Board data, APO.Session session)
            : base(session)
        {
            // Wraps data that was already fetched, as LoadObjects does, without any server call of
            // its own.
            LoadData(data);
        }

        #endregion Internal Data Constructor

        #region Internal Data Contracts.NamedObjectBase Constructor
        /// <summary>
        /// The explicit cast throws InvalidCastException when the data is a named object of another
        /// type, before any field is touched.
        /// </summary>
        internal Board(ASPLA.NamedObjectBase data, APO.Session session)
        : base(session)
        {
            LoadData((ASPLBD.Board)data);
        }
        #endregion Internal Data Contracts.NamedObjectBase Constructor

        #region LoadObjects

        /// <summary>
        /// Loads objects.
        /// </summary>
        /// <remarks>
        /// No need for session or class for FW locking, object will be centralized a locked at session level.
        /// </remarks>
        /// <param name="idsOfObjects">List of object ids that should be loaded from the database.</param>
        /// <param name="session">The session the objects are loaded through.</param>
        /// <returns></returns>
        internal static Dictionary<long, APBA.NamedObjectBase> LoadObjects(List<long> idsOfObjects, APO.Session session)
        {
            // Static and run without an instance lock; the result holds cached boards and freshly
            // loaded ones, keyed by OID and presized to the number of requested ids.
            var returnObjects = new Dictionary<long, APBA.NamedObjectBase>(idsOfObjects.Count);

            #region Check if the requested objects are already in the cache.
            // Ids must be distinct: a cached id listed twice reaches Add a second time, which
            // throws ArgumentException. An object cached under an id but not of type Board fails
            // the as cast and that id is loaded from the server instead.
            foreach ( var id in idsOfObjects )
            {
                var loadedObject = session.ObjectCache.GetServerObject(id) as Board;
                if ( loadedObject != null )
                {
                    returnObjects.Add(id, loadedObject);
                }
            }

            // Cached ids are removed from idsOfObjects itself, so the caller's list is changed and
            // afterwards holds only the ids sent to the server.
            foreach ( var id in returnObjects )
            {
                idsOfObjects.Remove(id.Key);
            }

            // When every id was cached, no server call is made at all.
            if ( idsOfObjects.Count == 0 )
            {
                return returnObjects;
            }
            #endregion Check if the requested objects are already in the cache.

            // Stays null if every attempt fails without an exception escaping; the method then
            // returns only the cached boards.
            System.Collections.Generic.Dictionary<long, ASPLBD.Board> data = null;
            int count = 0;
            // Same retry scheme as the instance methods, but on the session argument directly,
            // since no Board instance exists yet.
            while ( count < session.MaxNumberOfRetryAttempts )
            {
                try
                {
                    if ( !session.IsServiceAlive && !session.IsInitializing )
                    {
                        APO.ReliableChannelHelper.ForceCheckAlive(session, ref count);
                        continue;
                    }

                    // One LoadMultiple call fetches all remaining ids through a channel obtained
                    // from the session manager for the IBoard contract name.
                    data = APO.SessionManager.GetChannel<ASPLBOS.IBoard>("IBoard", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch ( System.ServiceModel.CommunicationException comExc )
                {
                    APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, session);
                }
                catch ( System.Net.Sockets.SocketException socketExc )
                {
                    APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, session);
                }
                catch ( Exception exc )
                {
                    ASPLL.Logger.DoLog("Board.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                    throw;
                }
            }

            if ( data != null )
            {
                foreach ( var board in data )
                {
                    // Ids the service maps to null are left out, so the result can have fewer
                    // entries than were requested.
                    if ( board.Value != null )
                    {
                        // Each new Board runs LoadData, which registers it in the session's object
                        // cache with AddNamedObject.
                        var loadedBoard = new Board(board.Value, session);
                        returnObjects.Add(board.Key, loadedBoard);
                    }
                }
            }

            return returnObjects;

        }
        #endregion LoadObjects

        #region Load 

        /// <summary>
        /// Load the corresponding object with OID from server
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        private void Load(long nOid)
        {
            // Same retry scheme as the setters but without a transaction scope, since only
            // existing data is read.
            int count = 0;
            lock ( LockObject ) 
            {
                while ( count<SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try 
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            continue;
                        }
                        // LoadData assigns the OID from the returned data, so OID_Long is
                        // meaningful only after this call returns.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comExc)
                    {
                        APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                    }
                    catch ( Exception exc )
                    {
                        ASPLL.Logger.DoLog("Board.Load(int nOid): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Load the corresponding object with path from server
        /// </summary>
        /// <param name="strPath">Path</param>
        private void Load(string strPath)
        {
            int count = 0;
            lock ( LockObject ) 
            {
                while ( count<SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try 
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            continue;
                        }
                        // A null contract from the service makes LoadData throw
                        // NullReferenceException when it reads data.OID_Long; that is not a
                        // communication error, so it is logged and rethrown rather than retried.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comExc)
                    {
                        APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                    }
                    catch ( Exception exc )
                    {
                        ASPLL.Logger.DoLog("Board.Load(string strPath): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        #endregion Load

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns the board side for the given side type
        /// </summary>
        /// <param name="side">Side type</param>
        public BoardSide GetBoardSide(ASPLBT.BoardSide side)
        {
            // Maps the side enum onto the two cached side objects without a server call; a side
            // missing from the loaded data comes back as null.
            switch (side)
            {
                case ASPLBT.BoardSide.Top:
                    return TopSide;
                case ASPLBT.BoardSide.Bottom:
                    return BottomSide;
                default:
                    // Any other enum value, including an undefined numeric one, throws
                    // NotSupportedException naming it; for example a value of 7 gives "BoardSide
                    // type [7] is not supported."
                    throw new NotSupportedException("BoardSide type [" + side.ToString() + "] is not supported.");
            }
        }

        /// <summary>
        /// Loads the additional board data
        /// </summary>
        /// <param name="dataObjectBase">Data of object</param>
        protected override void OnLoadData(ASPLA.ObjectBase dataObjectBase)
        {
            // Only board contracts carry the reduced-fiducial flag; any other data type leaves the
            // field as it is.
            var boardData = dataObjectBase as ASPLBD.Board;
            if (boardData != null)
            {
                _fieldAllowReducedFiducialMeasurementSteps = boardData.AllowReducedFiducialMeasurementSteps;
            }
        }

        /// <summary>
        /// Processes the update notification of the additional board data
        /// </summary>
        /// <param name="packet">Update packet</param>
        internal override void OnCustomProcessUpdateNotification(ASPLN.NotificationUpdatePacket packet)
        {
            // The property id is compared as a numeric literal rather than through the PropertyId
            // enum; a packet with that id has its NewValue unboxed as bool, which throws
            // InvalidCastException for any other boxed type.
            if (packet.PropertyId_Int == 1867)
            {
                _fieldAllowReducedFiducialMeasurementSteps = (bool)packet.NewValue;
            }
        }

        /// <summary>
        /// Undoes a change of the additional board data
        /// </summary>
        /// <param name="propertyId">Property id</param>
        /// <param name="value">Original value</param>
        internal override object OnCustomUndo(ASPLT.PropertyId propertyId, object value)
        {
            // Only this property is handled; for any other id the value is returned unchanged, and
            // IUndo.Undo writes that back into the rollback entry.
            if (propertyId == ASPLT.PropertyId.Board_AllowReducedFiducialMeasurementSteps)
            {
                ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAllowReducedFiducialMeasurementSteps.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                // Swap: the field takes the recorded value and the displaced current value is
                // returned, so applying the same entry twice restores the change. Example: field
                // false with recorded true gives field true and returns false.
                var tmp = _fieldAllowReducedFiducialMeasurementSteps;
                _fieldAllowReducedFiducialMeasurementSteps = (bool)value;
                value = tmp;
            }
            return value;
        }

        /// <summary>
        /// Runs after binary deserialization of the object graph. The session is set first because
        /// the cache registration below goes through _session, and parent links are restored only
        /// after that.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(APO.Session.InitializingSessionForDeserialization);
            // Only resource objects are registered in the cache, as static objects keyed by OID; a
            // null session skips the registration.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Load data (throughout the tree)
        /// </summary>
        /// <param name="data">Data of obect</param>
        internal override void LoadDataFromBase(ASPLA.ObjectBase data)
        {
            // Non-board data is ignored silently, so a mismatched call leaves the object as it
            // was.
            var boardData = data as ASPLBD.Board;
            if (boardData != null)
            {
                LoadData(boardData);
            }
        }
        /// <summary>
        /// Load the data into the class members
        /// </summary>
        /// <param name="data">The boards data to be loaded from</param>
        internal void LoadData(ASPLBD.Board data)
        {
            // The whole copy runs under the object lock, so setters and notifications on other
            // threads never see a half-loaded board; constructors, Load and Reload already holding
            // the lock re-enter it.
            lock ( LockObject )
            {
                ASPLL.Logger.DoLog("Loading Board with OID: {0}", data.OID_Long );
                // A resource object that has completed a load ignores further loads, including
                // those from Reload and ReloadInitialize; other boards are refreshed every time.
                if (IsLoaded && IsResourceObject)
		        {
			        return;
		        }
                // IsLoaded stays false for the whole copy, and if any step throws it remains
                // false, so the resource-object shortcut above does not block the next attempt.
                IsLoaded = false; // load completed at the end
                

                // Negative OIDs belong to objects created on the client; when the session's
                // MapOids has an entry for one, the contract's OID is rewritten in place before
                // use. Example: data OID -5 with MapOids[-5] = 1200 makes this board's OID 1200.
                if (data.OID_Long < 0) // is created on client
                {
                    // check if the map oid of this object is within hash, if yes, take the new calculated one
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // The OID is set before the cache registration below, which keys this board by
                // OID_Long.
                SetOid(data.OID_Long);

                #region BoardData
                // The base class loads its part of the contract first; the board-specific values
                // follow.
                base.LoadData(data);
                // Registered as a named object under its OID on every load that gets past the
                // shortcut.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Scalar values are copied straight into the fields, bypassing the setters, so
                // loading causes no server writes and no rollback entries.
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
                _fieldIsWorkHoldingDevice = data.IsWorkHoldingDevice;
                _fieldUsePanelOffsetForInkspots = data.UsePanelOffsetForInkspots;
                _fieldRequiresTraceInformation = data.RequiresTraceInformation;
                _fieldRequiresPCBBarcodeForTraceability = data.RequiresPCBBarcodeForTraceability;
                _fieldEnforcedFiducialCount = (ASPLBT.EnforcedFiducialCount)data.EnforcedFiducialCount_Int;
                _fieldUsePlacementsAsFiducials = data.UsePlacementsAsFiducials;

                #region topSide
                if ( data.TopSide != null ) 
                {
                    // An existing side is refreshed in place only when both OID and object type
                    // match; a different OID or type gets an instance from GetOrCreateNonserver
                    // with this board as parent and the top-side association id.
                    if ( (_fieldTopSide != null) &&
                         (_fieldTopSide.OID_Long == data.TopSide.OID_Long) &&
                         (_fieldTopSide.ObjectType == (ASPLT.ObjectType)data.TopSide.ObjectType_Int)
                       )
                    {
                        // Update
                        _fieldTopSide.LoadData(data.TopSide);
                    }
                    else // Create new
                    {
                        _fieldTopSide = APO.ObjectInstanceHelper.GetOrCreateNonserver<ASPLBD.BoardSide, ASPLB.BoardSide>(
                        SessionInstance,
                        data.TopSide,
                        this,
                        ASPLT.AssociationId.Board_m_spTopSide,
                        false);
                    }
                }
                else 
                { 
                    // A contract without a top side clears the reference.
                    _fieldTopSide = null; 
                }
                #endregion topSide

                #region bottomSide
                if ( data.BottomSide != null ) 
                {
                    // The bottom side follows the same match-or-create rule, using the bottom-side
                    // association id.
                    if ( (_fieldBottomSide != null) &&
                         (_fieldBottomSide.OID_Long == data.BottomSide.OID_Long) &&
                         (_fieldBottomSide.ObjectType == (ASPLT.ObjectType)data.BottomSide.ObjectType_Int)
                       )
                    {
                        // Update
                        _fieldBottomSide.LoadData(data.BottomSide);
                    }
                    else // Create new
                    {
                        _fieldBottomSide = APO.ObjectInstanceHelper.GetOrCreateNonserver<ASPLBD.BoardSide, ASPLB.BoardSide>(
                        SessionInstance,
                        data.BottomSide,
                        this,
                        ASPLT.AssociationId.Board_m_spBottomSide,
                        false);
                    }
                }
                else 
                { 
                    _fieldBottomSide = null; 
                }
                #endregion bottomSide

                #region Comments
                // The proxy is built only on the first load; later loads diff the existing entries
                // against the contract instead of replacing the proxy, so references to Comments
                // stay valid.
                if ( _fieldComments == null )
                {
                    // A single false entry is passed to the proxy constructor as its collection
                    // type list.
                    var collectionTypes = new System.Collections.Generic.List<bool>();
                    collectionTypes.Add(false);
                    // A resource board gets a proxy without association id and without change
                    // handlers, so edits to its Comments are not forwarded to the channel by this
                    // class; other boards route add, remove and clear to the handlers below.
                    if ( IsResourceObject )
                    {
                        _fieldComments = new APC.DictionaryProxy<int, string>(SessionInstance, this, false, collectionTypes);				
                    }
                    else
                    {
                        _fieldComments = new APC.DictionaryProxy<int, string>(SessionInstance, this, ASPLT.AssociationId.Board_m_spComments, false, collectionTypes);	
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    // Contract layout: each key maps to a pair whose Key is the entry's server OID
                    // and whose Value is the comment text.
                    if ( data.Comments_CR_Long != null )
                    {			
                        foreach ( var kvp in data.Comments_CR_Long )
                        {
                            int key = kvp.Key;
                            var value = kvp.Value.Value;				
                            long oid = kvp.Value.Key;
                           
                            _fieldComments.AddInternal(key, value, oid);
                        }
                    }
                }
                else
                {

                    if ( data.Comments_CR_Long != null )
                    {
                        // The helper works out, from the current proxy and the incoming data,
                        // which keys are candidates for removal; the loop below can take keys back
                        // off that list.
                        var itemsToBeRemoved = APC.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        // An entry whose key and OID already match a stored record is left alone;
                        // otherwise any old entry under that key is dropped and the incoming one
                        // added.
                        foreach ( var kvp in data.Comments_CR_Long )
                        {
                            int key = kvp.Key;
                            var value = kvp.Value.Value;
                            var oid = kvp.Value.Key;

                             // rest is update or new
                            if ( !_fieldComments.ContainsCollectionRecord(key, oid) )
                            {
                                // Same key with a different OID means a changed entry: the old one
                                // is removed and the key is struck from itemsToBeRemoved, so the
                                // final pass does not delete the replacement. Example: key 1 held
                                // with OID 10 arrives with OID 20; it is removed, then re-added
                                // with OID 20.
                                if ( _fieldComments.ContainsKey(key) )
                                { // Data changed, object is desired to be remains
                                    // Remove it from itemsToBeRemoved
                                    _fieldComments.RemoveInternal(key);
                                    itemsToBeRemoved.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, oid);                      
                            }
                        }

                        // Whatever is still on the removal list is deleted after all additions.
                        foreach ( var itemToBeRemoved in itemsToBeRemoved )
                        { // Remove old objects
                            _fieldComments.RemoveInternal(itemToBeRemoved);
                        }
                    }
                    else
                    {
                        // A contract with no comment collection empties the proxy.
                        _fieldComments.ClearInternal();
                    }
                }
                #endregion Comments

                #region External links
                // The link proxy, like the comments proxy, is built once; a resource board gets no
                // association id and no handlers.
                if (_fieldExternalLinks == null)
                {
                    if ( IsResourceObject )
                    {
                        _fieldExternalLinks = new APC.ListProxy<ExternalLink>(SessionInstance, this, false, false);				
                    }
                    else
                    {
                        // Five handlers forward add, remove, clear, swap and move to the channel
                        // for non-resource boards.
                        _fieldExternalLinks = new APC.ListProxy<ExternalLink>(SessionInstance, this, ASPLT.AssociationId.Board_m_spExternalLinks, false, false);	
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if ( data.ExternalLinks != null )
                    {	
                        foreach ( var data_ExternalLinks in data.ExternalLinks )
                        {
                            // Items are resolved through GetOrCreateNonserver with the list proxy
                            // as parent and appended in contract order, passing -1 as the position
                            // argument for each.
                            var item_ExternalLinks = APO.ObjectInstanceHelper.GetOrCreateNonserver<ASPLBD.ExternalLink, ExternalLink>(
                                SessionInstance, 
                                data_ExternalLinks, 
                                _fieldExternalLinks,
                                ASPLT.AssociationId.Board_m_spExternalLinks,
                                false);

                            _fieldExternalLinks.AddInternal(item_ExternalLinks,-1);
                        }
                    }
                }
                else
                {				
                    if ( data.ExternalLinks != null )
                    {	
                        // Maps positions in the incoming list to link objects already in the
                        // proxy, so those instances are refreshed instead of recreated.
                        var newIndexesAndObjects = APC.CollectionHelper.GetNewIndexesAndObjects<ASPLBD.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                        // Built in contract order and then handed to SyncInternal, so the proxy
                        // ends up holding exactly this sequence.
                        var newExternalLinks = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);

                        int index = 0;
                        foreach ( var data_ExternalLinks in data.ExternalLinks )
                        {
                            ExternalLink item_ExternalLinks = null;
                            // A reused instance has its data reloaded in place. Example: for
                            // incoming [A, B] with a map of {1: B}, A at index 0 is created, B at
                            // index 1 is reloaded, and the list passed on is [A, B].
                            if (newIndexesAndObjects.ContainsKey(index))
                            {
                                item_ExternalLinks = newIndexesAndObjects[index];
                                item_ExternalLinks.LoadData(data_ExternalLinks);
                            }
                            else
                            {
                                item_ExternalLinks = APO.ObjectInstanceHelper.GetOrCreateNonserver<ASPLBD.ExternalLink, ExternalLink>(
                                    SessionInstance, 
                                    data_ExternalLinks, 
                                    _fieldExternalLinks,  
                                    ASPLT.AssociationId.Board_m_spExternalLinks, 
                                    false);
                            }
                            newExternalLinks.Add(item_ExternalLinks);
                            index++;
                        }

                        _fieldExternalLinks.SyncInternal(newExternalLinks);
                    }
                    else
                    {
                        // A contract without links empties the proxy.
                        _fieldExternalLinks.ClearInternal();
                    }
                }



                #endregion External links
                #endregion BoardData

                // The object type and the completion hook run after every child is in place; only
                // then is IsLoaded set, so the resource-object shortcut applies to complete loads
                // only.
                UpdateObjectType(ASPLT.ObjectType.Board);
                OnLoadDataComplete(data);

                IsLoaded = true; // load completed at the end
            }
        }

        /// <summary>
        /// Called, when Session is invalid and after Session is set to proper value.
        /// Should reload all necessary data from server.
        /// </summary>
        /// <exception cref="Exception">Thrown when operation that triggers server operation fails</exception>
        internal override void ReloadInitialize()
        {
            // Single attempt with no alive check and no retry loop; any failure, communication
            // errors included, is logged and rethrown to the caller.
            try
            {
                lock ( LockObject ) 
                {
                    var data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.ReloadInitialize(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Reloads the object. Previous changes get lost.
        /// </summary>
        /// <exception cref="Exception">Thrown when operation that triggers server operation fails</exception>
        public override void Reload()
        {
            // Replaces local state with the server copy through the usual retry scheme; for a
            // resource board that has already loaded, LoadData returns early and the fields keep
            // their values.
            int count = 0;
            lock ( LockObject ) 
            {
                while ( count<SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try 
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            APO.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            continue;
                        }
                        // Fetches by the board's own OID, then copies everything, sides and
                        // collections included, through LoadData.
                        var data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException comExc)
                    {
                        APO.ReliableChannelHelper.HandleCommunicationError(ref count, comExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketExc)
                    {
                        APO.ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, SessionInstance);
                    }
                    catch ( Exception exc )
                    {
                        ASPLL.Logger.DoLog("Board.Reload(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }









        #region Notify
        /// <summary>
        /// Called by the comments proxy when an entry is added; sends key and text to the server
        /// and returns the OID the service gives back for the new entry.
        /// </summary>
        private long OnCommentsAdding(object sender, APC.DictionaryChangeArgs args)
        {
            long oidAdded = -1;
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                lock ( LockObject )
                {				
                    // The casts require an int key and a string value in the change arguments;
                    // anything else throws InvalidCastException before the server is reached.
                    oidAdded = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                scope.Commit();
            }
            return oidAdded;
        }
        /// <summary>
        /// Removal by key; there is no OID to report, so -1 is returned.
        /// </summary>
        private long OnCommentsRemoving(object sender, APC.DictionaryChangeArgs args)
        {
            long oidAdded = -1;
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                lock ( LockObject )
                {				
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                scope.Commit();
            }				
            return oidAdded;
        }
        /// <summary>
        /// Clears every comment of this board on the server and returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, APC.DictionaryChangeArgs args)
        {
            long oidAdded = -1;
            using ( var scope = new APO.TransactionScope(SessionInstance) )
            {
                lock ( LockObject )
                {				
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return oidAdded;
        }

        /// <summary>
        /// Checks the link's session against this board's before the server call, then sends the
        /// link's OID; the channel result is not read, so the return value is always -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, APC.ListChangeArgs args)
        {
            long oidAdded = -1;
            using (var scope = new APO.TransactionScope(SessionInstance) )
			{
                ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                   // The cast requires an ExternalLink item; the service is told which link by its
                   // OID, not by its position.
                   GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return oidAdded;
        }
        /// <summary>
        /// Removal is identified by position: the item's index in ExternalLinks at the moment of
        /// the event is sent, not its OID. Example: removing the second of three links sends index
        /// 1.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, APC.ListChangeArgs args)
        {
            long oidAdded = -1;
            using (var scope = new APO.TransactionScope(SessionInstance) )
			{
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)(args.Item)));
                }
                scope.Commit();
            }            
            return oidAdded;
        }
        /// <summary>
        /// Clears all links of this board on the server and returns -1.
        /// </summary>
        private long OnExternalLinksClearing(object sender, APC.ListChangeArgs args)
        {
            long oidAdded = -1;
            using (var scope = new APO.TransactionScope(SessionInstance) )
			{
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return oidAdded;
        }
        /// <summary>
        /// Value1 and Value2 are forwarded unchanged as the two positions to swap.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, APC.ListChangeArgs args)
        {
            long oidAdded = -1;
            using (var scope = new APO.TransactionScope(SessionInstance) )
			{
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return oidAdded;
        }
        /// <summary>
        /// Value1 and Value2 are forwarded unchanged to the move call; their meaning comes from the
        /// list proxy's change arguments.
        /// </summary>
        private long OnExternalLinksMoving(object sender, APC.ListChangeArgs args)
        {
            long oidAdded = -1;
            using (var scope = new APO.TransactionScope(SessionInstance) )
			{
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return oidAdded;
        }
        #endregion // Notify

        /// <summary>
        /// Service interface access needed for proxy interface
        /// </summary>
        private ASPLBOS.IBoard GetChannel()
        {
            // A channel is requested from the session manager on every call, for the IBoard
            // contract name and this board's session, and never kept in a field; every retry pass
            // in this class calls it again.
            return APO.SessionManager.GetChannel<ASPLBOS.IBoard>("IBoard", SessionInstance);
        }

        /// <summary>
        /// IProxy interface
        /// </summary>
        object APInterfaces.IProxy.GetProxy()
        {
            // Exposes the same per-call channel through IProxy.
            return GetChannel();
        }


        #region Update Notifications

        /// <summary>
        /// Process a  create sub object notification package
        /// </summary>
        /// <param name="notificationCreate">Create sub object package</param>
        internal override void ProcessCreateNotification(ASPLN.NotificationCreateSubObject notificationCreate)
        {
            // Routes by association id: comment and link creations go to the matching proxy; any
            // other association, the sides included, goes to the custom hook.
            switch ( (ASPLT.AssociationId)notificationCreate.AID_Int )
            {
                case ASPLT.AssociationId.Board_m_spComments:
                    {
                        _fieldComments.ProcessCreateNotification(notificationCreate);
                        break;
                    }
                case ASPLT.AssociationId.Board_m_spExternalLinks:
                    {
                        _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                        break;
                    }
                default:
                    {
                        OnCustomProcessCreateNotification(notificationCreate);
                        break;
                    }
            }
        }
        /// <summary>
        /// Process a delete sub object
        /// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of deleted sub object</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The comments proxy is asked first, then the links proxy, then the hook; the first
            // one reporting true ends the search.
            if ( _fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) return true;
            if ( _fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ) return true;
            else return (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid));
        }



        /// <summary>
        /// Process a change notification package
        /// </summary>
        /// <param name="notificationUpdate">Change notification data</param>
        internal override void ProcessUpdateNotification(ASPLN.NotificationUpdate notificationUpdate)
        {
            // loop all changes
            foreach ( ASPLN.NotificationUpdatePacket updatePacket in notificationUpdate.Packets )
            {
                // Each packet carries its own version, passed with the field reference to
                // SetVersionAndUpdate.
                int version = updatePacket.Version;
                switch ( (ASPLT.PropertyId)updatePacket.PropertyId_Int )
                {
                    case ASPLT.PropertyId.Board_TopSide:
                        {
                            // NewValue must be a BoardSide for the side properties; the cast
                            // throws InvalidCastException otherwise.
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_TopSide, version, ref _fieldTopSide, ((BoardSide)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_BottomSide:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_BottomSide, version, ref _fieldBottomSide, ((BoardSide)updatePacket.NewValue));
                            break;
                        }
                    // Dimension packets unbox NewValue as double, so a boxed float or int would
                    // throw InvalidCastException.
                    case ASPLT.PropertyId.Board_Length:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_Length, version, ref _fieldLength, ((double)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_Width:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_Width, version, ref _fieldWidth, ((double)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_Height:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_Height, version, ref _fieldHeight, ((double)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_IsWorkHoldingDevice:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_IsWorkHoldingDevice, version, ref _fieldIsWorkHoldingDevice, ((bool)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_UsePanelOffsetForInkspots:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_UsePanelOffsetForInkspots, version, ref _fieldUsePanelOffsetForInkspots, ((bool)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_RequiresTraceInformation:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_RequiresTraceInformation, version, ref _fieldRequiresTraceInformation, ((bool)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_RequiresPCBBarcodeForTraceability:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_RequiresPCBBarcodeForTraceability, version, ref _fieldRequiresPCBBarcodeForTraceability, ((bool)updatePacket.NewValue));
                            break;
                        }
                    // Unboxes NewValue straight to the enum, which works for a boxed value of that
                    // enum or of its underlying type.
                    case ASPLT.PropertyId.Board_EnforcedFiducialCount:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_EnforcedFiducialCount, version, ref _fieldEnforcedFiducialCount, ((ASPLBT.EnforcedFiducialCount)updatePacket.NewValue));
                            break;
                        }
                    case ASPLT.PropertyId.Board_UsePlacementsAsFiducials:
                        {
                            SetVersionAndUpdate(ASPLT.PropertyId.Board_UsePlacementsAsFiducials, version, ref _fieldUsePlacementsAsFiducials, ((bool)updatePacket.NewValue));
                            break;
                        }
                    // Ids without a case here go to OnCustomProcessUpdateNotification, the only
                    // update path in this class that can change the reduced-fiducial flag.
                    default:
                        {
                            OnCustomProcessUpdateNotification(updatePacket);
                            break;
                        }
                }

            }

        }

        #endregion

        #region OidSearch
        /// <summary>
        /// Find object for given (deep) OID
        /// </summary>
        /// <param name="nOid">OID</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override APInterfaces.IObject FindObject(int nOid)
        {
            // An int OID widens to long without loss, so the obsolete overload gives the same
            // result as the long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Find object for given (deep) OID
        /// </summary>
        /// <param name="nOid">OID</param>
        public override APInterfaces.IObject FindObject(long nOid)
        {
            APInterfaces.IObject spObject = null;

            // Only the start message depends on debug logging; the result message in finally is
            // written on every call.
            if (ASPLL.Logger.IsDebugEnabled)
            {
                ASPLL.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                spObject = InternalFindObject(nOid);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.FindObject(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Runs after an exception too, when spObject is still null, so "did not find" is
                // logged before the exception propagates.
                if ( spObject != null )
                {
                    ASPLL.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, spObject.GetType().Name, ToString());
                }
                else
                {
                    ASPLL.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return spObject;
        }





        /// <summary>
        /// Find object for given (deep) OID
        /// </summary>
        /// <param name="nOid">OID</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override APInterfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Find object for given (deep) OID
        /// </summary>
        /// <param name="nOid">OID</param>
        public override APInterfaces.IObject FindObjectDeep(long nOid)
        {
            APInterfaces.IObject spObject = null;

            if (ASPLL.Logger.IsDebugEnabled)
            {
                ASPLL.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                // Delegates to InternalFindObjectDeep, which walks the sides and collections in a
                // fixed order.
                spObject = InternalFindObjectDeep(nOid);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.FindObjectDeep(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if ( spObject != null )
                {
                    ASPLL.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, spObject.GetType().Name, ToString());
                }
                else
                {
                    ASPLL.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

            return spObject;
        }

        #endregion
        #region GetCollections

        /// <summary>
        /// Get all the server objects recursivly
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Load all server objects?</param>
        /// <param name="nHierarchyLevel">Hierarchy level, starting with 0</param>
        /// <param name="dictServerObjects">Dictionary of all the server objects and corresponding hierarchy level</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<APBA.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (ASPLL.Logger.IsDebugEnabled)
            {
                ASPLL.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.GetChildServerObjects(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logs the dictionary's total count, which includes entries the caller passed in,
                // not only those added by this call.
                ASPLL.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }



        /// <summary>
        /// Get all the direct child SubObjects. NamedObjects and ResourceObjects that are child objects are not included.
        /// </summary>
        /// <remarks>Use the FindObject method to get details about an object using only its OID.
        /// </remarks>
        /// <param name="childObjects">List of object with only child SubObjects that is returned. 
        /// The resource object references are not included in the list.
        /// If an sub object is null its not added to the list.
        /// </param>
        public override void GetChildSubObjects(List<APInterfaces.IObject> childObjects)
        {
            // A null list is rejected up front; the traversal appends to the caller's list without
            // clearing it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try 
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.GetChildSubObjects(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #region server object
        /// <summary>
        /// Find server object for given OID
        /// </summary>
        /// <param name="nServerObjectId">OID</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override APInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Find server object for given OID
        /// </summary>
        /// <param name="nServerObjectId">OID</param>
        public override APInterfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Same wrapper shape as FindObject, delegating to InternalFindServerObject.
            APInterfaces.IObject spObject = null;

            if (ASPLL.Logger.IsDebugEnabled)
            {
                ASPLL.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                spObject = InternalFindServerObject(nServerObjectId);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.FindServerObject(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if ( spObject != null )
                {
                    ASPLL.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, spObject.GetType().Name, ToString());
                }
                else
                {
                    ASPLL.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return spObject;
        }
        #endregion server object

        #region IsReferenced

        /// <summary>
        /// Checks wheter the objects are linked in some hierarchy
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <returns>true - is references in hierarchy, false - is not reference in the hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks wheter the objects are linked in some hierarchy
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <returns>true - is references in hierarchy, false - is not reference in the hierarchy</returns>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            // Starts false, so the finally log reports false when the search throws.
            bool isReferenced = false;

            if (ASPLL.Logger.IsDebugEnabled)
            {
                ASPLL.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.IsReferencedInHierarchy(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                ASPLL.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, ToString());
            }
            return isReferenced;
        }
        #endregion IsReferenced
        #endregion GetCollections

        #region Undo Methods

        void APInterfaces.IUndo.Undo(ASPL.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first rollback property of the operation is read and later written back.
            var rollbackProperty = operation[0];
            var propertyId = rollbackProperty.Id;
            var value = rollbackProperty.Value;

            switch (propertyId)
            {
				// Each case logs, then swaps: the field takes the recorded value, and the value it
				// held goes back into the entry at the end, so redoing is the same call again.
				// Example: Length 80 with recorded 50 becomes 50, and the entry then holds 80.
				case ASPLT.PropertyId.Board_Length:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldLength;
                    // Unboxing requires a boxed double; a null recorded value throws
                    // NullReferenceException here, after the log line.
                    _fieldLength = (double)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_Width:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldWidth;
                    _fieldWidth = (double)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_Height:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldHeight;
                    _fieldHeight = (double)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_IsWorkHoldingDevice:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldIsWorkHoldingDevice.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldIsWorkHoldingDevice;
                    _fieldIsWorkHoldingDevice = (bool)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_UsePanelOffsetForInkspots:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUsePanelOffsetForInkspots.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldUsePanelOffsetForInkspots;
                    _fieldUsePanelOffsetForInkspots = (bool)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_RequiresTraceInformation:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRequiresTraceInformation.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldRequiresTraceInformation;
                    _fieldRequiresTraceInformation = (bool)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_RequiresPCBBarcodeForTraceability:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRequiresPCBBarcodeForTraceability.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldRequiresPCBBarcodeForTraceability;
                    _fieldRequiresPCBBarcodeForTraceability = (bool)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_EnforcedFiducialCount:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldEnforcedFiducialCount.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldEnforcedFiducialCount;
                    _fieldEnforcedFiducialCount = (ASPLBT.EnforcedFiducialCount)value;
                    value = tmp;
                    break;
                }
				case ASPLT.PropertyId.Board_UsePlacementsAsFiducials:
                {
                    ASPLL.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUsePlacementsAsFiducials.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                    var tmp = _fieldUsePlacementsAsFiducials;
                    _fieldUsePlacementsAsFiducials = (bool)value;
                    value = tmp;
                    break;
                }

                // Other ids, the reduced-fiducial flag and the side properties included, go to
                // OnCustomUndo, whose result is written back the same way.
                default:
                {
                    value = OnCustomUndo(propertyId, value);
                    break;
                }
            }

            // Storing the displaced value makes the entry hold the state to return to on the next
            // swap.
            rollbackProperty.Value = value;
        }
        #endregion

        #region Internal Access functions
        ///<summary>
        ///allows other classes, i.e. collections objects to access the object for a defined oid
        ///it searches only in this branch to find the object. 
        ///</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override APInterfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        ///<summary>
        ///allows other classes, i.e. collections objects to access the object for a defined oid
        ///it searches only in this branch to find the object. 
        ///</summary>
        public override APInterfaces.IObject InternalFindObject(long nOid)
        {
            // Matches this board's own OID first; every other OID goes to the inherited
            // InternalFindSubObject.
            try
            {
                // compare with local OID first

                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.InternalFindObject(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }





        ///<summary>
        ///allows other classes, i.e. collections objects to access the object for a defined oid
        ///It is the same as FindObject, but will not find ResourceObject of Application (like Board)
        ///</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override APInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        ///<summary>
        ///allows other classes, i.e. collections objects to access the object for a defined oid
        ///It is the same as FindObject, but will not find ResourceObject of Application (like Board)
        ///</summary>
        public override APInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                APInterfaces.IObject spObject = null;

                // compare with local OID first

                if (OID_Long == nOid)
                {
                    return this;
                }

                // Search order is top side, bottom side, comments, links, then the hook; the first
                // hit wins, and each child is compared by its own OID before its subtree is
                // searched.
                if (_fieldTopSide != null)
                {
                    if (_fieldTopSide.OID_Long == nOid)
                    {
                        return _fieldTopSide;
                    }
                    spObject = ((APInterfaces.InternalIObject)_fieldTopSide).InternalFindObjectDeep(nOid);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }
                if (_fieldBottomSide != null)
                {
                    if (_fieldBottomSide.OID_Long == nOid)
                    {
                        return _fieldBottomSide;
                    }
                    spObject = ((APInterfaces.InternalIObject)_fieldBottomSide).InternalFindObjectDeep(nOid);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }
                // The collection proxies carry OIDs of their own and can themselves be returned as
                // the match.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    spObject = ((APInterfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    spObject = ((APInterfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }

                // Reached only when nothing among the four children matched; the hook's result,
                // possibly null, is returned.
                spObject = OnInternalFindObjectDeep(nOid);

                return spObject;
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.InternalFindObjectDeep(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        ///<summary>
        ///Allows other classes, i.e. collections objects to access the object for a defined oid.
        ///It is the same as FindServerObject, but foes not have to search the complete hierarchy, because
        ///it is called to the top object (Application) from the SessionContext.
        ///</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override APInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        ///<summary>
        ///Allows other classes, i.e. collections objects to access the object for a defined oid.
        ///It is the same as FindServerObject, but foes not have to search the complete hierarchy, because
        ///it is called to the top object (Application) from the SessionContext.
        ///</summary>
        public override APInterfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                APInterfaces.IObject spObject = null;

                // compare with local OID first

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // Unlike the deep search, children are not compared by OID here; each child's own
                // InternalFindServerObject decides whether it or something below it matches.
                if (_fieldTopSide != null)
                {
                    spObject = ((APInterfaces.InternalIObject)_fieldTopSide).InternalFindServerObject(nServerObjectId);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }
                if (_fieldBottomSide != null)
                {
                    spObject = ((APInterfaces.InternalIObject)_fieldBottomSide).InternalFindServerObject(nServerObjectId);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }
                if (_fieldComments != null)
                {
                    spObject = ((APInterfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    spObject = ((APInterfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if ( spObject != null )
                    {
                        return spObject;
                    }
                }

                spObject = OnInternalFindServerObject(nServerObjectId);

                return spObject;
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.InternalFindServerObject(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        /// <summary>
        /// Get all ServerObjectBase objects (recursively)
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Load all ServerObjectBase objects?</param>
        /// <param name="nHierarchyLevel">Hierarchy level, starting with 0</param>
        /// <param name="dictServerObjects">Dictionary of all the ServerObjectBase objects and corresponding hierarchy level</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<APBA.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Raised once before descending, so every child is visited at the caller's level
                // plus one; for example, called with 0, the sides and collections receive 1. This
                // method does not add the board itself to the dictionary.
                nHierarchyLevel++;

                // Resource children are skipped, so shared resource objects are neither listed nor
                // traversed through this board.
                if ( (_fieldTopSide != null) && ( !_fieldTopSide.IsResourceObject))
                {
                    ((APInterfaces.InternalIObject)_fieldTopSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( (_fieldBottomSide != null) && ( !_fieldBottomSide.IsResourceObject))
                {
                    ((APInterfaces.InternalIObject)_fieldBottomSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( (_fieldComments != null) && ( !_fieldComments.IsResourceObject))
                {
                    ((APInterfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( (_fieldExternalLinks != null) && ( !_fieldExternalLinks.IsResourceObject))
                {
                    ((APInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs last with the already raised level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.InternalGetChildServerObjects(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }


        /// <summary>
        /// Get all the direct child SubObjects. NamedObjects and ResourceObjects that are child objects are not included.
        /// </summary>
        /// <remarks>Use the FindObject method to get details about an object using only its OID.
        /// </remarks>
        /// <param name="childObjects">List of object with only child SubObjects that is returned. 
        /// The resource object references are not included in the list.
        /// If an sub object is null its not added to the list.
        /// </param>
        public override void InternalGetChildSubObjects(List<APInterfaces.IObject> childObjects)
        {
            try
            {
                // Children that are resource or named objects are skipped; the rest add their own
                // sub-objects to the caller's list.
                if ((_fieldTopSide != null) && ( !_fieldTopSide.IsResourceObject) && ( !_fieldTopSide.IsNamedObject))
                {
                    ((APInterfaces.InternalIObject)_fieldTopSide).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldBottomSide != null) && ( !_fieldBottomSide.IsResourceObject) && ( !_fieldBottomSide.IsNamedObject))
                {
                    ((APInterfaces.InternalIObject)_fieldBottomSide).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldComments != null) && ( !_fieldComments.IsResourceObject) && ( !_fieldComments.IsNamedObject))
                {
                    ((APInterfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldExternalLinks != null) && ( !_fieldExternalLinks.IsResourceObject) && ( !_fieldExternalLinks.IsNamedObject))
                {
                    ((APInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.InternalGetChildSubObjects(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }





        ///<summary>
        ///Allows other classes, i.e. collections objects to access the object for a defined oid.
        ///It is the same as FindObject, but does not check whether the object is found, it returns the information only.
        ///</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        ///<summary>
        ///Allows other classes, i.e. collections objects to access the object for a defined oid.
        ///It is the same as FindObject, but does not check whether the object is found, it returns the information only.
        ///</summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {

                // Returns true for this board's own OID, then for each child's OID or anything
                // referenced below it, in the same child order as the deep search.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if ( (_fieldTopSide != null) && (_fieldTopSide.OID_Long == nOid) )
                {
                    return true;
                }
                if ((_fieldTopSide != null) && (((APInterfaces.InternalIObject)_fieldTopSide).InternalIsReferencedInHierarchy(nOid)))
                {
                    return true;
                }
                if ( (_fieldBottomSide != null) && (_fieldBottomSide.OID_Long == nOid) )
                {
                    return true;
                }
                if ((_fieldBottomSide != null) && (((APInterfaces.InternalIObject)_fieldBottomSide).InternalIsReferencedInHierarchy(nOid)))
                {
                    return true;
                }
                if ( (_fieldComments != null) && (_fieldComments.OID_Long == nOid) )
                {
                    return true;
                }
                if ((_fieldComments != null) && (((APInterfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)))
                {
                    return true;
                }
                if ( (_fieldExternalLinks != null) && (_fieldExternalLinks.OID_Long == nOid) )
                {
                    return true;
                }
                if ((_fieldExternalLinks != null) && (((APInterfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)))
                {
                    return true;
                }

                // Only if no child matched does the hook decide the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch ( Exception exc )
            {
                ASPLL.Logger.DoLog("Board.InternalIsReferencedInHierarchy(): Got exception!", ASPLL.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion //Internal Access functions

        #endregion Methods
    }
}
