/*
 * Holds one part of the CadWizardFormat proxy: string and int settings used by CAD import, plus
 * two string-to-string replacement dictionaries. Each scalar getter returns a field cached in the
 * proxy, and each setter writes through to the backend over GetChannel(), addressing this object
 * by OID_Long. Every setter runs inside a TransactionScope bound to SessionInstance and uses a
 * retry loop capped by SessionInstance.MaxNumberOfRetryAttempts. That loop reads and updates the
 * session-wide IsServiceAlive flag and passes communication failures to ReliableChannelHelper. The
 * old value goes to RollbackManager before the cache changes, so the field only changes after a
 * backend call has returned. The dictionaries have no setter and are changed through their own
 * methods.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Properties
        
        /// <summary>
        /// Specifies the folder for the package form files (also called component shapes) that are generated when a CAD file is loaded.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Folder for storing package forms (also called component shapes) created during CAD file import.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(1385)]
        public string PackageFormFolder
        {
            // Reads only the cached field and makes no backend call, so it shows whatever the last
            // successful setter call, or other code of the class, stored there.
            get
            {
                return _fieldPackageFormFolder;
            }
            set
            {
                // An ordinal, case-sensitive comparison of the cached text with the new text. If
                // the field already holds "Shapes", assigning "Shapes" returns here without
                // opening a transaction or calling the backend, while "shapes" counts as a change.
                // A null value never equals a non-null field, so null goes on to the backend.
                if (_fieldPackageFormFolder.Equals(value))
                {
                    return;
                }
                // The scope is tied to SessionInstance and wraps the whole retry loop, so every
                // attempt made for this single assignment shares one scope. It is committed only
                // after the loop has finished.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // The counter starts at zero for each assignment. Only the
                    // ReliableChannelHelper calls receive it by reference, so those helpers decide
                    // how quickly it climbs toward the limit.
                    int retryCount = 0;
                    // The loop ends in one of three ways: a break after a backend write returns, a
                    // rethrown non-communication exception, or retryCount reaching
                    // MaxNumberOfRetryAttempts. If that limit is zero or less, the body never runs
                    // and the field keeps its old value.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session has marked the service as down, an availability
                            // check replaces the write for this pass and the loop runs again.
                            // While the session is initializing, the write is attempted even
                            // though IsServiceAlive is false.
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The backend write comes first. If it throws, none of the next
                                // three lines run, so the rollback record and the cached field
                                // stay as they were.
                                GetChannel().set_PackageFormFolder_Long(this.OID_Long, value);
                                // RollbackManager gets the old value, the property id and this
                                // object before the field is overwritten. Moving this line below
                                // the assignment would record the new value instead.
                                RollbackManager.Set(_fieldPackageFormFolder, PropertyId.CadWizardFormat_PackageFormFolder, this);
                                _fieldPackageFormFolder = value;
                                // A returned call shows the channel works, so the session flag is
                                // set back to true. Later setters in this session then skip the
                                // availability branch.
                                this.SessionInstance.IsServiceAlive = true;
                                // Leaves the loop right after the first successful write. Without
                                // it the same value would be sent again on the next pass.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // Communication failures are not rethrown here. The helper gets the
                            // counter, the exception and the session, and the loop condition then
                            // decides whether another pass follows.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            // Socket-level failures are handled exactly like communication
                            // failures. Both specific catches must stay above the general one, or
                            // they would never be reached.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged at error level together with the
                            // property name before it leaves the setter.
                            Logger.DoLog("CadWizardFormat:string PackageFormFolder: Got exception!",
                                Logger.LogLevel.Error, ex);
                            // throw; rethrows the original exception with its stack trace.
                            // ts.Commit() is skipped, and the using block disposes the scope
                            // without a commit.
                            throw;
                        }
                    }
                    // Runs whether the loop ended by break or by reaching the retry limit. In the
                    // second case the backend was never written and the field still holds the old
                    // value, yet the scope is still committed.
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the entries for replacing illegal characters in names and descriptions of imported data.
        ///	Getter: There no setter for a collection so you need to use the getter and call the collection's methods in order to change the collection
        /// </summary>
        [Documentation("Replaces illegal characters in imported CAD file data with legal characters (e.g., '/' with '-').")]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token2)]
        public DictionaryProxy<string, string> IllegalChars
        {
            // Returns the dictionary held in _fieldIllegalChars; entries are added or removed
            // through that object. Its two CollectionType attributes refer to
            // IllegalCharCollection_Token1 and IllegalCharCollection_Token2, both marked as
            // PartType.Key.
            get
            {
                return this._fieldIllegalChars;
            }
        }
        
        /// <summary>
        /// Specifies a separate folder for reading components during CAD imports.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Define a seperate folder for reading components during CAD imports.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(1385)]
        public string ComponentReadFolder
        {
            get
            {
                // Returns the cached value without a round trip to the backend.
                return _fieldComponentReadFolder;
            }
            set
            {
                // If the field holds "Parts", assigning a different string instance that also
                // contains "Parts" still returns here, because string Equals compares content and
                // not references.
                if (_fieldComponentReadFolder.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    // Each new assignment gets a fresh counter, so failures from an earlier
                    // assignment do not shorten the attempts available to this one.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Trace: on the first pass the service is marked down, so
                            // ForceCheckAlive runs. If IsServiceAlive is true on the second pass,
                            // the set_ComponentReadFolder_Long write happens then.
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The channel method here, the PropertyId on the next line and the
                                // log text below all name ComponentReadFolder. A copy of this
                                // setter for another property has to change all three together.
                                GetChannel().set_ComponentReadFolder_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldComponentReadFolder, PropertyId.CadWizardFormat_ComponentReadFolder, this);
                                _fieldComponentReadFolder = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // The loop continues after this helper call as long as retryCount
                            // stays below the session limit.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string ComponentReadFolder: Got exception!",
                                Logger.LogLevel.Error, ex);
                            // Non-communication errors are never retried. They end the assignment
                            // on the first occurrence.
                            throw;
                        }
                    }
                    // The commit covers the single successful write, or no write at all if the
                    // attempts ran out.
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Define a seperate folder for reading component shapes during CAD imports.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(1385)]
        public string ComponentShapeReadFolder
        {
            get
            {
                // Returns the cached field without asking the backend.
                return _fieldComponentShapeReadFolder;
            }
            set
            {
                // Same guard as the other string setters: an unchanged value causes no
                // transaction, backend call or rollback entry.
                if (_fieldComponentShapeReadFolder.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    // Worked limit: with MaxNumberOfRetryAttempts at 3, a pass runs only while
                    // retryCount is 0, 1 or 2. If the helpers raise it to 3 after repeated
                    // failures, the loop stops without writing.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 // The check receives retryCount by reference, so a pass spent
                                 // only on checking availability can also count toward the limit.
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The value is sent exactly as given, with no trimming or
                                // validation in this setter.
                                GetChannel().set_ComponentShapeReadFolder_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldComponentShapeReadFolder, PropertyId.CadWizardFormat_ComponentShapeReadFolder, this);
                                // The field is updated only after both the write and the rollback
                                // record have succeeded.
                                _fieldComponentShapeReadFolder = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string ComponentShapeReadFolder: Got exception!",
                                Logger.LogLevel.Error, ex);
                            // The caller sees the original exception, and the log already holds
                            // one entry naming ComponentShapeReadFolder.
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the name of the component shape in the imported BOM file.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Contains the name of the component shape in the BOM (bill of materials) file at the time of import. During importing the CAD shape, CAD description, and Component Description should be saved in the placement data to assist with cleaning up data from CAD imports. The BOM merge will remove any assigned components and component shapes that are not placement items. The descriptive text will help to recognize fiducial data and assist with removing unneeded items.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(125)]
        public string CADShape
        {
            get
            {
                // Returns the cached text without a round trip.
                return _fieldCADShape;
            }
            set
            {
                // Comparison is by content and case-sensitive, so "QFP" and "qfp" count as
                // different values and both reach the backend.
                if (_fieldCADShape.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, this condition is false even if
                            // IsServiceAlive is false, so the write branch runs.
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The write uses the CADShape channel method with this object's
                                // OID_Long.
                                GetChannel().set_CADShape_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldCADShape, PropertyId.CadWizardFormat_CADShape, this);
                                // Once this line runs, the getter returns the new shape name.
                                _fieldCADShape = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string CADShape: Got exception!",
                                Logger.LogLevel.Error, ex);
                            // Rethrowing here skips ts.Commit(), so this assignment's scope is
                            // only disposed.
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the comments about an imported component shape from a BOM file.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(125)]
        public string CADDescription
        {
            get
            {
                // Returns the cached description.
                return _fieldCADDescription;
            }
            set
            {
                // Only a different text triggers the transaction and retry loop below.
                if (_fieldCADDescription.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The backend sees the new description before the rollback record
                                // is made.
                                GetChannel().set_CADDescription_Long(this.OID_Long, value);
                                // The recorded old value lets the IUndo side of this class restore
                                // the previous description under
                                // PropertyId.CadWizardFormat_CADDescription.
                                RollbackManager.Set(_fieldCADDescription, PropertyId.CadWizardFormat_CADDescription, this);
                                _fieldCADDescription = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string CADDescription: Got exception!",
                                Logger.LogLevel.Error, ex);
                            // Only communication and socket failures are retried; every other
                            // failure surfaces here.
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the comments about an imported component.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Contains comments about an imported component from a CAD file.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [Model(true)]
        [RangeValue(125)]
        public string ComponentDescription
        {
            get
            {
                // Returns the cached text without asking the backend.
                return _fieldComponentDescription;
            }
            set
            {
                // An unchanged value returns early, so assigning the same description twice makes
                // at most one backend call.
                if (_fieldComponentDescription.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // After a failed attempt, the next pass repeats this exact call
                                // with the same value.
                                GetChannel().set_ComponentDescription_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldComponentDescription, PropertyId.CadWizardFormat_ComponentDescription, this);
                                _fieldComponentDescription = value;
                                this.SessionInstance.IsServiceAlive = true;
                                // The session flag was set just before this break, so the next
                                // setter skips the availability branch.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string ComponentDescription: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed even if the retry limit was reached without a successful write.
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the position of the CAD shape in the imported BOM file.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Stores the columm position in the ASCII Centroid wizard of the associated CADShape information in the imported BOM (bill of materials) file.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Model(true)]
        public int CADShapePos
        {
            get
            {
                // Returns the cached int without a round trip.
                return _fieldCADShapePos;
            }
            set
            {
                // An int comparison by value. Worked case: the field holds 0 and 3 is assigned, so
                // the check fails and the loop starts with retryCount 0. With the service alive,
                // set_CADShapePos_Long(OID_Long, 3) runs, RollbackManager records 0, the field
                // becomes 3, the loop breaks and the scope commits. Assigning 3 again returns
                // here.
                if (_fieldCADShapePos.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // No range check is made on the position in this setter. Negative
                                // numbers are sent to the backend as given.
                                GetChannel().set_CADShapePos_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldCADShapePos, PropertyId.CadWizardFormat_CADShapePos, this);
                                _fieldCADShapePos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int CADShapePos: Got exception!",
                                Logger.LogLevel.Error, ex);
                            // Because the exception propagates, the field keeps its previous
                            // position.
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the position of the comments about CAD shape in the imported BOM file.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Contains comments about an imported Component Shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file. Max: 256 chars.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Model(true)]
        public int CADDescriptionPos
        {
            get
            {
                // Returns the cached position.
                return _fieldCADDescriptionPos;
            }
            set
            {
                // Equal integers skip the whole write path.
                if (_fieldCADDescriptionPos.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The value goes to the backend before it is cached, so the
                                // backend receives it first.
                                GetChannel().set_CADDescriptionPos_Long(this.OID_Long, value);
                                // The old position is kept for rollback under
                                // PropertyId.CadWizardFormat_CADDescriptionPos.
                                RollbackManager.Set(_fieldCADDescriptionPos, PropertyId.CadWizardFormat_CADDescriptionPos, this);
                                _fieldCADDescriptionPos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int CADDescriptionPos: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Ends the scope opened for this single assignment.
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the position of the comments about components in the imported BOM file.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Contains comments about an imported component from a CAD file. Max: 256 chars.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Model(true)]
        public int ComponentDescriptionPos
        {
            get
            {
                // Returns the cached position without asking the backend.
                return _fieldComponentDescriptionPos;
            }
            set
            {
                // For example, assigning 5 when the field holds 5 returns immediately, with no
                // transaction and no rollback entry.
                if (_fieldComponentDescriptionPos.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 // After this availability check the loop re-tests its condition
                                 // before any write is attempted.
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The component-description position is written for this object's
                                // OID_Long.
                                GetChannel().set_ComponentDescriptionPos_Long(this.OID_Long, value);
                                RollbackManager.Set(_fieldComponentDescriptionPos, PropertyId.CadWizardFormat_ComponentDescriptionPos, this);
                                _fieldComponentDescriptionPos = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int ComponentDescriptionPos: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // A completed loop of any kind, other than a rethrow, reaches this commit.
                    ts.Commit();
                }
            }
        }
        
        
        /// <summary>
        /// Specifies the entries for replacing system illegal characters in imported data.
        ///	Getter: There no setter for a collection so you need to use the getter and call the collection's methods in order to change the collection
        /// </summary>
        [Documentation("Replaces system illegal characters in imported CAD file data with legal characters.")]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.IllegalCharCollection_Token2)]
        public DictionaryProxy<string, string> SystemIllegalChars
        {
            // Like IllegalChars, it has no setter. Callers change entries through the returned
            // DictionaryProxy held in _fieldSystemIllegalChars, which carries the same two
            // CollectionType token attributes.
            get
            {
                return this._fieldSystemIllegalChars;
            }
        }
        
        /// <summary>
        /// Specifies the level of the imported placement data.
        ///	Getter/Setter: Use the setter to assign a new value. The setter performs a modification check and only apply changes to the backend if necessary.
        /// </summary>
        [Documentation("Level of placement data imported from CAD file")]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Model(true)]
        public int LevelPos
        {
            get
            {
                // Returns the cached level without a round trip.
                return _fieldLevelPos;
            }
            set
            {
                // Only a different level starts a backend write.
                if (_fieldLevelPos.Equals(value))
                {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    // If the session limit is reached before any write succeeds, the loop exits
                    // and the level stays unchanged locally.
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
                            {
                                 ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The level is sent first, so an exception here leaves the
                                // rollback record and the field untouched.
                                GetChannel().set_LevelPos_Long(this.OID_Long, value);
                                // The old level is recorded before it is overwritten, so rollback
                                // can restore it.
                                RollbackManager.Set(_fieldLevelPos, PropertyId.CadWizardFormat_LevelPos, this);
                                _fieldLevelPos = value;
                                // Marks the session alive after a returned call, as the other
                                // setters do.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int LevelPos: Got exception!",
                                Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commits this assignment's scope, which also ends the last property in this
                    // part of the class.
                    ts.Commit();
                }
            }
        }
        #endregion
    }
}
