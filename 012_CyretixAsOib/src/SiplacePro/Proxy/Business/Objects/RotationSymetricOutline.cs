using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using sdConnectBusinessContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using sdConnectUndoContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.UndoArchitecture;
using sdConnectArchContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using sdConnectContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using sdConnectTypeContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using sdConnectCommonContr = Cyretix.As.Oib.SiplacePro.Contracts.Data.Common;
using sdConnect = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using serviceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using sdConnectAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using sdConnectObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using sdConnectRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using sdConnectInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using sdConnectCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using sdConnectPTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using sdConnectArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using sdConnectLayouts = Cyretix.As.Oib.SiplacePro.Proxy.UI.GUI.Layouts;
using sdConnectHelp = Cyretix.As.Oib.SiplacePro.Proxy.UI.GUI.Help;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
 /// <summary>
 /// <p>
 /// RotationSymetricOutline
 /// </p>
 /// <p>
 /// 	<h4>Description of the Object</h4>
 /// 	<hr>
 /// 	<p>
 /// 		RotationSymetricOutline describes the outline of a placing tool,
 /// 		which is optimal for an exact placing with non-circular symetric nozzles.
 /// 	</p>
 /// 	<p>
 /// 		It is obsolete on new machines.
 /// 	</p>
 /// 	<h4>Opportunities for Construction</h4>
 /// 	<hr>
 /// 	This object has the following opportunities for construction.
 /// 	<list type="bullet">
 /// 		<item>
 /// 			<b>DIRECT_CONSTRUCTION</b>
 /// 			<br />
 /// 			<code>using (Session session = SessionManager.CreateNewSession())
 ///{
 ///  SingleBase obj = new SingleBase(session);
 ///}</code>
 /// 			This will create a new empty object.
 /// 		</item>
 /// 	</list>
 /// </p>
 /// </summary>
