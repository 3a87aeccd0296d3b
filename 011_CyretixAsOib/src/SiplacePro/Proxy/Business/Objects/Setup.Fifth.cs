using System;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	//@cmember Setup class "Fifth" partial class description
	public sealed partial class Setup {
		#region Access methods
		private ISetup GetChannel() {
			// The channel is looked up by contract name on every call rather than kept in a field.
			return SessionManager.GetChannel<ISetup>( "ISetup", SessionInstance );
		}

		object IProxy.GetProxy() {
			return GetChannel();
		}

		/// <summary>
		/// Process Create notifications received by this setup.
		/// </summary>
		/// <param name="notificationCreate">Received create notification</param>
		internal override void ProcessCreateNotification( Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate ) {
			// Dispatched by association id. The three collections must already exist, so a
			// notification that arrives before the first LoadData would throw.
			switch ( ( AssociationId )notificationCreate.AID_Int ) {
				case AssociationId.Setup_m_spStationSetups:
					_fieldStationSetups.ProcessCreateNotification( notificationCreate );
					break;
				case AssociationId.Setup_m_spComments:
					_fieldComments.ProcessCreateNotification( notificationCreate );
					break;
				case AssociationId.Setup_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification( notificationCreate );
					break;
				default:
					this.OnCustomProcessCreateNotification( notificationCreate );
					break;
			}
		}

		/// <summary>
		/// Process Delete notifications received by this setup.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Received setup delete sub-object Oid notification</param>
		internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid ) {
			// The OID is offered to each collection in turn, and the first that claims it ends the
			// search. The custom hook is asked only if none does.
			if ( _fieldStationSetups.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
				return true;
			else if ( _fieldComments.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
				return true;
			else if ( _fieldExternalLinks.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
				return true;
			else
				return this.OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}

		/// <summary>
		/// Process Update notifications sent for this setup.
		/// </summary>
		/// <param name="notificationUpdate">Received setup Update notification</param>
		internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate ) {
			// Packets are applied in order, each with its server version. NewValue is unboxed, so
			// it must hold exactly a bool, or an int or the enum itself for enum properties.
			foreach ( Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets ) {
				int serverVersion = updatePacket.Version;
				switch ( ( PropertyId )updatePacket.PropertyId_Int ) {
					case PropertyId.Setup_LineRef:
						// NewValue is the OID of the new line, which updates both the coupler and
						// the cached proxy.
						this.SetVersionAndUpdateReference<Line>( PropertyId.Setup_LineRef, serverVersion, ref _fieldLine, _fieldLineId, ( int )updatePacket.NewValue );
						break;
					case PropertyId.Setup_FixAllNozzles:
						this.SetVersionAndUpdate( PropertyId.Setup_FixAllNozzles, serverVersion, ref _fieldFixAllNozzles, ( bool )updatePacket.NewValue );
						break;
					case PropertyId.Setup_WhisperPCBBarcodes:
						this.SetVersionAndUpdate( PropertyId.Setup_WhisperPCBBarcodes, serverVersion, ref _fieldWhisperPCBBarcodes, ( bool )updatePacket.NewValue );
						break;
					case PropertyId.Setup_WhisperDownTheLineModeBarcodes:
						this.SetVersionAndUpdate( PropertyId.Setup_WhisperDownTheLineModeBarcodes, serverVersion, ref _fieldWhisperDownTheLineModeBarcodes, ( WhisperDownTheLineModeBarcodes )updatePacket.NewValue );
						break;
					case PropertyId.Setup_ExternalVirtualInkspotHandling:
						this.SetVersionAndUpdate( PropertyId.Setup_ExternalVirtualInkspotHandling, serverVersion, ref _fieldExternalVirtualInkspotHandling, ( bool )updatePacket.NewValue );
						break;
					case PropertyId.Setup_ReuseConcept:
						this.SetVersionAndUpdate( PropertyId.Setup_ReuseConcept, serverVersion, ref _fieldReuseConcept, ( SetupReuseConcept )updatePacket.NewValue );
						break;
					case PropertyId.Setup_WhisperDownTheLineMode:
						this.SetVersionAndUpdate( PropertyId.Setup_WhisperDownTheLineMode, serverVersion, ref _fieldWhisperDownTheLineMode, ( WhisperDownTheLineMode )updatePacket.NewValue );
						break;
					default:
						this.OnCustomProcessUpdateNotification( updatePacket );
						break;
				}
			}
		}

		/// <summary>
		/// Finds child objects of this setup.
		/// </summary>
		/// <param name="nOid">Oid of desired child object</param>
		/// <returns>Requested child object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( int nOid ) {
			IObject proxyReturn = null;
			// The start line is logged only at debug level. The result is logged on every call,
			// from finally, including when an exception escapes.
			if ( Logger.IsDebugEnabled ) {
				Logger.DoLog( "Starting {1}:FindObject({0})", nOid, this.ToString() );
			}
			try {
				proxyReturn = this.InternalFindObject( nOid );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.FindObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally {
				if ( proxyReturn != null ) {
					Logger.DoLog( "{2}.FindObject({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, this.ToString() );
				}
				else {
					Logger.DoLog( "{1}.FindObject({0}) did not find Object", nOid, this.ToString() );
				}
			}
			return proxyReturn;
		}

		/// <summary>
		/// Finds child objects of this setup.
		/// </summary>
		/// <param name="nOid">Oid of desired child object</param>
		/// <returns>Requested child object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( int nOid ) {
			IObject proxyReturn = null;
			if ( Logger.IsDebugEnabled ) {
				Logger.DoLog( "Starting {1}:FindObjectDeep({0})", nOid, this.ToString() );
			}
			try {
				proxyReturn = InternalFindObjectDeep( nOid );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally {
				if ( proxyReturn != null ) {
					Logger.DoLog( "{2}.FindObjectDeep({0}) found object type: {1}", nOid, proxyReturn.GetType().Name, this.ToString() );
				}
				else {
					Logger.DoLog( "{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString() );
				}
			}
			return proxyReturn;
		}

		/// <summary>
		/// Gets all Server Objects contained in this setup, which are referenced directly or indirectly. 
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true, list is restricted to already loaded objects. Otherwise all referenced objects in database are included.</param>
		/// <param name="nHierarchyLevel">Indicates the level of indirection between this setup and the referenced objects.</param>
		/// <param name="dictServerObjects">Reference to dictionary containing server objects and the level, at which each object was referenced.</param>
		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects ) {
			// Checked before the try, so the finally log can always read Count.
			if ( dictServerObjects == null )
				throw new ArgumentNullException( "dictServerObjects" );
			if ( Logger.IsDebugEnabled ) {
				Logger.DoLog( "Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString() );
			}
			try {
				InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally {
				Logger.DoLog( "{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count );
			}
		}

		/// <summary>
		/// Gets all Child Objects contained in this Setup, which are referenced directly or indirectly.
		/// </summary>
		/// <param name="childObjects">Reference to List of child objects.</param>
		public override void GetChildSubObjects( System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects ) {
			// Checked before the try, so the exception is thrown without being logged as a
			// failure.
			if ( childObjects == null )
				throw new ArgumentNullException( "childObjects" );
			try {
				InternalGetChildSubObjects( childObjects );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		/// <summary>
		/// Finds server objects.
		/// </summary>
		/// <param name="nServerObjectId">OID of server object</param>
		/// <returns>Requested server object.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( int nServerObjectId ) {
			IObject proxyReturn = null;
			if ( Logger.IsDebugEnabled ) {
				Logger.DoLog( "Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString() );
			}
			try {
				proxyReturn = this.InternalFindServerObject( nServerObjectId );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.FindServerObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally {
				if ( proxyReturn != null ) {
					Logger.DoLog( "{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, proxyReturn.GetType().Name, this.ToString() );
				}
				else {
					Logger.DoLog( "{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString() );
				}
			}
			return proxyReturn;
		}

		/// <summary>
		/// Indicates, whether an object is referenced in the hierarchy of a Setup.
		/// </summary>
		/// <param name="nOid">Setup object id</param>
		/// <returns>True, if the object is referenced (in any shape) in this setup.</returns>
		public override bool IsReferencedInHierarchy( int nOid ) {
			bool proxyReturn = false;
			if ( Logger.IsDebugEnabled ) {
				Logger.DoLog( "Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString() );
			}
			try {
				proxyReturn = InternalIsReferencedInHierarchy( nOid );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
			finally {
				Logger.DoLog( "{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, proxyReturn, this.ToString() );
			}
			return proxyReturn;
		}
		#endregion Access methods

		#region Undo / Redo
		/// <summary>
		/// Called by Undo manager to undo a change in this object
		/// </summary>
		void IUndo.Undo( UndoOperation operation ) {
			// Only the first entry of the operation is applied. Current and stored values are
			// swapped, so afterwards the operation holds the value just replaced and applying it
			// again redoes the change. Only the local field changes; there is no server call.
			UndoProperty property1 = operation[0];
			PropertyId id = property1.Id;
			object origValue = property1.Value;
			switch ( id ) {
				case PropertyId.Setup_FixAllNozzles: {
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + this._fieldFixAllNozzles + "] Orig Value = [" + origValue + "].", "Undo" );
					object tempValue = this._fieldFixAllNozzles;
					// Unboxing requires the stored value to be exactly a bool.
					this._fieldFixAllNozzles = ( bool )origValue;
					origValue = tempValue;
					break;
				}
				case PropertyId.Setup_WhisperPCBBarcodes: {
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + this._fieldWhisperPCBBarcodes + "] Orig Value = [" + origValue + "].", "Undo" );
					object tempValue = this._fieldWhisperPCBBarcodes;
					this._fieldWhisperPCBBarcodes = ( bool )origValue;
					origValue = tempValue;
					break;
				}
				case PropertyId.Setup_WhisperDownTheLineModeBarcodes: {
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + this._fieldWhisperDownTheLineModeBarcodes + "] Orig Value = [" + origValue + "].", "Undo" );
					object tempValue = this._fieldWhisperDownTheLineModeBarcodes;
					this._fieldWhisperDownTheLineModeBarcodes = ( WhisperDownTheLineModeBarcodes )origValue;
					origValue = tempValue;
					break;
				}
				case PropertyId.Setup_ExternalVirtualInkspotHandling: {
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + this._fieldExternalVirtualInkspotHandling + "] Orig Value = [" + origValue + "].", "Undo" );
					object tempValue = this._fieldExternalVirtualInkspotHandling;
					this._fieldExternalVirtualInkspotHandling = ( bool )origValue;
					origValue = tempValue;
					break;
				}
				case PropertyId.Setup_ReuseConcept: {
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + this._fieldReuseConcept + "] Orig Value = [" + origValue + "].", "Undo" );
					object tempValue = this._fieldReuseConcept;
					this._fieldReuseConcept = ( SetupReuseConcept )origValue;
					origValue = tempValue;
					break;
				}
				case PropertyId.Setup_WhisperDownTheLineMode: {
					Logger.DoLog( "Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + id + "] Value ] [" + this._fieldWhisperDownTheLineMode + "] Orig Value = [" + origValue + "].", "Undo" );
					object tempValue = this._fieldWhisperDownTheLineMode;
					this._fieldWhisperDownTheLineMode = ( WhisperDownTheLineMode )origValue;
					origValue = tempValue;
					break;
				}
				default:
					origValue = this.OnCustomUndo( id, origValue );
					break;
			}
			// Writes the swapped-out value back into the operation; this is what makes redo
			// possible.
			property1.Value = origValue;
		}
		#endregion Undo / Redo

		#region Internal Find Methods
		public override IObject InternalFindObject( int nOid ) {
			try {
				// search within owned objects
				if ( this.OID == nOid ) {
					return this;
				}
				return this.InternalFindSubObject( nOid );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		public override IObject InternalFindObjectDeep( int nOid ) {
			try {
				IObject proxyReturn = null;
				//	searching "this"...
				if ( this.OID == nOid ) {
					return this;
				}
				//	check whether nOid is server object id referenced in _fieldLineId
				if ( _fieldLine == null && _fieldLineId.IsLoaded ) {
					_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
				}
				if ( _fieldLine != null ) {
					// The line's children are searched before its own OID is compared.
					proxyReturn = _fieldLine.InternalFindObjectDeep( nOid );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
					if ( _fieldLine.OID == nOid ) {
						return _fieldLine;
					}
				}
				//	searching non-private object fields first...
				//	searching in _fieldStationSetups for OID...
				if ( _fieldStationSetups != null ) {
					// Order: line, station setups, comments, external links, and then the custom
					// hook. The first hit wins.
					proxyReturn = _fieldStationSetups.InternalFindObjectDeep( nOid );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
					if ( _fieldStationSetups.OID == nOid ) {
						return _fieldStationSetups;
					}
				}
				//	searching in _fieldComments for OID...
				if ( _fieldComments != null ) {
					proxyReturn = _fieldComments.InternalFindObjectDeep( nOid );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
					if ( _fieldComments.OID == nOid ) {
						return _fieldComments;
					}
				}
				//	searching in _fieldExternalLinks for OID...
				if ( _fieldExternalLinks != null ) {
					proxyReturn = _fieldExternalLinks.InternalFindObjectDeep( nOid );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
					if ( _fieldExternalLinks.OID == nOid ) {
						return _fieldExternalLinks;
					}
				}
				//	for additional search in custom branch	...
				proxyReturn = this.OnInternalFindObjectDeep( nOid );
				return proxyReturn;
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		public override IObject InternalFindServerObject( int nServerObjectId ) {
			try {
				IObject proxyReturn = null;
				// check whether server object id corresponds with this object...
				if ( this.OID == nServerObjectId ) {
					return this;
				}
				//	check whether nServerObjectId  is Identity reference to directly loaded Proxy of _fieldLine
				if ( _fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId ) {
					if ( _fieldLine == null ) {
						_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
					}
					Logger.DoLog( "FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType );
					return _fieldLine;
				}
				//	searching non-private object fields first...
				//	searching in _fieldStationSetups for OID...
				if ( _fieldStationSetups != null ) {
					proxyReturn = _fieldStationSetups.InternalFindServerObject( nServerObjectId );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
				}
				//	searching in _fieldComments for OID...
				if ( _fieldComments != null ) {
					proxyReturn = _fieldComments.InternalFindServerObject( nServerObjectId );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
				}
				//	searching in _fieldExternalLinks for OID...
				if ( _fieldExternalLinks != null ) {
					proxyReturn = _fieldExternalLinks.InternalFindServerObject( nServerObjectId );
					if ( proxyReturn != null ) {
						return proxyReturn;
					}
				}
				//	for additional search in custom branch	...
				proxyReturn = this.OnInternalFindServerObject( nServerObjectId );
				return proxyReturn;
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion Internal Find Methods

		#region Help methods: Get objects
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects ) {
			try {
				// Children are recorded one level below the caller.
				nHierarchyLevel++;
				//	add Identity reference proxy object to dictionary...
				if ( !bOnlyIncludeLoaded ) {
					if ( _fieldLine == null && _fieldLineId.IsLoaded ) {
						_fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
					}
				}
				if ( _fieldLine != null && _fieldLine.IsServerObject ) {
					// An object already present keeps its first recorded level. The line is still
					// descended into.
					if ( !dictServerObjects.ContainsKey( _fieldLine ) ) {
						dictServerObjects.Add( _fieldLine, nHierarchyLevel );
					}
					_fieldLine.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				//	add collection (mapped list) to dictionary...
				if ( _fieldStationSetups != null && !_fieldStationSetups.IsResourceObject ) {
					_fieldStationSetups.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				//	add collection (simple list or mapped list) to dictionary...
				if ( _fieldComments != null && !_fieldComments.IsResourceObject ) {
					_fieldComments.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				//	add collection (named object list or mapped list) to dictionary...
				if ( _fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject ) {
					_fieldExternalLinks.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				this.OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}

		public override void InternalGetChildSubObjects( System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects ) {
			try {
				// server objects and identity reference objects are not to be included in GetChildSubObjects()...
				//	add collection (mapped list) to dictionary...
				//	named object is considered child object only if it is not directly referenced !
				if ( _fieldStationSetups != null && !_fieldStationSetups.IsResourceObject && !_fieldStationSetups.IsNamedObject ) {
					_fieldStationSetups.InternalGetChildSubObjects( childObjects );
				}
				//	add collection (simple list or mapped list) to dictionary...
				//	named object is considered child object only if it is not directly referenced !
				if ( _fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject ) {
					_fieldComments.InternalGetChildSubObjects( childObjects );
				}
				//	add collection (named object list or mapped list) to dictionary...
				//	named object is considered child object only if it is not directly referenced !
				if ( _fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject ) {
					_fieldExternalLinks.InternalGetChildSubObjects( childObjects );
				}
				this.OnInternalGetChildSubObjects( childObjects );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion Help methods: Get objects

		#region Help methods: Hierarchy knowledge
		public override bool InternalIsReferencedInHierarchy( int nOid ) {
			try {
				if ( this.OID == nOid ) {
					return true;
				}
				// Uses only a line that is already resolved. Unlike the find methods, it never
				// creates the line proxy, so an unresolved line is not searched.
				if ( _fieldLine != null ) {
					if ( _fieldLine.InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
					if ( _fieldLine.OID == nOid ) {
						return true;
					}
				}
				if ( _fieldStationSetups != null ) {
					if ( _fieldStationSetups.InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
					if ( _fieldStationSetups.OID == nOid ) {
						return true;
					}
				}
				if ( _fieldComments != null ) {
					if ( _fieldComments.InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
					if ( _fieldComments.OID == nOid ) {
						return true;
					}
				}
				if ( _fieldExternalLinks != null ) {
					if ( _fieldExternalLinks.InternalIsReferencedInHierarchy( nOid ) ) {
						return true;
					}
					if ( _fieldExternalLinks.OID == nOid ) {
						return true;
					}
				}
				return this.OnInternalIsReferencedInHierarchy( nOid );
			}
			catch ( Exception e ) {
				Logger.DoLog( "Setup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion Help methods: Hierarchy knowledge
	}
}
