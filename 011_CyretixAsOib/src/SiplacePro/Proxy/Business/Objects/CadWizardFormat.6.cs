/*
 * Keeps a client-side copy of integer column positions, a coupler to a CAD import mapping rule
 * object and a double offset for a server object, and sends each change to the server through the
 * channel returned by GetChannel. Every setter follows the same path: it skips when the new value
 * equals the cached one, opens a TransactionScope on SessionInstance, then loops over attempts,
 * counting toward SessionInstance.MaxNumberOfRetryAttempts. A successful attempt makes the remote
 * call, records the old value with RollbackManager, updates the cached field and marks the service
 * alive. Communication and socket failures go to ReliableChannelHelper and the loop continues; any
 * other exception is logged and rethrown. Getters return the cached field, except MappingRules,
 * which builds its object on first read from a stored coupler id.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using System;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.Common.Proxy.Logging;


    public sealed partial class CadWizardFormat: ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region public properties
		/// <summary>
		/// ExlusivePos is the pattern that the other properties in this part repeat, so the shared
		/// steps are described once here. DefaultValue(0) is the System.ComponentModel marker that
		/// designers and property grids compare against to decide whether the value differs from
		/// its default.
		/// </summary>
		[Documentation("Exclusive property for data imported from CAD File")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ExlusivePos
        {
            get
            {
                // Reads only the cached field and makes no server call, so it returns whatever the
                // last successful setter or other code of the class stored.
                return _fieldExlusivePos;
            }
            set
            {
                // Equality short-circuit: assigning the value already held, for example 4 over 4,
                // opens no transaction and makes no remote call.
                if( !_fieldExlusivePos.Equals(  value ))
                {
                // The scope wraps every attempt for this single property write. The using
                // statement disposes it on every exit path, including the rethrow further down.
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        // Attempt counter for the remote call. It is passed by ref to both helper
                        // methods, which can change it, so the number of iterations is not fixed
                        // by MaxNumberOfRetryAttempts alone.
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     // When the session marks the service as down and is not still
                                     // initializing, this iteration writes nothing and asks the
                                     // helper to probe the connection; the loop then goes round
                                     // again. During initialization the write is attempted even if
                                     // the alive flag is false.
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        // No break follows the probe, so a later iteration makes
                                        // the actual write once the alive check passes.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // The server is called first. If this call throws, the
                                        // rollback record and the cached field below stay
                                        // untouched, so the client never shows a value the server
                                        // did not accept.
                                        GetChannel().set_ExlusivePos(  OID, value );
                                        // Must run before the assignment, because it hands
                                        // RollbackManager the old value under this property's id.
                                        // For example, when changing 2 to 5 it records 2, so the
                                        // change can be undone.
                                        RollbackManager.Set( _fieldExlusivePos , PropertyId.CadWizardFormat_ExlusivePos , this );
                                        _fieldExlusivePos = value;
                                        // A completed remote call shows that the connection works,
                                        // so the alive flag is set back to true and later setters
                                        // skip the probe branch.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the loop after the first successful write;
                                        // without it the same value would be sent again on each
                                        // remaining attempt.
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    // Communication failures are not rethrown. The helper receives
                                    // the counter by ref along with the session, and the loop
                                    // moves on to its next iteration.
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    // Socket errors take the same helper path as communication
                                    // errors.
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // Any other exception is logged with the property name and
                                    // rethrown. This leaves the using block before Commit, so the
                                    // scope is disposed without being committed.
                                    Logger.DoLog( "CadWizardFormat:int ExlusivePos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        // Reached when the loop ends, either through the break after a successful
                        // write or when the counter reaches the attempt limit.
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Same guarded, retried write as ExlusivePos, sent through set_Barcode1Pos and recorded
		/// under PropertyId.CadWizardFormat_Barcode1Pos. The getter only returns the cached field.
		/// </summary>
		[Documentation("Barcode 1 for placement data imported from a CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode1Pos
        {
            get
            {
                return _fieldBarcode1Pos;
            }
            set
            {
                // Only a changed integer triggers the round trip; assigning 0 while the field
                // already holds 0 does nothing.
                if( !_fieldBarcode1Pos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     // The same alive check as the other setters: with the service
                                     // flagged down outside initialization, this pass only probes
                                     // and sends nothing.
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // The OID identifies this object on the server, and the
                                        // value goes out before any local state changes.
                                        GetChannel().set_Barcode1Pos(  OID, value );
                                        // Records the old value under the Barcode1Pos id. Swapping
                                        // this line with the next would record the new value
                                        // instead, and the change could no longer be undone.
                                        RollbackManager.Set( _fieldBarcode1Pos , PropertyId.CadWizardFormat_Barcode1Pos , this );
                                        _fieldBarcode1Pos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // The log text names this property and its type, so a log
                                    // entry shows which setter failed.
                                    Logger.DoLog( "CadWizardFormat:int Barcode1Pos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Barcode2Pos repeats the ExlusivePos pattern with set_Barcode2Pos and
		/// PropertyId.CadWizardFormat_Barcode2Pos. Each barcode position is stored and rolled back
		/// independently of the others.
		/// </summary>
		[Documentation("Barcode 2 for placement data imported from a CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode2Pos
        {
            get
            {
                return _fieldBarcode2Pos;
            }
            set
            {
                // An unchanged value returns at once, without opening a scope.
                if( !_fieldBarcode2Pos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // Remote write first, local bookkeeping after, in the same
                                        // order as the other integer setters.
                                        GetChannel().set_Barcode2Pos(  OID, value );
                                        // Must precede the field assignment so that the previous
                                        // Barcode2Pos is what gets recorded.
                                        RollbackManager.Set( _fieldBarcode2Pos , PropertyId.CadWizardFormat_Barcode2Pos , this );
                                        _fieldBarcode2Pos = value;
                                        // Resets the alive flag after a successful call, which
                                        // also affects the probe check in every other setter of
                                        // this session.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // Logged and rethrown; Commit below is skipped for this
                                    // property write.
                                    Logger.DoLog( "CadWizardFormat:int Barcode2Pos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Barcode3Pos follows the same guarded write through set_Barcode3Pos, with rollback under
		/// PropertyId.CadWizardFormat_Barcode3Pos.
		/// </summary>
		[Documentation("Barcode 3 for placement data imported from a CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode3Pos
        {
            get
            {
                return _fieldBarcode3Pos;
            }
            set
            {
                if( !_fieldBarcode3Pos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        // Each iteration is one attempt. A caught communication or socket failure
                        // leads to another iteration, and a success leaves through the break.
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // If the server rejects the value with a non-communication
                                        // exception, the field keeps its previous value and the
                                        // exception reaches the caller.
                                        GetChannel().set_Barcode3Pos(  OID, value );
                                        // Old value recorded before overwrite, under this
                                        // property's own id.
                                        RollbackManager.Set( _fieldBarcode3Pos , PropertyId.CadWizardFormat_Barcode3Pos , this );
                                        _fieldBarcode3Pos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // The property name in the message separates this failure from
                                    // those of the other barcode setters.
                                    Logger.DoLog( "CadWizardFormat:int Barcode3Pos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Barcode4Pos uses set_Barcode4Pos and PropertyId.CadWizardFormat_Barcode4Pos, with the
		/// same skip, retry, rollback and commit sequence as ExlusivePos.
		/// </summary>
		[Documentation("Barcode 4 for placement data imported from a CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode4Pos
        {
            get
            {
                return _fieldBarcode4Pos;
            }
            set
            {
                // For example, setting 7 when the field is 7 makes no server call and leaves
                // nothing to roll back.
                if( !_fieldBarcode4Pos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // Sent with this object's OID before the local field
                                        // changes.
                                        GetChannel().set_Barcode4Pos(  OID, value );
                                        // The rollback entry stores the prior position, so undoing
                                        // returns the field to it.
                                        RollbackManager.Set( _fieldBarcode4Pos , PropertyId.CadWizardFormat_Barcode4Pos , this );
                                        _fieldBarcode4Pos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    Logger.DoLog( "CadWizardFormat:int Barcode4Pos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Barcode5Pos repeats the pattern through set_Barcode5Pos, with rollback under
		/// PropertyId.CadWizardFormat_Barcode5Pos.
		/// </summary>
		[Documentation("Barcode 5 for placement data imported from a CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode5Pos
        {
            get
            {
                return _fieldBarcode5Pos;
            }
            set
            {
                if( !_fieldBarcode5Pos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     // During session initialization this branch is bypassed, and
                                     // the remote call is tried even if the alive flag is false.
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // Failure here leaves the cached Barcode5Pos unchanged,
                                        // because the assignment comes later in the same block.
                                        GetChannel().set_Barcode5Pos(  OID, value );
                                        // Must run before the assignment so that the value being
                                        // replaced is recorded.
                                        RollbackManager.Set( _fieldBarcode5Pos , PropertyId.CadWizardFormat_Barcode5Pos , this );
                                        _fieldBarcode5Pos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    Logger.DoLog( "CadWizardFormat:int Barcode5Pos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Barcode6Pos uses set_Barcode6Pos and PropertyId.CadWizardFormat_Barcode6Pos; its
		/// behavior matches the other barcode positions exactly.
		/// </summary>
		[Documentation("Barcode 6 for placement data imported from a CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Barcode6Pos
        {
            get
            {
                return _fieldBarcode6Pos;
            }
            set
            {
                if( !_fieldBarcode6Pos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // Remote write comes first; nothing local changes unless
                                        // it returns normally.
                                        GetChannel().set_Barcode6Pos(  OID, value );
                                        // Records the previous Barcode6Pos before it is
                                        // overwritten.
                                        RollbackManager.Set( _fieldBarcode6Pos , PropertyId.CadWizardFormat_Barcode6Pos , this );
                                        _fieldBarcode6Pos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // Non-communication errors stop the loop at once instead of
                                    // being retried.
                                    Logger.DoLog( "CadWizardFormat:int Barcode6Pos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// TransparentPos is an integer position handled like the others: a cached field on read,
		/// and a guarded, retried write through set_TransparentPos with rollback under
		/// PropertyId.CadWizardFormat_TransparentPos.
		/// </summary>
		[Documentation("Used to store the position of the transparent column in an ASCII Centroid CAD file.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TransparentPos
        {
            get
            {
                return _fieldTransparentPos;
            }
            set
            {
                // Equal values skip everything, so repeated assignments of the same position cost
                // no server traffic.
                if( !_fieldTransparentPos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // This object's OID and the new position go to the server
                                        // before the local field is touched.
                                        GetChannel().set_TransparentPos(  OID, value );
                                        // The rollback record receives the old position under the
                                        // TransparentPos id.
                                        RollbackManager.Set( _fieldTransparentPos , PropertyId.CadWizardFormat_TransparentPos , this );
                                        _fieldTransparentPos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // Logged with the property name, then rethrown to the caller.
                                    Logger.DoLog( "CadWizardFormat:int TransparentPos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// MappingDataPos follows the same integer pattern through set_MappingDataPos and
		/// PropertyId.CadWizardFormat_MappingDataPos. It is a plain position value, separate from
		/// the MappingRules coupler below.
		/// </summary>
		[Documentation("Position of the mapping data.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MappingDataPos
        {
            get
            {
                return _fieldMappingDataPos;
            }
            set
            {
                if( !_fieldMappingDataPos.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // Remote write first, so a failure leaves both the field
                                        // and the rollback record as they were.
                                        GetChannel().set_MappingDataPos(  OID, value );
                                        // Prior value recorded before the assignment on the next
                                        // line.
                                        RollbackManager.Set( _fieldMappingDataPos , PropertyId.CadWizardFormat_MappingDataPos , this );
                                        _fieldMappingDataPos = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // Any exception other than the two communication types ends
                                    // the write here.
                                    Logger.DoLog( "CadWizardFormat:int MappingDataPos: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// Unlike the integer properties, this coupler keeps two pieces of state:
		/// _fieldMappingRulesId, the stored reference, and _fieldMappingRules, the object built
		/// from it when first read. TypeConverter(ExpandableObjectConverter) lets a property grid
		/// expand the referenced object's own properties beneath this entry.
		/// </summary>
		[Documentation("Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
        [Model(true)]
        [DefaultValue(null)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Coupler)]
        public CadImportMappingRule MappingRules
        {
            get
            {
                // The try exists only for logging: any failure while building the object is logged
                // and rethrown.
                try{

                // Lazy load: the object is built only while the cache is empty, and only when the
                // id is loaded; otherwise the getter returns null.
                if(  _fieldMappingRules == null )
                    {
                        if(  _fieldMappingRulesId.IsLoaded )
                        {
                            // Builds the object from the coupler id within this SessionInstance
                            // and caches it, so later reads skip this call.
                            _fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(  SessionInstance, _fieldMappingRulesId);
                        }
                    }

                return _fieldMappingRules;
                }
                catch( Exception  ex)
                {
                    // Getter failures are logged with this message and passed on unchanged.
                    Logger.DoLog( "CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex );
                    throw;
                }
            }
            set
            {
                // Worked cases: with an empty cache, an unloaded id and a null value, the test is
                // false and nothing happens. With an empty cache, a loaded id and a null value, it
                // passes, so a reference known only by its id can still be cleared. With A cached
                // and A assigned, the Equals test fails and nothing is sent.
                if(  (_fieldMappingRules == null || !_fieldMappingRules.Equals( value )) && (_fieldMappingRulesId.IsLoaded || value != null ))
                {
                    // Runs before the transaction opens, so if it throws, no scope exists and no
                    // remote call is made.
                    ValidateObjectSessionInstances(  value );
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     // Same alive check and probe path as the integer setters.
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // Two different server calls are used: a non-null value is
                                        // sent as its OID through set_MappingRulesRef, while null
                                        // goes through set_MappingRules.
                                        if(  value != null )
                                        {
                                            GetChannel().set_MappingRulesRef(  OID, value.OID );
                                            // Keeps the stored id in step with the object about to
                                            // be cached, so both halves of the coupler point at
                                            // the same target.
                                            _fieldMappingRulesId.SetOID(value.OID, SessionInstance);
                                            // Records the previous object, not its id, under the
                                            // Ref property id. It runs before the cache is
                                            // overwritten, so the old reference is the one kept.
                                            RollbackManager.Set( _fieldMappingRules , PropertyId.CadWizardFormat_MappingRulesRef , this );
                                            _fieldMappingRules = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_MappingRules(  OID, null );
                                            // When clearing, the stored id is set to 0 together
                                            // with the null cache.
                                            _fieldMappingRulesId.SetOID( 0, SessionInstance);
                                            // The null branch records the old object under the
                                            // same Ref id as the non-null branch, so either kind
                                            // of change is undone the same way.
                                            RollbackManager.Set( _fieldMappingRules , PropertyId.CadWizardFormat_MappingRulesRef , this );
                                            _fieldMappingRules = null;
                                        }
                                        // Set after either branch succeeds, before leaving the
                                        // loop.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // Uses the same message text as the getter, so a log entry
                                    // alone does not tell whether a read or a write failed.
                                    Logger.DoLog( "CadWizardFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// TopOffsetX is the double-valued member of this part and otherwise follows the integer
		/// pattern, using set_TopOffsetX and PropertyId.CadWizardFormat_TopOffsetX.
		/// </summary>
		[Documentation("Top offset X")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TopOffsetX
        {
            get
            {
                return _fieldTopOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So assigning
                // NaN over NaN, or -0.0 over 0.0, sends nothing to the server.
                if( !_fieldTopOffsetX.Equals(  value ))
                {
                using(  TransactionScope  scope =  new  TransactionScope(  SessionInstance ))
                    {
                        for(   int reconnectRetry = 0; reconnectRetry <  SessionInstance.MaxNumberOfRetryAttempts; reconnectRetry ++)
                            {
                            try
                                {
                                     if( SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false )
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,  ref reconnectRetry );
                                    }
                                    else
                                    {
                                        // The offset goes to the server before the local field
                                        // changes.
                                        GetChannel().set_TopOffsetX(  OID, value );
                                        // Must precede the assignment so the previous offset, for
                                        // example 1.5 when setting 2.0, is what gets recorded.
                                        RollbackManager.Set( _fieldTopOffsetX , PropertyId.CadWizardFormat_TopOffsetX , this );
                                        _fieldTopOffsetX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch ( CommunicationException comEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, comEx, SessionInstance );
                                }
                                catch ( SocketException socketEx )
                                {
                                    ReliableChannelHelper.HandleCommunicationError(  ref reconnectRetry, socketEx, SessionInstance );
                                }
                                catch( Exception  ex)
                                {
                                    // The log message includes the type and property name, then
                                    // the exception is rethrown and the scope is disposed
                                    // uncommitted.
                                    Logger.DoLog( "CadWizardFormat:double TopOffsetX: Got exception!", Logger.LogLevel.Error, ex );
                                    throw;
                                }
                            }
                        scope.Commit();
                    }
                }
            }
        }


        #endregion
    }
}