[Serializable] public sealed class RotationSymetricOutline : sdConnect.NonServerObjectBase, IDeserializationCallback, sdConnectInterface.IProxy, sdConnectInterface.IUndo
{
private sdConnectCollections.ListProxy<RotationSymetricInterpolationPoint> _fieldInterpolationPoints;
/// <summary>
/// The session is reset first because a deserialized object carries no live session. Parents are
/// restored last, after the object has been cached.
/// </summary>
void IDeserializationCallback.OnDeserialization(Object sender)
{
// Must come before the cache step, because the step below reads _session.
SetSessionInstance(sdConnectObjects.Session.InitializingSessionForDeserialization);
if(_session != null && IsResourceObject == true)
{
_session.ObjectCache.AddStaticNonServer(OID_Long, this);
}
SetParentsAfterDeserialization();
}
/// <summary>
/// <p>
/// RotationSymetricOutline
/// </p>
/// <p>
/// 	<h4>Description of the Object</h4>
/// 	<hr>
/// 	<p>
/// 		RotationSymetricOutline describes the outline of a placing tool,
/// 		which is optimal for an exact placing with non-circular symetric nozzles.
/// 	</p>
/// 	<p>
/// 		It is obsolete on new machines.
/// 	</p>
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
 [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricOutline(ProxyArch.Session session) if you are connecting to more than one adapter.")]
public RotationSymetricOutline()
{
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline()");
}

// ntEry is not increased in the loop header. ForceCheckAlive and HandleCommunicationError advance
// it through ref, and this is the only thing that ends the loop on repeated failures.
for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
// While the service is marked down, no call is made. The liveness check is done first, and that
// check uses up retry attempts.
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}
LoadData(GetChannel().Create());
// A successful call marks the service alive again, so later calls skip the liveness check.
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (Exception Exc)
{
Logger.DoLog("RotationSymetricOutline(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}

}
}
/// <summary>
/// <p>
/// RotationSymetricOutline
/// </p>
/// <p>
/// 	<h4>Description of the Object</h4>
/// 	<hr>
/// 	<p>
/// 		RotationSymetricOutline describes the outline of a placing tool,
/// 		which is optimal for an exact placing with non-circular symetric nozzles.
/// 	</p>
/// 	<p>
/// 		It is obsolete on new machines.
/// 	</p>
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
 /// <param name="session">The session to which this Object will belong.</param>
public RotationSymetricOutline(sdConnectObjects.Session session) : base(session)
{
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline(ProxyArch.Session session)");
}

// Same retry pattern as the parameterless constructor. The object is built from the server's
// Create result, in the given session.
for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}
LoadData(GetChannel().Create());
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (Exception Exc)
{
Logger.DoLog("RotationSymetricOutline(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}

}
}
/// <summary>
/// The CTOR for Typed Objects 
/// </summary>
/// <param name="data"></param>
/// <param name="parent"></param>
/// <param name="session"></param>
internal RotationSymetricOutline(sdConnectBusinessContr.RotationSymetricOutline data, sdConnectInterface.IObject parent, sdConnectObjects.Session session): base(session)
{
// The parent is set before LoadData and before the cache step, because both steps work in the
// parent's context.
SetParent(parent,false, true);
LoadData(data);
AddToServerObjectSubObjectCache(parent);

}
/// <summary>
/// The CTOR for Typed Objects 
/// </summary>
/// <param name="data"></param>
/// <param name="parent"></param>
/// <param name="aid"></param>
/// <param name="session"></param>
internal RotationSymetricOutline(sdConnectBusinessContr.RotationSymetricOutline data, sdConnectInterface.IObject parent, sdConnectPTypes.AssociationId aid, sdConnectObjects.Session session): base(session)
{
SetParent(parent,false, true);
LoadData(data);
// _aid is assigned after LoadData, so LoadData works without it. OnUpdatedAssociation sends this
// value to the server.
_aid = aid;
AddToServerObjectSubObjectCache(parent);
}
/// <summary>
/// The CTOR for the Notification
/// </summary>
/// <param name="parent">Parent object. Is null in case of an named instance</param>
/// <param name="notificationCreate">Create notification</param>
/// <param name="session">current session</param>
internal RotationSymetricOutline(sdConnectInterface.IObject parent, sdConnectArchContr.NotificationCreateSubObject notificationCreate, sdConnectObjects.Session session): base(session, notificationCreate)
{
// Builds the object from a server create notification. Any update that came with it is applied
// before the list exists, so the list is not touched by that update.
SetParent(parent, false, true);
UpdateObjectType(sdConnectPTypes.ObjectType.RotationSymetricOutline);
if(notificationCreate.NotificationUpdate != null)
{
ProcessUpdateNotification(notificationCreate.NotificationUpdate);
}
// The list is wired with its association id and the change handlers, so later client edits are
// passed on to the server.
_fieldInterpolationPoints = new sdConnectCollections.ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, sdConnectPTypes.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
_fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
_fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
_fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
_fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
_fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
// Marked loaded directly, because the state came from the notification and not from LoadData.
IsLoaded = true;
AddToServerObjectSubObjectCache(parent);

}
/// <summary>
/// The CTOR for Explorer
/// </summary>
/// <param name="parent"></param>
/// <param name="aid"></param>
/// <param name="session"></param>
internal RotationSymetricOutline(sdConnectInterface.IObject parent, sdConnectPTypes.AssociationId aid, sdConnectObjects.Session session): base(session)
{
// Creates an empty, loaded object with a wired list and no server data.
SetParent(parent, false, true);
UpdateObjectType(sdConnectPTypes.ObjectType.RotationSymetricOutline);
_fieldInterpolationPoints = new sdConnectCollections.ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, sdConnectPTypes.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
_fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
_fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
_fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
_fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
_fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
_aid = aid;
IsLoaded = true;
AddToServerObjectSubObjectCache(parent);

}
// Here is an implementation for the following overload [LoadDataFromBase]    
/// <summary>
/// Sets data from and object derived from ObjectBaseWithProperties
/// </summary>
/// <param name="data"></param>
internal override void LoadDataFromBase(sdConnectContr.ObjectBase data)
{
// Data of any other contract type is ignored without an error.
sdConnectBusinessContr.RotationSymetricOutline serverData = data as sdConnectBusinessContr.RotationSymetricOutline;
if (serverData != null)
{
LoadData(serverData);
}
}
// Here is the actual implementation of the LoadData Method  
internal void LoadData(sdConnectBusinessContr.RotationSymetricOutline data)
{
// Prevent multi thread access when the values of this instance are set.
lock(LockObject)
{
// Runs under LockObject so that no other thread sees the object while IsLoaded is false and the
// list is half rebuilt.
Logger.DoLog("Loading RotationSymetricOutline with OID: {0}", data.OID_Long);
// A resource object that is already loaded is left as it is, so a second load never overwrites it.
if(IsLoaded == true && IsResourceObject == true)
{
// Second call make no sense
return;
}
// Set the OID
IsLoaded = false;
// A negative OID that has an entry in the session's MapOids is replaced by the mapped value before
// SetOid, so the object is keyed by the mapped OID. A negative OID with no entry is kept as it is.
if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
{
data.OID_Long = SessionInstance.MapOids[data.OID_Long];
}
SetOid(data.OID_Long);
base.LoadData(data);
//  Update the cache for reuse in loading deep objects 
SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
// The list is created only on the first load. Later loads change the same ListProxy instance, so
// callers holding a reference to InterpolationPoints keep seeing current data.
if( _fieldInterpolationPoints == null)
{
// For a resource object the list gets no association id and no change handlers, so edits to it are
// never sent to the server.
if(IsResourceObject == true)
{
_fieldInterpolationPoints = new sdConnectCollections.ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, false, false);
}
else
{
_fieldInterpolationPoints = new sdConnectCollections.ListProxy<RotationSymetricInterpolationPoint>(SessionInstance, this, sdConnectPTypes.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false, false);
_fieldInterpolationPoints.ListAdding += OnInterpolationPointsAdding;
_fieldInterpolationPoints.ListRemoving += OnInterpolationPointsRemoving;
_fieldInterpolationPoints.ListClearing += OnInterpolationPointsClearing;
_fieldInterpolationPoints.ListSwapping += OnInterpolationPointsSwapping;
_fieldInterpolationPoints.ListMoving += OnInterpolationPointsMoving;
}
if(data.InterpolationPoints != null)
{
foreach(sdConnectBusinessContr.RotationSymetricInterpolationPoint serverItem in data.InterpolationPoints)
{
RotationSymetricInterpolationPoint item = sdConnectObjects.ObjectInstanceHelper.GetOrCreateNonserver<sdConnectBusinessContr.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(SessionInstance, serverItem, _fieldInterpolationPoints, sdConnectPTypes.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
// AddInternal is used so that loading does not raise ListAdding. With the public add, each point
// loaded from the server would be sent back to the server as a new add.
_fieldInterpolationPoints.AddInternal(item, -1);
}
}
}
else if(data.InterpolationPoints != null)
{
// Existing client items are looked up by their position in the server list. A server item at index
// i reuses the item found for i and is reloaded in place, and any other index gets a new or cached
// instance.
Dictionary<long, RotationSymetricInterpolationPoint> existingItems = sdConnectCollections.CollectionHelper.GetNewIndexesAndObjects<sdConnectBusinessContr.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(_fieldInterpolationPoints, data.InterpolationPoints);
// Collects the items in server order. SyncInternal then makes the client list match this order
// without raising change events.
List<RotationSymetricInterpolationPoint> itemsToSync = new List<RotationSymetricInterpolationPoint>(data.InterpolationPoints.Count);
int i = 0;
foreach(sdConnectBusinessContr.RotationSymetricInterpolationPoint serverItem in data.InterpolationPoints)
{
RotationSymetricInterpolationPoint item = null;
if(existingItems.ContainsKey(i))
{
item = existingItems[i];
item.LoadData(serverItem);
}
else
{
item = sdConnectObjects.ObjectInstanceHelper.GetOrCreateNonserver<sdConnectBusinessContr.RotationSymetricInterpolationPoint, RotationSymetricInterpolationPoint>(SessionInstance, serverItem, _fieldInterpolationPoints, sdConnectPTypes.AssociationId.RotationSymetricOutline_m_spInterpolationPoints, false);
}
itemsToSync.Add(item);
i++;
}
_fieldInterpolationPoints.SyncInternal(itemsToSync);
}
else
{
// When the server sends no point list (null), the client list is emptied. This is a different case
// from an empty list, which goes through SyncInternal with no items.
_fieldInterpolationPoints.ClearInternal();
}
 
// A resource object is also kept in the static cache so it can be reused across loads.
if(IsResourceObject == true)
{
SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
}
UpdateObjectType(sdConnectPTypes.ObjectType.RotationSymetricOutline);
OnLoadDataComplete(data);
// IsLoaded is set only after OnLoadDataComplete. If anything above throws, the object stays marked
// as not loaded.
IsLoaded = true;
}
}
/// <summary>
/// <p>
/// RotationSymetricOutline
/// </p>
/// <p>
/// 	<h4>Description of the Object</h4>
/// 	<hr>
/// 	<p>
/// 		RotationSymetricOutline describes the outline of a placing tool,
/// 		which is optimal for an exact placing with non-circular symetric nozzles.
/// 	</p>
/// 	<p>
/// 		It is obsolete on new machines.
/// 	</p>
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1122:UseStringEmptyForEmptyStrings", Justification="Reviewed. Suppression is OK here.")]
 public override void Reload()
{
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline.Reload()");
}

