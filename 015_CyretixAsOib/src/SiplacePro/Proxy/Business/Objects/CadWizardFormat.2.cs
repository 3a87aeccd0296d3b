/*
 * Holds settings for importing CAD files, such as the top and bottom angle offsets, the side
 * orientations, TCDAO, the field delimiter, folder paths, comments, external links and
 * illegal-character replacements, as properties of one object kept on a remote service. Each
 * primitive setter follows the same path: it returns early if the value is equal, opens a
 * TransactionScope on SessionInstance, and takes LockObject. Inside a retry loop it writes the
 * value remotely through GetChannel() with OID_Long, passes the old value to RollbackManager,
 * stores the new value locally, marks the service alive and then commits. Communication and socket
 * errors go to ReliableChannelHelper together with the shared retry counter, while any other
 * exception is logged and rethrown. The three collection properties only expose their proxy
 * fields.
 */
#pragma warning disable 108, 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Windows;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Dynamic;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Authentication;
    
    
    /// <summary>
    /// Contains rules which aid the SIPLACE Pro import of CAD files. Parameters concern the handling of comments, illegal characters, conversion of top and bottom data, and folder paths. Format definitions and usage are constrained by the information specific to Machine Library CAD files.
    /// </summary>
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        /// <summary>
        /// TopAngleOffset Property (ICadWizardFormat) : Corrective angle in radians required to translate placement list data for the top side of a board imported via CAD file to SIPLACE Pro.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Corrective angle in radians required to translate placement list data for the top side of a board im" +
            "ported via CAD file to SIPLACE Pro.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TopAngleOffset {
            // Reads only the cached field and makes no remote call, so it returns whatever this
            // object last stored.
            get {
                	// The value is whatever the setter below last assigned after a successful
                	// remote write, or the field's initial content.
                	return this._fieldTopAngleOffset;
            }
            set {
                // The logging scope is disposed on every exit from the setter, including the early
                // return and any rethrown exception, because it is bound by a using statement.
                using (new Log4NetRuntimeContextScope("set_double TopAngleOffset")) {
                    // double.Equals treats NaN as equal to NaN, unlike ==, so setting NaN when NaN
                    // is already cached also returns here. Setting 0.5 when 0.5 is cached makes no
                    // remote call, opens no transaction and records nothing for rollback.
                    if (this._fieldTopAngleOffset.Equals(value)) {
                        return;
                    }
                    // The transaction encloses the lock and the whole retry loop, so Commit is
                    // reached only if the loop ends without an exception escaping it.
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        // The counter starts at zero for each assignment and is handed by ref to
                        // ReliableChannelHelper, so that helper's changes decide how many passes
                        // the loop makes.
                        int retries = 0;
                        // The lock is held across every retry, so the remote write, the rollback
                        // record and the field update for one assignment happen while no other
                        // code is inside a lock on the same LockObject.
                        lock (LockObject) {
                            // If MaxNumberOfRetryAttempts is 0 or less, the body never runs: no
                            // remote call is made, the field keeps its old value, and execution
                            // goes straight to Commit.
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // The call is withheld only when the service is known to be
                                    // down and the session is not initializing. During
                                    // initialization the write is attempted even if IsServiceAlive
                                    // is false.
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        // Passing retries by ref lets the helper advance the same
                                        // counter that the while condition reads.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        // This skips the write for this pass and re-tests the loop
                                        // condition, so another attempt happens only while retries
                                        // stays below the limit.
                                        continue;
                                    }
                                    else {									
										// The remote write comes first. If it throws, the next
										// three lines are skipped, so the cached field and the
										// rollback record stay as they were.
										GetChannel().set_TopAngleOffset_Long(OID_Long, (double)value);
										// Because this runs before the assignment, RollbackManager
										// receives the old value. For example, changing 0 to
										// 1.5708 records 0 under
										// PropertyId.CadWizardFormat_TopAngleOffset. Putting this
										// line after the assignment would record the new value
										// instead.
										RollbackManager.Set(_fieldTopAngleOffset, PropertyId.CadWizardFormat_TopAngleOffset, this);
										// The cache is changed only after the remote call returned
										// without an exception, so the getter reflects a value
										// that the server accepted.
										this._fieldTopAngleOffset = value;																				
										// A successful call marks the service alive, so the check
										// at the top of the next setter's loop sends it straight
										// to the write.
										SessionInstance.IsServiceAlive = true;
                                    }
                                    // This is reached only from the else branch, because the other
                                    // branch continues. It ends the loop after one successful
                                    // write.
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    // The catch does not rethrow itself. Whether the loop tries
                                    // again or an exception escapes depends on what the helper
                                    // does with retries and the exception.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    // Socket errors are treated the same way as communication
                                    // errors: the counter and the session go to the same helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    // Any other failure is logged at Error level, with the
                                    // property name in the message, before it leaves the setter.
                                    Logger.DoLog("CadWizardFormat:double TopAngleOffset: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    // A bare throw keeps the original stack trace. Leaving here
                                    // exits the lock and both using blocks without reaching
                                    // Commit.
                                    throw;
                                }
                            }
                        }
                                        
                        // This runs after a successful break, and also when the loop condition
                        // fails without an exception being thrown.
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// BottomAngleOffset Property (ICadWizardFormat) : Corrective angle required to translate placement list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (not all Boards have bottom sides) .
        /// </summary>
        [DefaultValue(0)]
        [Documentation("BottomAngleOffset Property (ICadWizardFormat) Corrective angle required to translate placement" +
            " list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (" +
            "not all Boards have bottom sides) .")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BottomAngleOffset {
            // Returns the cached bottom-side offset and makes no remote call.
            get {
                	return this._fieldBottomAngleOffset;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_double BottomAngleOffset")) {
                    // double.Equals(-0.0) on a cached 0.0 is true, so assigning negative zero over
                    // zero returns here and is never sent.
                    if (this._fieldBottomAngleOffset.Equals(value)) {
                        return;
                    }
                    // This follows the same transaction, lock and retry sequence as
                    // TopAngleOffset, but for the bottom-side offset.
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The bottom offset is written through its own channel
										// method for this object's OID_Long. A throw skips the
										// local update below.
										GetChannel().set_BottomAngleOffset_Long(OID_Long, (double)value);
										// The old offset is recorded under
										// PropertyId.CadWizardFormat_BottomAngleOffset before the
										// field is overwritten.
										RollbackManager.Set(_fieldBottomAngleOffset, PropertyId.CadWizardFormat_BottomAngleOffset, this);
										this._fieldBottomAngleOffset = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    // The message names BottomAngleOffset, so log entries can be
                                    // told apart from those of the other setters in this class.
                                    Logger.DoLog("CadWizardFormat:double BottomAngleOffset: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        // The commit is skipped only if an exception escaped the lock block.
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// TopSideOrient Property (ICadWizardFormat) : Converts a placement list associated with the bottom side of a board imported via CAD file to SIPLACE Pro into one associated with the topside of a board.  Default = 0
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Converts a placement list associated with the bottom side of a board imported via CAD file" +
            " to SIPLACE Pro into one associated with the topside of a board.  Default = 0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TopSideOrient {
            // The getter returns the cached integer unchanged and does not query the server.
            get {
                	return this._fieldTopSideOrient;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_int TopSideOrient")) {
                    // Integer equality: assigning 0 when 0 is cached returns here, so the default
                    // needs no round trip.
                    if (this._fieldTopSideOrient.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // If the service is marked down outside initialization, no
                                    // write happens on this pass. The helper is asked to check
                                    // liveness and may advance retries.
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The cast to int changes nothing, because value is
										// already an int. The remote write still precedes every
										// local change.
										GetChannel().set_TopSideOrient_Long(OID_Long, (int)value);
										// This records the previous orientation number for the
										// rollback, keyed by
										// PropertyId.CadWizardFormat_TopSideOrient.
										RollbackManager.Set(_fieldTopSideOrient, PropertyId.CadWizardFormat_TopSideOrient, this);
										// The local copy changes only after the remote call
										// returned without an exception.
										this._fieldTopSideOrient = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("CadWizardFormat:int TopSideOrient: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        // The commit is reached after a successful write, or when the loop ends
                        // without one and without an exception.
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// BottomSideOrient Property (ICadWizardFormat) : Converts a placement list associated with the top side of a board imported via CAD file to SIPLACE Pro into one associated with the bottom side of a board. Default = 0
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Converts a placement list associated with the top side of a board imported via CAD file to" +
            " SIPLACE Pro into one associated with the bottom side of a board. Default = 0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int BottomSideOrient {
            // Returns the cached bottom-side orientation without a remote call.
            get {
                	return this._fieldBottomSideOrient;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_int BottomSideOrient")) {
                    // An unchanged integer ends the setter here, before any transaction or lock.
                    if (this._fieldBottomSideOrient.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        // The liveness check is forced through the helper, which
                                        // receives the retry counter that bounds this loop.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The new orientation goes to the service first. If the
										// call throws, the catches below decide what follows, and
										// the field is not touched.
										GetChannel().set_BottomSideOrient_Long(OID_Long, (int)value);
										// The old orientation is captured before the assignment,
										// under PropertyId.CadWizardFormat_BottomSideOrient.
										RollbackManager.Set(_fieldBottomSideOrient, PropertyId.CadWizardFormat_BottomSideOrient, this);
										this._fieldBottomSideOrient = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    // Failures other than communication or socket errors are
                                    // logged and then rethrown, so Commit is bypassed.
                                    Logger.DoLog("CadWizardFormat:int BottomSideOrient: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        // The commit closes the transaction opened before the lock.
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// TCDAO Property (ICadWizardFormat) : Treat Consecutive Delimiter As One. Default : false
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Treat Consecutive Delimiter As One. Default : false")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool TCDAO {
            // Returns the cached flag without a remote call.
            get {
                	return this._fieldTCDAO;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_bool TCDAO")) {
                    // For a bool, only a real flip (false to true or true to false) gets past this
                    // check and reaches the service.
                    if (this._fieldTCDAO.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The flag is sent remotely before anything local changes,
										// so a failed call leaves the cached flag as it was.
										GetChannel().set_TCDAO_Long(OID_Long, (bool)value);
										// The prior flag is stored for rollback under
										// PropertyId.CadWizardFormat_TCDAO, using the value read
										// before the overwrite.
										RollbackManager.Set(_fieldTCDAO, PropertyId.CadWizardFormat_TCDAO, this);
										this._fieldTCDAO = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    // The log text names TCDAO. The exception is then rethrown and
                                    // the transaction is left without Commit.
                                    Logger.DoLog("CadWizardFormat:bool TCDAO: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// Comments Collection Property (ICadWizardFormat) : Comments
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments {
            // A getter only: callers receive the stored DictionaryProxy<int, string> and edit it
            // directly. This class adds no transaction or retry around those edits.
            get {
                return this._fieldComments;
            }
        }
        
        /// <summary>
        /// ExternalLinks Collection Property (ICadWizardFormat) : Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks {
            // The list proxy is returned as stored. With no setter, the property always refers to
            // the field's current object.
            get {
                return this._fieldExternalLinks;
            }
        }
        
        /// <summary>
        /// FieldDelimiter Property (ICadWizardFormat) : Field delimiters are characters that enable parsing applications to separate data into necessary categories (e.g., fields).  Examine the CAD file to be imported before assigning a value.  Typically commas, semi-colons, and tabs are used for field-delimiting purposes.
        /// </summary>
        [RangeValue(50)]
        [DefaultValue("\t")]
        [Documentation("Field delimiters are characters that enable parsing applications to separate data into" +
            " necessary categories (e.g., fields).  Examine the CAD file to be imported before" +
            " assigning a value.  Typically commas, semi-colons, and tabs are used for field-d" +
            "elimiting purposes.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string FieldDelimiter {
            // Returns the cached delimiter string as stored and does not contact the server.
            get {
                	return this._fieldFieldDelimiter;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_string FieldDelimiter")) {
                    // string.Equals compares by ordinal value, so assigning "\t" when "\t" is
                    // cached returns early, while ";" against "," or "a" against "A" differs and
                    // goes on to the server.
                    if (this._fieldFieldDelimiter.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The string is passed to the service as it is, without
										// trimming or validation.
										GetChannel().set_FieldDelimiter_Long(OID_Long, value);
										// The old delimiter string is handed to RollbackManager
										// before the field is reassigned.
										RollbackManager.Set(_fieldFieldDelimiter, PropertyId.CadWizardFormat_FieldDelimiter, this);
										this._fieldFieldDelimiter = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("CadWizardFormat:string FieldDelimiter: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        // The commit is reached on a successful break, or when retries run out
                        // without an exception.
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// ComponentFolder Property (ICadWizardFormat) : Folder for storing components created during CAD file import.
        /// </summary>
        [RangeValue(1385)]
        [DefaultValue("")]
        [Documentation("Folder for storing components created during CAD file import.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ComponentFolder {
            // Returns the cached folder path and does not contact the server.
            get {
                	return this._fieldComponentFolder;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_string ComponentFolder")) {
                    // The ordinal comparison means "Parts" and "parts", or a path with and without
                    // a trailing separator, count as different values and trigger a remote write.
                    if (this._fieldComponentFolder.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The folder path is sent before the local copy changes. A
										// throw leaves the cached path and the rollback record
										// unchanged.
										GetChannel().set_ComponentFolder_Long(OID_Long, value);
										// The previous path is recorded under
										// PropertyId.CadWizardFormat_ComponentFolder while the
										// field still holds it.
										RollbackManager.Set(_fieldComponentFolder, PropertyId.CadWizardFormat_ComponentFolder, this);
										this._fieldComponentFolder = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("CadWizardFormat:string ComponentFolder: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        // The commit runs only after the lock block ends without an exception
                        // propagating.
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// PackageFormFolder Property (ICadWizardFormat) : Folder for storing package forms (also called component shapes) created during CAD file import.
        /// </summary>
        [RangeValue(1385)]
        [DefaultValue("")]
        [Documentation("Folder for storing package forms (also called component shapes) created during CAD fil" +
            "e import.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string PackageFormFolder {
            // Returns the cached package-form folder and makes no remote call.
            get {
                	return this._fieldPackageFormFolder;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_string PackageFormFolder")) {
                    // An identical string, by ordinal comparison, ends the setter before any
                    // transaction is opened.
                    if (this._fieldPackageFormFolder.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The package-form folder goes to the service for this
										// OID_Long before any local state changes.
										GetChannel().set_PackageFormFolder_Long(OID_Long, value);
										// The path being replaced is recorded for rollback under
										// PropertyId.CadWizardFormat_PackageFormFolder.
										RollbackManager.Set(_fieldPackageFormFolder, PropertyId.CadWizardFormat_PackageFormFolder, this);
										this._fieldPackageFormFolder = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("CadWizardFormat:string PackageFormFolder: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    // Unexpected errors are logged with the property name and
                                    // rethrown, so this assignment is never committed.
                                    throw;
                                }
                            }
                        }
                                        
                        transaction.Commit();      
                    }
                }
            }
        }
        
        /// <summary>
        /// IllegalChars Collection Property (ICadWizardFormat) : Replaces illegal characters in imported CAD file data with legal characters (e.g., '/' with '-').
        /// </summary>
        [Documentation("Replaces illegal characters in imported CAD file data with legal characters (e.g., \'/" +
            "\' with \'-\').")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, string> IllegalChars {
            // There is no setter, so the dictionary reference itself cannot be replaced. Its
            // entries are changed through the DictionaryProxy, not through the retry sequence of
            // this class.
            get {
                return this._fieldIllegalChars;
            }
        }
        
        /// <summary>
        /// ComponentReadFolder Property (ICadWizardFormat) : Define a separate folder for reading components during CAD imports.
        /// </summary>
        [RangeValue(1385)]
        [DefaultValue("")]
        [Documentation("Define a separate folder for reading components during CAD imports.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ComponentReadFolder {
            // Returns the cached read-folder path without contacting the server.
            get {
                	return this._fieldComponentReadFolder;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_string ComponentReadFolder")) {
                    // Ordinal equality: only a different string reaches the transaction and the
                    // remote write.
                    if (this._fieldComponentReadFolder.Equals(value)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int retries = 0;
                        lock (LockObject) {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else {									
										// The read folder is written remotely first, so a failure
										// leaves the local path and the rollback record as they
										// were.
										GetChannel().set_ComponentReadFolder_Long(OID_Long, value);
										// The path being replaced is captured for rollback under
										// PropertyId.CadWizardFormat_ComponentReadFolder.
										RollbackManager.Set(_fieldComponentReadFolder, PropertyId.CadWizardFormat_ComponentReadFolder, this);
										this._fieldComponentReadFolder = value;																				
										SessionInstance.IsServiceAlive = true;
                                    }
                                    break;
                                }
                                catch (CommunicationException  ceex) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ceex, SessionInstance);
                                }
                                catch (SocketException  sockEx) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
                                }
                                catch (Exception ex) {
                                    Logger.DoLog("CadWizardFormat:string ComponentReadFolder: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                    throw;
                                }
                            }
                        }
                                        
                        // The commit ends this setter's transaction once the loop finishes without
                        // an escaping exception.
                        transaction.Commit();      
                    }
                }
            }
        }
    }
}
#pragma warning restore 108, 1591
