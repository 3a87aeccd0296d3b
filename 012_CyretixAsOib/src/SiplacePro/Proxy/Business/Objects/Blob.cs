/*
 * Client-side proxy for one binary-data object held by a remote service. It keeps a local copy of
 * five properties and sends every change on to the service. Constructors ask the service to create
 * or load the object and pass the returned data record to LoadData, which fixes the OID, registers
 * the object in the session cache and copies the fields. Each setter calls the service first, then
 * records the previous value with RollbackManager, and only then updates the field; IUndo.Undo
 * later swaps recorded values back. Incoming update notifications overwrite the same fields with
 * versioned values. Nearly every remote call runs in a retry loop driven by the session's liveness
 * flag and retry limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Soap=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.SOAP;
    using Cyretix.As.Oib.Common.Proxy.Logging;
	using Ctx = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Context;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Sdo = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	
	using System.ComponentModel;
    using System.ServiceModel;
    using System.Windows.Forms;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    /// <summary>
    /// Marked serializable so instances can pass through .NET serialization; the
    /// IDeserializationCallback hook below reattaches a deserialized copy to a session. The class
    /// is sealed, so per-type extension happens through the On-prefixed hook methods it calls
    /// rather than through subclassing.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
public sealed class Blob : ServerObjectBase ,
    System.Runtime.Serialization.IDeserializationCallback, 
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, 
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Runs after the whole object graph is deserialized. The session must be set first,
        /// because the cache registration and the parent rebuild both go through it.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender){
            // Set the current active session
            SetSessionInstance( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization );
            // Add to Cache if needed
            if (this._session != null && this.IsResourceObject)
            {
                // Only resource objects are put back into the static part of the cache, keyed by
                // OID_Long. If no session is available, the object is left out of the cache but
                // its parents are still rebuilt.
                this._session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            //Set parents based on current hierarchy on spi-object
            SetParentsAfterDeserialization();    
        }



        #region Member Variable

        /// <summary>
        /// Cached copy of the blob type, stored as the enum cast of the record's Type_Int. It is
        /// overwritten by LoadData, by the Type setter, by update notifications and by Undo.
        /// </summary>
        private BlobType _fieldType;
        
        /// <summary>
        /// Cached base type, cast from BaseTypeID_Int in the same way; the DefaultValue attribute
        /// on the property marks Undefined as its default.
        /// </summary>
        private ResourceIDs _fieldBaseTypeID;
        
        /// <summary>
        /// Starts as an empty string so the setter's Equals comparison has a non-null target before
        /// the first LoadData.
        /// </summary>
        private System.String _fieldCustomFormat = "";
        
        /// <summary>
        /// Cached custom version string; empty until LoadData copies the record's value.
        /// </summary>
        private System.String _fieldCustomVersion = "";
        
        /// <summary>
        /// Cached application path string; empty until LoadData copies the record's value.
        /// </summary>
        private System.String _fieldDefaultApplication = "";
        #endregion
        
        #region Constructors

/// <summary>
/// Creates a new object in the session's temporary folder for this type, then loads the record the
/// service returns. The whole remote exchange is wrapped in a TransactionScope that is committed
/// only at the end.
/// </summary>
[ System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyArch.Session session) if you are connecting to more than one adapter.")]public Blob()
{
// The scope covers both the temp-folder lookup and the create call, so both belong to one unit on
// the session.
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
// retryAttempt changes only through the two helper calls that take it by ref. The loop therefore
// ends by break after success, by a rethrown non-communication exception, or when a helper raises
// the count to MaxNumberOfRetryAttempts. If the limit is reached without success, nothing is
// thrown here and control continues to Commit without LoadData having run.
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
// When the session marks the service as down and is not initializing, the helper probes the
// connection, and continue skips the remote call for this pass. During initialization the check is
// bypassed and the call goes straight to the service.
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// Get Temp Folder
long nFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Blob ).OID_Long;LoadData( GetChannel().CreateFromFolder_Long( nFolderOid ));
// The service is flagged alive only after a full successful round trip, so later calls skip the
// liveness probe.
SessionInstance.IsServiceAlive = true;
// Success leaves the loop at once. CommunicationException and SocketException fall to the helper,
// which decides whether another pass follows; any other exception is logged and rethrown.
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
// Reached on success and also when retries run out. A rethrown exception leaves the using block
// before this line, so the scope is disposed without Commit having been called.
scopeTrans.Commit(); }
}

/// <summary>
/// Creates the object directly in the given folder instead of the temp folder. The folder's
/// OID_Long is read inside the try, so a null folder raises an exception that the catch-all logs
/// and rethrows.
/// </summary>
[ System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BlobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]public Blob( Folder folder )
{using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// The service returns the new object's data record, and LoadData turns it into this proxy's state.
LoadData( GetChannel().CreateFromFolder_Long(folder.OID_Long));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyBiz.Folder folder): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
// Same commit rule as above: skipped only when an exception escapes the loop.
scopeTrans.Commit(); }
}

/// <summary>
/// Like the parameterless form, but the temp-folder object is created with an initial name and user
/// text in the same service call.
/// </summary>
[ System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]public Blob( System.String strName, System.String strUserText )
{
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// Get Temp Folder
long nFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Blob ).OID_Long;LoadData( GetChannel().CreateFromFolderWithNameUserText_Long( nFolderOid, strName, strUserText ));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(string strName,string strUserText): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Creates the object in the given folder with a name and user text; this is the folder variant of
/// the constructor above.
/// </summary>
[ System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]public Blob( Folder folder , System.String strName, System.String strUserText )
{using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
LoadData( GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Creates the object in the given folder with only a name, using the name-only service call.
/// </summary>
[ System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]public Blob( Folder folder , System.String strName )
{using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
LoadData( GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Temp-folder creation as in the parameterless form, but with the session passed explicitly to the
/// base constructor.
/// </summary>
public Blob(ProxyArch.Session session) : base( session )
{
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// Get Temp Folder
long nFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Blob ).OID_Long;LoadData( GetChannel().CreateFromFolder_Long( nFolderOid ));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Creates the object in the given folder using the explicitly passed session.
/// </summary>
public Blob( Folder folder , ProxyArch.Session session) : base( session )
{using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
LoadData( GetChannel().CreateFromFolder_Long(folder.OID_Long));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Temp-folder creation with a name and user text, on the explicitly passed session.
/// </summary>
public Blob( System.String strName, System.String strUserText , ProxyArch.Session session) : base( session )
{
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// Get Temp Folder
long nFolderOid = SessionInstance.GetTempFolder( ObjectServerType.Blob ).OID_Long;LoadData( GetChannel().CreateFromFolderWithNameUserText_Long( nFolderOid, strName, strUserText ));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(string strName,string strUserText, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Folder, name and user text on an explicit session.
/// </summary>
public Blob( Folder folder ,  System.String strName, System.String strUserText ,  ProxyArch.Session session)
 : base( session )
{using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
LoadData( GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Folder and name on an explicit session; it calls the same name-only service operation as the
/// obsolete folder-and-name form.
/// </summary>
public Blob( Folder folder , System.String strName , ProxyArch.Session session)
 : base( session )
{using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
LoadData( GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
scopeTrans.Commit(); }
}

/// <summary>
/// Wraps an existing object by OID. Unlike the public constructors, no TransactionScope is opened
/// around the load.
/// </summary>
internal Blob( long nOid, ProxyArch.Session session) : base (session)
{
Load( nOid );
}

/// <summary>
/// Wraps an existing object addressed by path, loaded through the string overload of LoadNi.
/// </summary>
internal Blob( string strPath, ProxyArch.Session session) : base (session)
{
Load( strPath );
}

/// <summary>
/// Builds the proxy from a data record the caller already holds, so no service call is made.
/// </summary>
internal Blob( Sdo.Blob data, ProxyArch.Session session) : base (session)
{
LoadData( data );
}
/// <summary>
/// Uses a hard cast, so a record that is not a Blob record throws InvalidCastException.
/// LoadDataFromBase, by contrast, ignores such a record.
/// </summary>
internal Blob( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session) : base (session)
{
LoadData( (Sdo.Blob)data );
}

        #endregion
        #region Load Methods

/// <summary>
/// Fetches the record by OID in the shared retry loop and hands it to LoadData. As with the
/// constructors, running out of attempts returns without loading and without throwing.
/// </summary>
private void Load( long nOid)
{
	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// LoadNi_Long returns the full data record, and LoadData applies it under the object lock.
LoadData( GetChannel().LoadNi_Long( nOid ));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob.Load(int nOid): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
}

/// <summary>
/// Path-based counterpart of the OID load, with the same retry and logging behaviour.
/// </summary>
private void Load( string strPath )
{
	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
LoadData( GetChannel().LoadNi( strPath ));
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob.Load(string strPath): Got exception!",Logger.LogLevel.Error, ex); throw;}
}
}

       #endregion
        #region LoadData Methods

   /// <summary>
   /// Entry point used with records typed as the common base class. A record of another type is
   /// skipped silently rather than raising an error.
   /// </summary>
   internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
{
Sdo.Blob objectData = data as Sdo.Blob;if (objectData!=null)
{ LoadData( objectData ); }
}

/// <summary>
/// Applies a service record to this proxy. It can be called again for reloads and is serialized by
/// LockObject, so concurrent loads cannot interleave their field writes.
/// </summary>
internal void LoadData( Sdo.Blob data)
{
// The lock covers the early return, the OID mapping, the cache registration and all field copies.
lock (LockObject)
{
// A resource object that is already loaded is never refreshed. For such objects, a second
// LoadData, and therefore Reload, leaves every field as it is.
Logger.DoLog("Loading Blob with OID: {0}", new object[] { data.OID_Long });if (IsLoaded && IsResourceObject) { return; }
// IsLoaded stays false if any later step throws, because it is set back to true only as the final
// statement.
IsLoaded = false;
// check to see which dual id differs from the one that was created. This is used to match prior to commit.
if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
{
     // Negative OIDs found in the session's MapOids are replaced before use. For example, a record
     // carrying -5 with MapOids[-5] = 1234 is stored, and later cached, under 1234. The record
     // itself is changed too, so base.LoadData sees the mapped OID.
     data.OID_Long = SessionInstance.MapOids[data.OID_Long];
}
// The OID must be set before the cache registration below, which keys on OID_Long.
SetOid(data.OID_Long);
// Call base property
base.LoadData(data);
// Registers this proxy as a named object under its final OID.
SessionInstance.ObjectCache.AddNamedObject( OID_Long, this );
// Integer fields from the record are cast straight to the enums with no range check, and the
// strings are copied as they come.
this._fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;this._fieldType = (BlobType)data.Type_Int;this._fieldCustomFormat = data.CustomFormat;this._fieldCustomVersion = data.CustomVersion;this._fieldDefaultApplication = data.DefaultApplication;
// Set new Type to increase performance of sub object access (downcast was required before)
UpdateObjectType( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Blob );
// The completion hook runs before IsLoaded turns true, so code in the hook still sees the object
// as loading.
OnLoadDataComplete( data );IsLoaded = true;}
}

/// <summary>
/// Single-attempt reload with no liveness check or retry loop. Any failure is logged and rethrown
/// to the caller.
/// </summary>
internal override void ReloadInitialize()
{
try
{Sdo.Blob data = GetChannel().LoadNi_Long( OID_Long ); LoadData( data );SessionInstance.IsServiceAlive = true;}
catch (Exception ex) {Logger.DoLog("Blob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}

/// <summary>
/// Fetches the current record in the retry loop and reapplies it. For an already loaded resource
/// object, LoadData returns early, so nothing changes.
/// </summary>
public override void Reload()
{
	int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{
try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// The record is reloaded by the current OID_Long, which may be a value that LoadData remapped.
Sdo.Blob data = GetChannel().LoadNi_Long( OID_Long ); LoadData( data );SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (Exception ex) {Logger.DoLog("Blob.Reload(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}
}
        #endregion

        #region Properties

/// <summary>
/// The binary content is not cached in a field. Every read and every write is a direct service call
/// without the retry loop, and writes add no rollback entry.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Blob streamStream functions as a buffer to hold binary data (image file information).  For non-automation clients only (e.g. C++)")]
public System.IO.MemoryStream StreamIO {
    // Each read fetches the content as a string from the service and converts it into a new
    // MemoryStream.
    get { return Helper.ConvertStringToStream(GetChannel().get_StreamIO_Long(OID_Long)); }
    set
{
try
{
// The stream is converted before the scope opens, so a conversion failure is logged and rethrown
// without any remote call.
string streamData = Helper.ConvertStreamToString(value);
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
// call service
GetChannel().set_StreamIO_Long(OID_Long, streamData);
// Committed only after set_StreamIO_Long returns; a service exception skips the commit and goes to
// the outer catch.
scopeTrans.Commit(); }
}
catch ( Exception ex ){ Logger.DoLog("Blob:System.IO.Stream StreamIO: Got exception!", Logger.LogLevel.Error, ex ); throw; }
    }
}

/// <summary>
/// Cached property, read locally and written through the service. Setting it on a resource object
/// is ignored with a warning.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( PropertyType.Primitive ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("BaseTypeID")]
[System.ComponentModel.DefaultValue(ResourceIDs.Undefined)]
public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID {
    // Returns the cached value with no service call; it is kept current by LoadData, notifications
    // and Undo.
    get { return _fieldBaseTypeID; }
    set
{
// Resource objects are read-only through this proxy: the setter logs a warning and makes no call.
if(IsResourceObject){Logger.DoLog("Blob.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);return;}
// prevents stack overflow when using binding!!!
if (_fieldBaseTypeID.Equals(value)) {return;}
// The equality check above runs first, so an unchanged value opens no scope and makes no remote
// call.
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}

// call service
GetChannel().set_BaseTypeID_Int_Long(OID_Long,(int)value);

// add property to RollbackManager
RollbackManager.Set(_fieldBaseTypeID, PropertyId.Blob_BaseTypeID, this);
                 // update actual field
_fieldBaseTypeID = value;
// The rollback entry is made only after the service accepted the value and holds the old field
// value, so an undo restores what was there before the set.
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}

            // Committed after the loop; as in the constructors, running out of attempts still
            // reaches this line with the field unchanged.
            scopeTrans.Commit(); }
    }
}

/// <summary>
/// Same pattern as BaseTypeID: service call, then rollback entry, then field update, and resource
/// objects are left unchanged.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( PropertyType.Primitive ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Blob type. Returns constants associated with five different Blob (binary file) image types.")]
[System.ComponentModel.DefaultValue(BlobType.Blob)]

public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType Type {
    // Returns the cached type without a service round trip.
    get { return _fieldType; }
    set
{
// Ignored on resource objects, with a warning, exactly like the other cached setters.
if(IsResourceObject){Logger.DoLog("Blob.Type: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);return;}
// prevents stack overflow when using binding!!!
if (_fieldType.Equals(value)) {return;}
// The enum is sent to the service as its integer value, through set_Type_Int_Long.
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}

// call service
GetChannel().set_Type_Int_Long(OID_Long,(int)value);

// add property to RollbackManager
RollbackManager.Set(_fieldType, PropertyId.Blob_Type, this);
                 // update actual field
_fieldType = value;
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:ProxyBizTypes.BlobType Type: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}

            scopeTrans.Commit(); }
    }
}

/// <summary>
/// String property cached locally. The RangeValue attribute records 50 as its range, while the
/// setter itself sends the value as it is.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( PropertyType.Primitive ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines a custom data format of the blob data.")]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50) ]
[System.ComponentModel.DefaultValue("")]

public System.String CustomFormat {
    // Returns the cached string; it is empty until loaded.
    get { return _fieldCustomFormat; }
    set
{
// Resource-object guard, then an equality check against the cached string before any remote work.
if(IsResourceObject){Logger.DoLog("Blob.CustomFormat: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);return;}
// prevents stack overflow when using binding!!!
if (_fieldCustomFormat.Equals(value)) {return;}
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}

// call service
GetChannel().set_CustomFormat_Long(OID_Long,value);

// add property to RollbackManager
RollbackManager.Set(_fieldCustomFormat, PropertyId.Blob_CustomFormat, this);
                 // update actual field
_fieldCustomFormat = value;
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:string CustomFormat: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}

            scopeTrans.Commit(); }
    }
}

/// <summary>
/// Same cached-string pattern as CustomFormat, with its own PropertyId for rollback and
/// notifications.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( PropertyType.Primitive ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines a custom version of the blob data.")]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50) ]
[System.ComponentModel.DefaultValue("")]

public System.String CustomVersion {
    // Cached value, refreshed by LoadData and by update notifications.
    get { return _fieldCustomVersion; }
    set
{
if(IsResourceObject){Logger.DoLog("Blob.CustomVersion: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);return;}
// prevents stack overflow when using binding!!!
if (_fieldCustomVersion.Equals(value)) {return;}
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}

// call service
GetChannel().set_CustomVersion_Long(OID_Long,value);

// add property to RollbackManager
RollbackManager.Set(_fieldCustomVersion, PropertyId.Blob_CustomVersion, this);
                 // update actual field
_fieldCustomVersion = value;
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:string CustomVersion: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}

            scopeTrans.Commit(); }
    }
}

/// <summary>
/// Cached path string with a RangeValue of 1024. It follows the same resource guard, equality check
/// and service-first update order as the other setters.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType( PropertyType.Primitive ) ]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Path to an application that can be used to view or edit the data.")]
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1024) ]
[System.ComponentModel.DefaultValue("")]

public System.String DefaultApplication {
    // Returns the cached path without contacting the service.
    get { return _fieldDefaultApplication; }
    set
{
if(IsResourceObject){Logger.DoLog("Blob.DefaultApplication: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);return;}
// prevents stack overflow when using binding!!!
if (_fieldDefaultApplication.Equals(value)) {return;}
using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}

// call service
GetChannel().set_DefaultApplication_Long(OID_Long,value);

// add property to RollbackManager
RollbackManager.Set(_fieldDefaultApplication, PropertyId.Blob_DefaultApplication, this);
                 // update actual field
_fieldDefaultApplication = value;
SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:string DefaultApplication: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}

            scopeTrans.Commit(); }
    }
}

/// <summary>
/// Not cached: every read asks the service. The Model(false) attribute sets it apart from the
/// cached Model(true) properties.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false) ]

public System.Boolean IsCustomObject {
    get {
        // The default that is returned when the retry limit is reached without an answer, so false
        // can also mean that no answer came.
        System.Boolean returnValue = false;
        
        int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// A successful answer also sets the session's alive flag.
returnValue = GetChannel().get_IsCustomObject_Long(OID_Long);SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}
        // Returns either the service answer or the false default.
        return returnValue;
    }
}

/// <summary>
/// Read-only value fetched from the service on every access, with no local copy.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false) ]

public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseResourceObjectId {
    get {
        // Undefined is returned if the retry loop ends without a successful call.
        ResourceIDs returnValue = ResourceIDs.Undefined;
        
        int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// The integer from the service is cast to the enum without validation.
returnValue = (ResourceIDs)( GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long) );SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}
        return returnValue;
    }
}

/// <summary>
/// A service-side value with no local field: reads and writes both go straight to the service.
/// </summary>
[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false) ]

public System.String String {
    get {
        // null is returned when the attempts run out, which is different from an empty string sent
        // by the service.
        System.String returnValue = null;
        
        int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// Each read is a remote call inside the retry loop.
returnValue = GetChannel().get_String_Long(OID_Long);SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:string String: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}
        return returnValue;
    }
    // Unlike the cached setters, there is no resource-object guard, no equality check, no rollback
    // entry and no local field update.
    set {
        using ( TransactionScope scopeTrans = new TransactionScope( SessionInstance ) ) 
{
int retryAttempt=0;
while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
{try{
// call service
if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
{Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);continue;}
// The value is passed to the service as it is, null included.
GetChannel().set_String_Long(OID_Long,value);SessionInstance.IsServiceAlive = true;
break;}
catch (System.ServiceModel.CommunicationException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch (System.Net.Sockets.SocketException ex)
{Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);}
catch ( Exception ex ){ Logger.DoLog("Blob:string String: Got exception!", Logger.LogLevel.Error, ex ); throw; }
}

            // Committed after the loop ends, whether by success or by running out of attempts.
            scopeTrans.Commit(); }
    }
}
        #endregion
    #region Type Channel Methodes
/// <summary>
/// Returns the typed service channel that SessionManager keeps for this session under the "IBlob"
/// key. Every remote call in this class goes through it.
/// </summary>
private IBlob GetChannel()
{
return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IBlob>( "IBlob",SessionInstance
);
}

/// <summary>
/// Exposes the same channel through IProxy for code that only knows the interface.
/// </summary>
object IProxy.GetProxy()
{
return GetChannel();
}
    #endregion

    #region Notification Processing Methodes (called from Notification Receiver)

/// <summary>
/// Creation of sub-objects is left entirely to the custom hook; this type handles none itself.
/// </summary>
internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
{int typeId = notificationCreate.AID_Int;
OnCustomProcessCreateNotification(notificationCreate);
}

/// <summary>
/// Returns whatever the custom hook decides about the deleted sub-object.
/// </summary>
internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
{return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
}

/// <summary>
/// Applies each packet in order. Packets for this type's five properties update the cached fields
/// with their version, and all other packets go to the custom hook.
/// </summary>
internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
{foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
{ int version = updatePacket.Version;
// The packet's integer id is cast to PropertyId to choose the field to update.
switch ((PropertyId)updatePacket.PropertyId_Int) 
{

        case PropertyId.Blob_BaseTypeID:
        
             // NewValue is cast straight to the field type, so a packet carrying a value of the
             // wrong type throws here and stops the remaining packets.
             this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs>
             (PropertyId.Blob_BaseTypeID, version, ref this._fieldBaseTypeID, (ResourceIDs)updatePacket.NewValue);     break;

        case PropertyId.Blob_Type:
        
             this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobType>
             (PropertyId.Blob_Type, version, ref this._fieldType, (BlobType)updatePacket.NewValue);     break;

        case PropertyId.Blob_CustomFormat:
        
             this.SetVersionAndUpdate<System.String>
             (PropertyId.Blob_CustomFormat, version, ref this._fieldCustomFormat, (string)updatePacket.NewValue);     break;

        case PropertyId.Blob_CustomVersion:
        
             this.SetVersionAndUpdate<System.String>
             (PropertyId.Blob_CustomVersion, version, ref this._fieldCustomVersion, (string)updatePacket.NewValue);     break;

        case PropertyId.Blob_DefaultApplication:
        
             this.SetVersionAndUpdate<System.String>
             (PropertyId.Blob_DefaultApplication, version, ref this._fieldDefaultApplication, (string)updatePacket.NewValue);     break;
		// Packets for properties this type does not cache, including inherited ones, are handled
		// by the custom update hook.
		default:
			OnCustomProcessUpdateNotification(updatePacket);break;	//Fire Update or delete event!
    	}
	}
}

    #endregion
    #region Interface Methodes

/// <summary>
/// Legacy int overload; it widens the OID to long and forwards.
/// </summary>
[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override IObject FindObject(int nOid)
{return FindObject( (long)nOid );
}
/// <summary>
/// Wraps InternalFindObject with debug-level entry logging, error logging and a result log in the
/// finally block. The found object, or null, is returned unchanged.
/// </summary>
public override IObject FindObject(long nOid)
{IObject returnValue = null;
if (Logger.IsDebugEnabled){ Logger.DoLog("Starting {1}:FindObject({0})",new object[]{nOid, ToString()});}
try {
 returnValue = InternalFindObject(nOid); }
catch ( Exception ex ) {Logger.DoLog("Blob.FindObject(): Got exception!", Logger.LogLevel.Error, ex); throw;} 
finally { if ( returnValue != null) {Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[]{nOid, returnValue.GetType().Name, ToString()});} else {Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[]{nOid, ToString()});}}
// null means neither this object nor any of its sub-objects has the OID.
return returnValue;
}

[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override IObject FindObjectDeep(int nOid)
{return FindObjectDeep((long)nOid);
}
public override IObject FindObjectDeep(long nOid)
{IObject returnValue = null;
if (Logger.IsDebugEnabled){ Logger.DoLog("Starting {1}:FindObjectDeep({0})",new object[]{nOid, ToString()});}
try {
 returnValue = InternalFindObjectDeep(nOid); }
catch ( Exception ex ) {Logger.DoLog("Blob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw;} 
finally { if ( returnValue != null) {Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[]{nOid, returnValue.GetType().Name, ToString()});} else {Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[]{nOid, ToString()});}}
return returnValue;
}

/// <summary>
/// A null dictionary is rejected before any logging or traversal. The finally block logs the
/// dictionary's Count after the traversal, including entries that were in it before the call.
/// </summary>
public override void GetChildServerObjects(System.Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
{if ( dictServerObjects == null ) {throw new System.ArgumentNullException("dictServerObjects");}
if (Logger.IsDebugEnabled){ Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",new object[]{bOnlyIncludeLoaded, nHierarchyLevel, ToString()});}
try {
 InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
catch ( Exception ex ) {Logger.DoLog("Blob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;} 
finally { Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count});}
}

/// <summary>
/// Rejects a null list, then lets the internal method append this object's sub-objects.
/// </summary>
public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
{if ( childObjects == null ) {throw new System.ArgumentNullException("childObjects");}
try {
 InternalGetChildSubObjects(childObjects); }
catch ( Exception ex ) {Logger.DoLog("Blob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;} 
}

[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override IObject FindServerObject(int nServerObjectId)
{return FindServerObject((long)nServerObjectId);
}
/// <summary>
/// Logged wrapper around InternalFindServerObject, with the same null-means-not-found rule as
/// FindObject.
/// </summary>
public override IObject FindServerObject(long nServerObjectId)
{IObject returnValue = null;
if (Logger.IsDebugEnabled){ Logger.DoLog("Starting {1}:FindServerObject({0})",new object[]{nServerObjectId, ToString()});}
try {
 returnValue = InternalFindServerObject(nServerObjectId); }
catch ( Exception ex ) {Logger.DoLog("Blob.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw;} 
finally { if ( returnValue != null) {Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[]{nServerObjectId, returnValue.GetType().Name, ToString()});} else {Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[]{nServerObjectId, ToString()});}}
return returnValue;
}

[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override bool IsReferencedInHierarchy(int nOid)
{return IsReferencedInHierarchy((long)nOid);
}
/// <summary>
/// Returns true when this object or something it reaches holds the OID; exceptions are logged and
/// rethrown.
/// </summary>
public override bool IsReferencedInHierarchy(long nOid)
{bool returnValue = false;
if (Logger.IsDebugEnabled){ Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})",new object[]{nOid, ToString()});}
try {
 returnValue = InternalIsReferencedInHierarchy(nOid); }
catch ( Exception ex ) {Logger.DoLog("Blob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw;} 
finally { Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[]{nOid, returnValue, ToString()});}
return returnValue;
}
    #endregion
    #region IUndo Members

/// <summary>
/// Swaps the cached field with the value stored in the undo operation, without any service call. It
/// then stores the replaced value back, so a second Undo of the same operation redoes the change.
/// </summary>
void IUndo.Undo(UndoOperation operation)
{// Undo Property
// Only the first property of the operation is used; an empty operation would fail at this indexer.
UndoProperty undoProp = operation[0];
PropertyId propertyId = undoProp.Id;
object value = undoProp.Value;
switch(propertyId)
{
case PropertyId.Blob_BaseTypeID:
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBaseTypeID + "] Orig Value = [" + value + "].","Undo");
// Example: with _fieldBaseTypeID = A and a stored value of B, the field becomes B and the stored
// value becomes A.
object backupVarBaseTypeID = _fieldBaseTypeID;this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)value; value = backupVarBaseTypeID;break;
case PropertyId.Blob_Type:
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldType + "] Orig Value = [" + value + "].","Undo");
object backupVarType = _fieldType;this._fieldType = (BlobType)value; value = backupVarType;break;
case PropertyId.Blob_CustomFormat:
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCustomFormat + "] Orig Value = [" + value + "].","Undo");
string backupVarCustomFormat = _fieldCustomFormat;this._fieldCustomFormat = (string)value; value = backupVarCustomFormat;break;
case PropertyId.Blob_CustomVersion:
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldCustomVersion + "] Orig Value = [" + value + "].","Undo");
string backupVarCustomVersion = _fieldCustomVersion;this._fieldCustomVersion = (string)value; value = backupVarCustomVersion;break;
case PropertyId.Blob_DefaultApplication:
Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDefaultApplication + "] Orig Value = [" + value + "].","Undo");
string backupVarDefaultApplication = _fieldDefaultApplication;this._fieldDefaultApplication = (string)value; value = backupVarDefaultApplication;break;
	default:
		// Properties not cached here go to the custom undo hook, whose return value is stored for
		// the next swap.
		value = OnCustomUndo(propertyId, value);break;
}
// revert value
undoProp.Value = value;}
    #endregion
    #region Internal Methods
    

[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override IObject InternalFindObject(int nOid)
{return InternalFindObject( (long)nOid );
}
/// <summary>
/// Checks this object first, then searches its direct sub-objects.
/// </summary>
public override IObject InternalFindObject(long nOid)
{try
{if ( OID_Long == nOid ) {return this;}return InternalFindSubObject(nOid);}
catch (Exception ex) {Logger.DoLog("Blob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}


[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override IObject InternalFindObjectDeep(int nOid)
{return InternalFindObjectDeep((long)nOid);
}
/// <summary>
/// Same self-check, then a deep search through the hook.
/// </summary>
public override IObject InternalFindObjectDeep(long nOid)
{try
{if ( OID_Long == nOid ) {return this;}return OnInternalFindObjectDeep(nOid);}
catch (Exception ex) {Logger.DoLog("Blob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}


[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override IObject InternalFindServerObject(int nServerObjectId)
{return InternalFindServerObject((long)nServerObjectId);}
/// <summary>
/// A server object matches on its OID; otherwise the search goes to the hook.
/// </summary>
public override IObject InternalFindServerObject(long nServerObjectId)
{try
{if ( OID_Long == nServerObjectId ) {return this;}return OnInternalFindServerObject(nServerObjectId);}
catch (Exception ex) {Logger.DoLog("Blob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw;}}

/// <summary>
/// The level is raised before the hook runs, so a call with 0 reaches the hook with 1. Each nesting
/// step therefore adds one.
/// </summary>
public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
{try
{nHierarchyLevel++;OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);}
catch (Exception ex) {Logger.DoLog("Blob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}

/// <summary>
/// Collection of sub-objects is left entirely to the hook.
/// </summary>
public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
{try
{OnInternalGetChildSubObjects(childObjects);}
catch (Exception ex) {Logger.DoLog("Blob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}


[ System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override bool InternalIsReferencedInHierarchy(int nOid)
{return InternalIsReferencedInHierarchy((long)nOid);
}
/// <summary>
/// This object's own OID counts as referenced, so the hook is consulted only for other OIDs.
/// </summary>
public override bool InternalIsReferencedInHierarchy(long nOid)
{try
{if ( OID_Long == nOid ) {return true;}return OnInternalIsReferencedInHierarchy(nOid);}
catch (Exception ex) {Logger.DoLog("Blob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw;}
}
    #endregion

    }



}