for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}
// Fetches fresh state from the server and merges it through LoadData. A loaded resource object
// ignores this, because of the early return in LoadData.
sdConnectBusinessContr.RotationSymetricOutline data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId); 
LoadData(data);
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.Reload(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}

}
}

/// <summary>
/// The handlers run inside a TransactionScope and commit only after the server call returns. If the
/// call throws, the scope is disposed without Commit.
/// </summary>
private long OnInterpolationPointsAdding(object sender, sdConnectCollections.ListChangeArgs args)
{
// Every handler returns -1.
long rval = -1;
using(sdConnectObjects.TransactionScope trans = new sdConnectObjects.TransactionScope(SessionInstance))
{
// The point must belong to the same session as this outline before its OID is sent to the server.
ValidateObjectSessionInstances(args.Item);
GetChannel().InterpolationPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((RotationSymetricInterpolationPoint)args.Item).OID_Long);
trans.Commit();
}
return rval;
}
private long OnInterpolationPointsRemoving(object sender, sdConnectCollections.ListChangeArgs args)
{
long rval = -1;
using(sdConnectObjects.TransactionScope trans = new sdConnectObjects.TransactionScope(SessionInstance))
{
// The server removes by index. The index is taken with IndexOf on the current list, so the point
// must still be in the list when this handler runs. A point that is not found gives -1.
GetChannel().InterpolationPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, InterpolationPoints.IndexOf((RotationSymetricInterpolationPoint)args.Item));
trans.Commit();
}

