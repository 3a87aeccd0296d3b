/*
 * Exposes the settings of a CAD import format object that lives on a server as properties of a
 * local proxy. Reads return cached fields. Each scalar setter does nothing if the value is
 * unchanged; otherwise it opens a TransactionScope on the session and retries up to
 * MaxNumberOfRetryAttempts. On each pass it either runs a liveness check or sends the value
 * through the channel under this object's OID, records the old value with RollbackManager, updates
 * the cache, and marks the service alive. The two dictionary properties only hand out their proxy
 * instances.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Core;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Diagnostics;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factories;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Contracts;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;

    public sealed partial class CadWizardFormat: ServerObjectBase, IDeserializationCallback, IProxy, IUndo {

        /// <summary>
        /// Folder setting kept as a string. The DefaultValue and Documentation attributes are
        /// metadata only and take no part in the setter logic below.
        /// </summary>
        [RangeValue(1385)]
        [Documentation("Define a seperate folder for reading components during CAD imports.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string ComponentReadFolder {
            get {
                return _fieldComponentReadFolder;
            }
            set {
                // An unchanged value returns here, so no server call, rollback record or
                // transaction is made. String Equals is ordinal, so "Parts" and "parts" differ and
                // do go to the server. A null value never equals a non-null field, so it is sent
                // on.
                if (this._fieldComponentReadFolder.Equals(value))
                {
                    return;
                }
            
                // The scope spans the whole retry loop, so every attempt belongs to one
                // transaction. Leaving the using block without reaching Commit disposes it
                // uncommitted.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Attempt counter. No line here changes it; only the helpers that take it by
                    // ref can. The loop therefore ends through the break, through a rethrown
                    // exception, or when a helper has moved num up to the limit.
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A write is attempted when the service is alive or the session is
                            // still initializing. For example, with IsServiceAlive false and
                            // IsInitializing true, the write goes ahead without a liveness check.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Only probes the connection and adjusts num; the value is not
                                // sent on this pass. The loop then tests the counter again and, if
                                // the service is now alive, writes on the next pass.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // The server is written first. If this call throws, the rollback
                                // record and the cached field are still untouched, so a retry
                                // sends the same value against the same local state.
                                GetChannel().set_ComponentReadFolder(OID, value);
                                // Must run before the field is overwritten, because it captures
                                // the old value for undo. Swapping it with the next line would
                                // record the new value and make undo a no-op.
                                RollbackManager.Set(_fieldComponentReadFolder, PropertyId.CadWizardFormat_ComponentReadFolder, this);
                                _fieldComponentReadFolder = value;
                                // A successful round trip proves the service reachable, so later
                                // setters on this session skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                // Leaves the loop after one successful write, so the value is
                                // never sent twice.
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            // Transport faults are not rethrown. The helper sees the counter by
                            // ref and the loop goes around again while num stays under the limit.
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged with this property's name and rethrown.
                            // That exits the using block before Commit, so the transaction is
                            // disposed uncommitted and the cached field keeps its old value.
                            Logger.DoLog("CadWizardFormat:string ComponentReadFolder: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    // Reached whenever the loop ends without an exception, whether by the break or
                    // by num reaching the limit.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Same string setter pattern as ComponentReadFolder. Only the channel method, the
        /// PropertyId and the backing field differ, and these three must stay in step when editing.
        /// </summary>
        [RangeValue(1385)]
        [Documentation("Define a seperate folder for reading component shapes during CAD imports.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string ComponentShapeReadFolder {
            get {
                return _fieldComponentShapeReadFolder;
            }
            set {
                // Same no-op check; assigning the current path costs nothing.
                if (this._fieldComponentShapeReadFolder.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Sent under this object's OID, so the server knows which format
                                // instance to change.
                                GetChannel().set_ComponentShapeReadFolder(OID, value);
                                // The PropertyId names which property the saved value belongs to.
                                // A wrong id here would make an undo restore the value into
                                // another property.
                                RollbackManager.Set(_fieldComponentShapeReadFolder, PropertyId.CadWizardFormat_ComponentShapeReadFolder, this);
                                _fieldComponentShapeReadFolder = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string ComponentShapeReadFolder: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only collection property of string-to-string pairs. There is no setter, so the
        /// dictionary itself is never replaced through this property; entries are changed through
        /// the DictionaryProxy members.
        /// </summary>
        [Documentation("Replaces illegal characters in imported CAD file data with legal characters (e.g., '/' with '-').")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, string> IllegalChars {
            // Returns the stored proxy instance itself, so every caller works on the same
            // dictionary object.
            get {
                return _fieldIllegalChars;
            }
        }

        /// <summary>
        /// String taken from the BOM at import time. Its setter follows the same retry and rollback
        /// sequence as the other scalar properties.
        /// </summary>
        [RangeValue(125)]
        [Documentation("Contains the name of the component shape in the BOM (bill of materials) file at the time of import. During importing the CAD shape, CAD description, and Component Description should be saved in the placement data to assist with cleaning up data from CAD imports. The BOM merge will remove any assigned components and component shapes that are not placement items. The descriptive text will help to recognize fiducial data and assist with removing unneeded items.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string CADShape {
            get {
                return _fieldCADShape;
            }
            set {
                // Ordinal comparison, so a change in letter case alone still counts as a change
                // and is written to the server.
                if (this._fieldCADShape.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Called only on a pass where the service is alive or the session
                                // is initializing.
                                GetChannel().set_CADShape(OID, value);
                                RollbackManager.Set(_fieldCADShape, PropertyId.CadWizardFormat_CADShape, this);
                                _fieldCADShape = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The log text names the type and the property, so a failure can be
                            // traced to this setter.
                            Logger.DoLog("CadWizardFormat:string CADShape: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Descriptive string with the same setter sequence. Its transaction covers only this one
        /// property change.
        /// </summary>
        [RangeValue(125)]
        [Documentation("Contains comments about an imported component shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string CADDescription {
            get {
                return _fieldCADDescription;
            }
            set {
                // Equal text returns at once, leaving the transaction and rollback history
                // untouched.
                if (this._fieldCADDescription.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // If this throws a CommunicationException or SocketException, the
                                // handler below takes over and the write is repeated on a later
                                // pass.
                                GetChannel().set_CADDescription(OID, value);
                                RollbackManager.Set(_fieldCADDescription, PropertyId.CadWizardFormat_CADDescription, this);
                                _fieldCADDescription = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:string CADDescription: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Component comment string, stored and sent like the other string settings.
        /// </summary>
        [RangeValue(125)]
        [Documentation("Contains comments about an imported component from a CAD file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string ComponentDescription {
            get {
                return _fieldComponentDescription;
            }
            set {
                if (this._fieldComponentDescription.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Channel write for this property; the local field changes only
                                // after it returns.
                                GetChannel().set_ComponentDescription(OID, value);
                                RollbackManager.Set(_fieldComponentDescription, PropertyId.CadWizardFormat_ComponentDescription, this);
                                _fieldComponentDescription = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Rethrowing with a bare throw keeps the original stack trace for the
                            // caller.
                            Logger.DoLog("CadWizardFormat:string ComponentDescription: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer column position, default 0. Int Equals compares values, so setting 3 when the
        /// field already holds 3 returns immediately.
        /// </summary>
        [Documentation("Stores the columm position in the ASCII Centroid wizard of the associated CADShape information in the imported BOM (bill of materials) file.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int CADShapePos {
            get {
                return _fieldCADShapePos;
            }
            set {
                if (this._fieldCADShapePos.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Sends the new position; the cached int is updated two lines
                                // later, after the undo record holds the old position.
                                GetChannel().set_CADShapePos(OID, value);
                                // The previous position is saved so an undo can bring back, for
                                // example, 2 after this setter stored 5.
                                RollbackManager.Set(_fieldCADShapePos, PropertyId.CadWizardFormat_CADShapePos, this);
                                _fieldCADShapePos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int CADShapePos: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer position with the same guarded, retried write as CADShapePos.
        /// </summary>
        [Documentation("Contains comments about an imported Component Shape (which help to recognize fiducial data and to clean up unneeded data in an imported CAD file) from a BOM (bill of materials) file. Max: 256 chars.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int CADDescriptionPos {
            get {
                return _fieldCADDescriptionPos;
            }
            set {
                // No server traffic when the position is unchanged.
                if (this._fieldCADDescriptionPos.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Writes the position under this OID before any local change.
                                GetChannel().set_CADDescriptionPos(OID, value);
                                RollbackManager.Set(_fieldCADDescriptionPos, PropertyId.CadWizardFormat_CADDescriptionPos, this);
                                _fieldCADDescriptionPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int CADDescriptionPos: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer position for the component description column, handled like the other Pos
        /// properties.
        /// </summary>
        [Documentation("Contains comments about an imported component from a CAD file. Max: 256 chars.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int ComponentDescriptionPos {
            get {
                return _fieldComponentDescriptionPos;
            }
            set {
                // Equal integers skip the transaction entirely.
                if (this._fieldComponentDescriptionPos.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Server write first; on a transport error the cached position
                                // stays as it was.
                                GetChannel().set_ComponentDescriptionPos(OID, value);
                                RollbackManager.Set(_fieldComponentDescriptionPos, PropertyId.CadWizardFormat_ComponentDescriptionPos, this);
                                _fieldComponentDescriptionPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int ComponentDescriptionPos: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Second read-only dictionary, separate from IllegalChars. It is exposed the same way and
        /// has no setter.
        /// </summary>
        [Documentation("Replaces system illegal characters in imported CAD file data with legal characters.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, string> SystemIllegalChars {
            // Hands out the stored proxy instance without copying it.
            get {
                return _fieldSystemIllegalChars;
            }
        }

        /// <summary>
        /// Integer setting with the same retry-and-rollback write as the other scalar properties.
        /// </summary>
        [Documentation("Level of placement data imported from CAD file")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int LevelPos {
            get {
                return _fieldLevelPos;
            }
            set {
                // Unchanged level values return before any transaction opens.
                if (this._fieldLevelPos.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Sent under this object's OID; success marks the service alive
                                // for later calls.
                                GetChannel().set_LevelPos(OID, value);
                                RollbackManager.Set(_fieldLevelPos, PropertyId.CadWizardFormat_LevelPos, this);
                                _fieldLevelPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int LevelPos: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Integer setting; the last of the scalar properties to share the retry pattern.
        /// </summary>
        [Documentation("Omit value for placment data imported from CAD file")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int OmitPos {
            get {
                return _fieldOmitPos;
            }
            set {
                // Writing the current value is a no-op, as in every scalar setter here.
                if (this._fieldOmitPos.Equals(value))
                {
                    return;
                }
            
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int num = 0;
                    while (num < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                            }
                            else
                            {
                                // Server write comes before the rollback record and the field
                                // update, keeping both consistent if this call fails.
                                GetChannel().set_OmitPos(OID, value);
                                RollbackManager.Set(_fieldOmitPos, PropertyId.CadWizardFormat_OmitPos, this);
                                _fieldOmitPos = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex2)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex3)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num, ex3, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int OmitPos: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                            throw;
                        }
                    }
            
                    // Commits the transaction for this one property change once the loop ends
                    // without an exception.
                    scope.Commit();
                }
            }
        }
    }
}