return rval;
}
private long OnInterpolationPointsClearing(object sender, sdConnectCollections.ListChangeArgs args)
{
long rval = -1;
using(sdConnectObjects.TransactionScope trans = new sdConnectObjects.TransactionScope(SessionInstance))
{
GetChannel().InterpolationPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
trans.Commit();
}
return rval;
}
private long OnInterpolationPointsSwapping(object sender, sdConnectCollections.ListChangeArgs args)
{
long rval = -1;
using(sdConnectObjects.TransactionScope trans = new sdConnectObjects.TransactionScope(SessionInstance))
{
// Value1 and Value2 are passed to the server unchanged, as the two positions.
GetChannel().InterpolationPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
trans.Commit();
}
return rval;
}
private long OnInterpolationPointsMoving(object sender, sdConnectCollections.ListChangeArgs args)
{
long rval = -1;
using(sdConnectObjects.TransactionScope trans = new sdConnectObjects.TransactionScope(SessionInstance))
{
// Value1 and Value2 are passed unchanged, as the source and target of the move.
GetChannel().InterpolationPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
trans.Commit();
}
return rval;
}
/// <summary>
/// <p>
/// Collection containing the interpolation points.
/// Here is the assumption that these vaues are ordered ascending by length.
/// </p>
/// <p>
/// </p>
/// </summary>
[sdConnectAttributes.Documentation("Collection containing the interpolation points.Here is the assumption that these vaues are ordered ascending by length.")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[sdConnectAttributes.Model(true)]
[sdConnectAttributes.CollectionType("RotationSymetricInterpolationPoint", sdConnectAttributes.CollectionTypeAttribute.PartType.Key, 1, sdConnectPTypes.ObjectStereotype.Object, sdConnectPTypes.PropertyId.RotationSymetricInterpolationPointCollection_Token1)]
[sdConnectAttributes.PropertyStereoType(sdConnectArchTypes.PropertyType.Collection)]
public sdConnectCollections.ListProxy<RotationSymetricInterpolationPoint> InterpolationPoints
{
get
{
return _fieldInterpolationPoints;
}
}


/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
public double GetMinLength()
{
try
{
// Stays 0 if every attempt fails and the loop runs out of retries, so 0 is returned in that case
// without an exception.
double rval = 0;
for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}

rval = GetChannel().GetMinLength_Long(OID_Long, ParentId_Long, ServerObjectId);
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
}
// Returns the server value, or 0 when no call succeeded.
return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.GetMinLength(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
}
/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
public double GetMaxLength()
{
try
{
// Stays 0 if all retries are used up without a successful call.
double rval = 0;
for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}

rval = GetChannel().GetMaxLength_Long(OID_Long, ParentId_Long, ServerObjectId);
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
}
return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.GetMaxLength(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
}
/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
public double GetRadius([sdConnectAttributes.Documentation("Length")] double dLength)
{
try
{
double lP1 = (double)dLength;
// Stays 0 if no call succeeds within MaxNumberOfRetryAttempts.
double rval = 0;
for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}

rval = GetChannel().GetRadius_Long(OID_Long, ParentId_Long, ServerObjectId, lP1);
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
}
return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.GetRadius(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
}
/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
public double GetOutlineRadius([sdConnectAttributes.Documentation("Length")] double dLength, [sdConnectAttributes.Documentation("Angle")] double dAngle)
{
try
{
double lP1 = (double)dLength;
double lP2 = (double)dAngle;
// Stays 0 if no call succeeds. The length and angle are passed to the server unchanged.
double rval = 0;
for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}

rval = GetChannel().GetOutlineRadius_Long(OID_Long, ParentId_Long, ServerObjectId, lP1, lP2);
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
}
return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.GetOutlineRadius(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
}
protected override void OnUpdatedAssociation()
{
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline.OnUpdatedAssociation()");
}

for(int ntEry = 0 ;ntEry < SessionInstance.MaxNumberOfRetryAttempts ;)
{
try
{
if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
{
sdConnectObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntEry);
continue;
}
// Sends the stored _aid as an int to tell the server that the association has changed.
GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid); 
SessionInstance.IsServiceAlive = true;
break;
}
catch(CommunicationException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (System.Net.Sockets.SocketException Exc)
{
sdConnectObjects.ReliableChannelHelper.HandleCommunicationError(ref ntEry, Exc, SessionInstance);
continue;
}
catch (Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
}

}
private serviceContracts.IRotationSymetricOutline GetChannel()
{
return sdConnectObjects.SessionManager.GetChannel<serviceContracts.IRotationSymetricOutline>("IRotationSymetricOutline", SessionInstance);
}

  #region Implementation of the interface <IProxy>

Object sdConnectInterface.IProxy.GetProxy()
{
return GetChannel();
}

#region Implementation of the notification process

internal override void ProcessCreateNotification(sdConnectArchContr.NotificationCreateSubObject notificationCreate)
{
// Only the interpolation point association is handled here. Every other association id goes to the
// custom hook.
sdConnectPTypes.AssociationId aid = (sdConnectPTypes.AssociationId)notificationCreate.AID_Int;
switch(aid)
{
case sdConnectPTypes.AssociationId.RotationSymetricOutline_m_spInterpolationPoints : _fieldInterpolationPoints.ProcessCreateNotification(notificationCreate); break;
default: OnCustomProcessCreateNotification(notificationCreate); break;
}
}

internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
{
// The point list gets the first chance to handle the deletion. The custom hook is called only if
// the list did not handle it.
if(_fieldInterpolationPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true) { return true; }
 return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);  
}

internal override void ProcessUpdateNotification(sdConnectArchContr.NotificationUpdate notificationUpdate)
{
foreach(sdConnectArchContr.NotificationUpdatePacket p in notificationUpdate.Packets)
{
// This type has no properties of its own, so every update packet goes to the custom hook.
long lp_Version = p.Version;
sdConnectPTypes.PropertyId pId = (sdConnectPTypes.PropertyId)p.PropertyId_Int;
switch(pId)
{
default :
OnCustomProcessUpdateNotification(p); break;
}
}
}

#endregion


/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override sdConnectInterface.IObject FindObject(int nOid)
{
	return FindObject((long)nOid);
}
public override sdConnectInterface.IObject FindObject(long nOid)
{
// Stays null if the lookup throws, so the finally block then logs "did not find Object" before the
// exception is rethrown.
sdConnectInterface.IObject rval = null;
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObject({0})", nOid, OID_Long);

}
try 
{
 rval = InternalFindObject(nOid);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.FindObject(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
finally
{
if(rval != null)
{
Logger.DoLog("RotationSymetricOutline[{2}].FindObject({0}) found object type: {1}", nOid, rval.GetType().Name, OID_Long);
}
else
{
Logger.DoLog("RotationSymetricOutline[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
}
}

}
/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override sdConnectInterface.IObject FindObjectDeep(int nOid)
{
	return FindObjectDeep((long)nOid);
}
public override sdConnectInterface.IObject FindObjectDeep(long nOid)
{
sdConnectInterface.IObject rval = null;
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindObjectDeep({0})", nOid, OID_Long);

}
try 
{
 rval = InternalFindObjectDeep(nOid);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
finally
{
if(rval != null)
{
Logger.DoLog("RotationSymetricOutline[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rval.GetType().Name, OID_Long);
}
else
{
Logger.DoLog("RotationSymetricOutline[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
}
}

}
/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<sdConnect.ServerObjectBase, int> dictServerObjects)
{
// Checked before logging, because the finally block reads dictServerObjects.Count.
if(dictServerObjects == null)
{
throw new ArgumentNullException("dictServerObjects");
}

if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

}
try 
{
 InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
finally
{
Logger.DoLog("RotationSymetricOutline[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);

}

}
/// <summary>
/// <p>
///
/// </p>
/// <p>
/// 	<h4>Exceptions</h4>
/// 	<hr>
/// 	<p>
/// 		Exception [AOIAM_STL_EXC_ABORT_OR_IRRECOVERABLE]( T:Cyretix.As.Oib.SiplacePro.Proxy.Exceptions.SiInternalCommAbortCls)
/// 		could be thrown.
/// 		This exception means that either a timeout or a communication error happened
/// 		which can not be handled. Application should be terminated.
/// 	</p>
/// 
/// </p>
/// </summary>
public override void GetChildSubObjects(List<sdConnectInterface.IObject> childObjects)
{
if(childObjects == null)
{
throw new ArgumentNullException("childObjects");
}

try
{
InternalGetChildSubObjects(childObjects);
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
}
/// <summary>
/// Forwards te call to the base class until this class contains subobjects.
/// </summary>
/// <param and as return value is documented in the implementation of the base class ( ObjectBase )/> 
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override sdConnectInterface.IObject FindServerObject(int nServerObjectId)
{
	return FindServerObject((long)nServerObjectId);
}
public override sdConnectInterface.IObject FindServerObject(long nServerObjectId)
{
sdConnectInterface.IObject rval = null;
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

}
try 
{
 rval = InternalFindServerObject(nServerObjectId);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.FindServerObject(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
finally
{
if(rval != null)
{
Logger.DoLog("RotationSymetricOutline[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rval.GetType().Name, OID_Long);
}
else
{
Logger.DoLog("RotationSymetricOutline[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
}
}

}
/// <summary>
/// Forwards te call to the base class until this class contains subobjects.
/// </summary>
/// <param and as return value is documented in the implementation of the base class ( ObjectBase )/> 
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override bool IsReferencedInHierarchy(int nOid)
{
	return IsReferencedInHierarchy((long)nOid);
}
public override bool IsReferencedInHierarchy(long nOid)
{
bool rval = false;
if(Logger.IsDebugEnabled)
{
Logger.DoLog("Starting RotationSymetricOutline[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

}
try 
{
 rval = InternalIsReferencedInHierarchy(nOid);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Exc);
throw;
}
finally
{
Logger.DoLog("RotationSymetricOutline[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rval, OID_Long);

}
}
#endregion // Implementation of the interface <IProxy>
#region Implementation of the interface <IUndo>

void sdConnectInterface.IUndo.Undo(sdConnectRollback.UndoOperation operation)
{
// Only the first property of the operation is undone. The value returned by OnCustomUndo replaces
// the stored value.
sdConnectRollback.UndoProperty uProperty = operation[0];
sdConnectPTypes.PropertyId id = uProperty.Id; 
object val = uProperty.Value;
val = OnCustomUndo(id, val);
uProperty.Value = val;
}
#endregion // Implementation of the interface <IUndo>

#region Internal operations

#region InternalFindObject
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override sdConnectInterface.IObject InternalFindObject(int nOid)
{
	return InternalFindObject((long)nOid);
}
public override sdConnectInterface.IObject InternalFindObject(long nOid)
{
try
{
// Search order: this object, then the list itself, then the points in the list, then the custom
// hook. The first match wins.
if(OID_Long == nOid)
{
return this;
}
sdConnectInterface.IObject rval = null;
if(_fieldInterpolationPoints != null)
{
if(_fieldInterpolationPoints.OID_Long == nOid)
{
return _fieldInterpolationPoints;
}
rval = ((sdConnectInterface.InternalIObject)_fieldInterpolationPoints).InternalFindObject(nOid);
if(rval != null)
{
return rval;
}
}
 rval = OnInternalFindObject(nOid);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.InternalFindObject(): Got exception!", Logger.LogLevel.Error, Exc);
throw;

}
}
#endregion
#region InternalFindObjectDeep

[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override sdConnectInterface.IObject InternalFindObjectDeep(int nOid)
{
	return InternalFindObjectDeep((long)nOid);
}
public override sdConnectInterface.IObject InternalFindObjectDeep(long nOid)
{
try
{
sdConnectInterface.IObject rval = null;
if(OID_Long == nOid)
{
return this;
}
if(_fieldInterpolationPoints != null)
{
if(_fieldInterpolationPoints.OID_Long == nOid)
{
return _fieldInterpolationPoints;
}
rval = ((sdConnectInterface.InternalIObject)_fieldInterpolationPoints).InternalFindObjectDeep(nOid);
if(rval != null)
{
return rval;
}
}
 rval = OnInternalFindObjectDeep(nOid);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, Exc);
throw;

}
}
#endregion
#region InternalFindServerObject
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override sdConnectInterface.IObject InternalFindServerObject(int nServerObjectId)
{
	return InternalFindServerObject((long)nServerObjectId);
}
public override sdConnectInterface.IObject InternalFindServerObject(long nServerObjectId)
{
try
{
sdConnectInterface.IObject rval = null;
if(_fieldInterpolationPoints != null)
{
rval = ((sdConnectInterface.InternalIObject)_fieldInterpolationPoints).InternalFindServerObject(nServerObjectId);
if(rval != null)
{
return rval;
}
}
 rval = OnInternalFindServerObject(nServerObjectId);
 return rval;
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, Exc);
throw;

}
}
#endregion
#region InternalGetChildServerObjects
public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<sdConnect.ServerObjectBase, int> dictServerObjects)
{

try
{
// The level is increased once for the children of this object. The same level is passed to the
// list and to the custom hook.
nHierarchyLevel++;
// Resource lists are not searched for server objects.
if (_fieldInterpolationPoints != null && !_fieldInterpolationPoints.IsResourceObject)
{
((sdConnectInterface.InternalIObject)_fieldInterpolationPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
}
OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Exc);
throw;

}
}
#endregion

#region InternalGetChildSubObjects
public override void InternalGetChildSubObjects(List<sdConnectInterface.IObject> childObjects)
{
try
{
// This object is added before its children, so the list is in parent-first order.
childObjects.Add(this);
// Resource lists and named lists are left out of the sub-object list.
if(_fieldInterpolationPoints != null && !_fieldInterpolationPoints.IsResourceObject && !_fieldInterpolationPoints.IsNamedObject)
{
((sdConnectInterface.InternalIObject)_fieldInterpolationPoints).InternalGetChildSubObjects(childObjects);
}
OnInternalGetChildSubObjects(childObjects);
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Exc);
throw;

}
}
#endregion
#region InternalIsReferencedInHierarchy
[Obsolete("Please use the new overloaded method which uses OID of type long.")]public override bool InternalIsReferencedInHierarchy(int nOid)
{
	return InternalIsReferencedInHierarchy((long)nOid);
}
public override bool InternalIsReferencedInHierarchy(long nOid)
{
try
{
// True if this object, the list, or any point in it has the OID. Otherwise the custom hook
// decides.
if(OID_Long == nOid)
{
return true;
}
if(_fieldInterpolationPoints != null)
{
if(_fieldInterpolationPoints.OID_Long == nOid)
{
return true;
}
if(((sdConnectInterface.InternalIObject)_fieldInterpolationPoints).InternalIsReferencedInHierarchy(nOid))
{
return true;
}
}
 return OnInternalIsReferencedInHierarchy(nOid);
}
catch(Exception Exc)
{
Logger.DoLog("RotationSymetricOutline.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Exc);
throw;

}
}
#endregion
#endregion
}
}
