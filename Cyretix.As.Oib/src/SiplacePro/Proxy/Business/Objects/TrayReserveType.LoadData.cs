/*
 * Fills this tray reserve proxy from a contract data object, holding LockObject for the whole
 * load. It maps the incoming OID through the session's MapOids, sets it, registers the object in
 * the session cache, copies the scalar attributes and casts integer codes to enum types. It then
 * reconciles every relation: two lists, three dictionaries and two single references. On the first
 * load each collection proxy is built, and change handlers are subscribed unless the object is a
 * resource object. On later loads the existing collections are merged in place. IsLoaded stays
 * false until UpdateObjectType and OnLoadDataComplete have run.
 */
#pragma warning disable 1584, 1711, 1572, 1573
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
#pragma warning restore 1584, 1711, 1572, 1573
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	/// <summary>
    /// Reserve for a half product of an empty tray feeder. Then, only the modified positions are saved in the master setup (for individual packages).
    /// </summary>
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType {
		/// <summary>
		/// May be called again with fresh data for the same instance, and each call merges into
		/// what is already loaded. data must not be null, because data.OID_Long is read in the log
		/// call before any check.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType data) {
			lock (LockObject) {
                Logger.DoLog("Loading TrayReserveType with OID: {0}", data.OID_Long);

				// A resource object that is already loaded is never reloaded: the early return
				// skips every field and leaves IsLoaded true. Any other object, or a resource
				// object not yet loaded, goes through the full load below.
				if ( IsLoaded
				  && IsResourceObject ) {
					return;
				}

				// during the load other objects can be loaded with circular references to this,
				// which is not finished yet
				IsLoaded = false;
				// A negative OID with an entry in MapOids is replaced by the mapped value, and it
				// is written back into data itself, so the caller's object changes. The cache key
				// and everything below then use the mapped OID. A negative OID with no entry, or
				// any non-negative OID, is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// set OID before cache registration because cache organizes per OID
				this.SetOid(data.OID_Long);
				#region load attributes
				// The base attributes load after SetOid, and the cache entry is made after that
				// but before any relation below is loaded.
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// Integer codes are cast straight to enum types with no range check, so a code
				// outside an enum's defined members is stored unchanged.
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)data.Species_Int;
		_fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)data.PickUpPlaceY_Int;
		_fieldUsersFirstReceptacle = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UsersFirstReceptacle)data.UsersFirstReceptacle_Int;
		_fieldCycleTime = data.CycleTime;
		_fieldHeadWaitTime = data.HeadWaitTime;
		_fieldFirstReceptacleLocationX = data.FirstReceptacleLocationX;
		_fieldSizeX = data.SizeX;
		_fieldFirstReceptacleLocationY = data.FirstReceptacleLocationY;
		_fieldSizeY = data.SizeY;
		_fieldOffsetZeroPointX = data.OffsetZeroPointX;
		_fieldOffsetZeroPointY = data.OffsetZeroPointY;
		_fieldColor = data.Color;
		_fieldConsiderComponentHeight = data.ConsiderComponentHeight;
		_fieldAsymmetricDefaultMarginX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginX)data.AsymmetricDefaultMarginX_Int;
		_fieldAsymmetricDefaultMarginY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginY)data.AsymmetricDefaultMarginY_Int;
		_fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
		_fieldAsymmetricMargins = data.AsymmetricMargins;
		_fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)data.PickUpPlaceX_Int;
		// Unlike the other enum fields, this one uses the contract-side ResourceIDs type, not a
		// proxy-side enum.
		_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;
		_fieldIncompleteTrayDescription = data.IncompleteTrayDescription;
		_fieldOverallHeight = data.OverallHeight;
		_fieldNIndexFirstReceptacle = data.NIndexFirstReceptacle;
		_fieldMIndexFirstReceptacle = data.MIndexFirstReceptacle;
			#endregion
			#region load relations

		// A null field means first load: the list proxy is built here and filled from data. A
		// non-null field is reconciled in the branches further down.
		if (_fieldFiducials == null) {
			// A resource object gets a list with no AssociationId and no subscribed handlers. Any
			// other object gets TrayReserveType_m_spFiducials and the five change handlers.
			if ( IsResourceObject ) {
				_fieldFiducials = new ListProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial >( SessionInstance, this, false, false );
			}
			else {
				_fieldFiducials = new ListProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial >( SessionInstance, this, AssociationId.TrayReserveType_m_spFiducials, false, false );
				_fieldFiducials.ListAdding += OnFiducialsAdding;
				_fieldFiducials.ListRemoving += OnFiducialsRemoving;
				_fieldFiducials.ListClearing += OnFiducialsClearing;
				_fieldFiducials.ListSwapping += OnFiducialsSwapping;
				_fieldFiducials.ListMoving += OnFiducialsMoving;
			}
			if ( data.Fiducials != null ) {
				foreach ( var src in data.Fiducials ) {
					var dest = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial >( SessionInstance, src, _fieldFiducials, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spFiducials, false );
					// Every item is appended with position -1, so the list keeps the order of
					// data.Fiducials. A null data.Fiducials leaves the new list empty.
					_fieldFiducials.AddInternal( dest, -1 );
				}
			}
		}
		else if ( data.Fiducials != null ) {
			// GetNewIndexesAndObjects maps positions in data.Fiducials to existing proxies that
			// are kept. For example, if it holds keys 0 and 2 for a three-item input, items 0 and
			// 2 reuse their proxies and item 1 is created.
			var ItemsToBeRetained = CollectionHelper.GetNewIndexesAndObjects< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial >( _fieldFiducials, data.Fiducials );
			var newList = new List< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial >( data.Fiducials.Count );

			int i = 0;
			foreach ( var src in data.Fiducials ) {
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial dest = null;
				// i counts positions in data.Fiducials so that they line up with the keys of
				// ItemsToBeRetained. A kept proxy is refreshed through its own LoadData and is not
				// recreated.
				if ( ItemsToBeRetained.ContainsKey(i) ) {
					dest = ItemsToBeRetained[i];
					dest.LoadData( src );
				}
				else {
					dest = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Fiducial >( SessionInstance, src, _fieldFiducials, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spFiducials, false );
				}

				newList.Add( dest );
				i++;
			}
			// SyncInternal gets the complete list in input order, so order changes in the data
			// take effect too. A non-null but empty input passes an empty newList here rather than
			// reaching ClearInternal.
			_fieldFiducials.SyncInternal( newList );
		}
		else {
			// Only a null data.Fiducials on an already built list takes this branch and empties
			// it.
			_fieldFiducials.ClearInternal();
		}

		// The existing matrix proxy is reused and refreshed only when both its OID and its object
		// type code match the incoming ones. Any mismatch, or no current matrix, gets a proxy from
		// GetOrCreateNonserver with this object as owner.
		if ( data.ReceptacleMatrix != null ) {
			if ( _fieldReceptacleMatrix != null
			  && _fieldReceptacleMatrix.OID_Long == data.ReceptacleMatrix.OID_Long
			  && ( int )_fieldReceptacleMatrix.ObjectType == data.ReceptacleMatrix.ObjectType_Int ) {
				_fieldReceptacleMatrix.LoadData( data.ReceptacleMatrix );
			}
			else {
				_fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ReceptacleMatrix >( SessionInstance, data.ReceptacleMatrix, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spReceptacleMatrix, false );
			}
		}
		else {
			// A null matrix in data drops the current reference.
			_fieldReceptacleMatrix = null;
		}

			// Rules are keyed by a pair of OperatorPickUpPlaceY and double, and each maps to a
			// double. key1FixedSet holds two false entries, matching the two parts of this
			// composite key. The single-key Comments and AssignedTrayFeederTypes dictionaries get
			// one.
			if ( _fieldPickUpPlaceYRules == null ) {
				List< bool > key1FixedSet = new List< bool >();
	key1FixedSet.Add(false);
	key1FixedSet.Add(false);
			if ( IsResourceObject ) {
				_fieldPickUpPlaceYRules = new DictionaryProxy< KeyValuePair< Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double >, double >( SessionInstance, this, false, key1FixedSet );
			}
			else {
				_fieldPickUpPlaceYRules = new DictionaryProxy< KeyValuePair< Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double >, double >( SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spPickUpPlaceYRules, false, key1FixedSet );

				_fieldPickUpPlaceYRules.DictionaryAdding += OnPickUpPlaceYRulesAdding;
				_fieldPickUpPlaceYRules.DictionaryRemoving += OnPickUpPlaceYRulesRemoving;
				_fieldPickUpPlaceYRules.DictionaryClearing += OnPickUpPlaceYRulesClearing;
			}
			if (data.PickUpPlaceYRules_Int_CR_Long != null) {
				// In each entry, the key pair carries the operator code and the threshold. The
				// value pair carries a long and the rule value. For example, key (1, 0.5) with
				// value (42, 3.0) becomes AddInternal(((OperatorPickUpPlaceY)1, 0.5), 3.0, 42).
				// The repeated double casts do not change any value.
				foreach (var item in data.PickUpPlaceYRules_Int_CR_Long) {
	KeyValuePair<int, double> key1 = item.Key;
	Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY converted0 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY)key1.Key;
	key1 = item.Key;
	double converted1 = (double)key1.Value;
	KeyValuePair<long, double> value = item.Value;
	double val4 = (double)value.Value;
	value = item.Value;
	long converted2 = value.Key;
	double conv16 = (double)val4;
	_fieldPickUpPlaceYRules.AddInternal(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>(converted0, converted1), conv16, converted2);

}
			}
			}
			else {
			   if ( data.PickUpPlaceYRules_Int_CR_Long != null ) {
				   // Later loads: GetItemsToBeRemovedSimple gets the field by ref along with the
				   // incoming entries. The keys it returns are the removal candidates, which are
				   // deleted after the merge loop.
				   var ItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple< double, KeyValuePair< Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY , double >,double, KeyValuePair< int, double > >( ref _fieldPickUpPlaceYRules, data.PickUpPlaceYRules_Int_CR_Long );

				   foreach (var item in data.PickUpPlaceYRules_Int_CR_Long) {
	KeyValuePair<int, double> key1 = item.Key;
	Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY converted0 = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY)key1.Key;
	key1 = item.Key;
	double converted1 = (double)key1.Value;
	KeyValuePair<long, double> value = item.Value;
	double val4 = (double)value.Value;
	value = item.Value;
	long converted2 = value.Key;
	double conv16 = (double)val4;
	var key = new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>(converted0, converted1);
	// An entry is touched only when the dictionary lacks this exact key and long pair. Entries
	// that already match are left alone, so unchanged rules raise no add or remove.
	if (!_fieldPickUpPlaceYRules.ContainsCollectionRecord(key, converted2)) {
	// When the key exists but with a different long, the old entry is removed before the new one
	// is added under the same key.
	if (_fieldPickUpPlaceYRules.ContainsKey(key)) {
	_fieldPickUpPlaceYRules.RemoveInternal(key);
	// Taking the key out of ItemsToBeRemoved stops the removal loop below from deleting the entry
	// that is about to be re-added.
	ItemsToBeRemoved.Remove(key);
}
	_fieldPickUpPlaceYRules.AddInternal(key, conv16, converted2);

}

}
				// Removal runs after the merge, so only keys that were never re-added by the loop
				// are deleted.
				foreach (var item in ItemsToBeRemoved) {
					_fieldPickUpPlaceYRules.RemoveInternal( item );
				}
			}
			else {
				// A null input for an existing dictionary removes all rules. A non-null empty
				// input goes through the merge path, which adds nothing.
				_fieldPickUpPlaceYRules.ClearInternal();
			}
}


			// Comments map an int key to a string and carry a long per entry. key1FixedSet has one
			// entry for the single key.
			if ( _fieldComments == null ) {
				List< bool > key1FixedSet = new List< bool >();
	key1FixedSet.Add(false);
			if ( IsResourceObject ) {
				_fieldComments = new DictionaryProxy< int, string >( SessionInstance, this, false, key1FixedSet );
			}
			else {
				_fieldComments = new DictionaryProxy< int, string >( SessionInstance, this, AssociationId.TrayReserveType_m_spComments, false, key1FixedSet );

				_fieldComments.DictionaryAdding += OnCommentsAdding;
				_fieldComments.DictionaryRemoving += OnCommentsRemoving;
				_fieldComments.DictionaryClearing += OnCommentsClearing;
			}
			if (data.Comments_CR_Long != null) {
				foreach (var item in data.Comments_CR_Long) {
	int converted0 = item.Key;
	KeyValuePair<long, string> value = item.Value;
	string val2 = (string)value.Value;
	value = item.Value;
	long converted1 = value.Key;
	// For example, entry 3 with value (7, "text") becomes AddInternal(3, "text", 7).
	_fieldComments.AddInternal(converted0, val2, converted1);

}
			}
			}
			else {
			   if ( data.Comments_CR_Long != null ) {
				   var ItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple< string , int, string, int >( ref _fieldComments, data.Comments_CR_Long );

				   foreach (var item in data.Comments_CR_Long) {
	int converted0 = item.Key;
	KeyValuePair<long, string> value = item.Value;
	string val2 = (string)value.Value;
	value = item.Value;
	long converted1 = value.Key;
	// This uses the same merge as the rules: skip an exact key and long match, replace a key whose
	// long differs, and protect the re-added key from the removal loop.
	if (!_fieldComments.ContainsCollectionRecord(converted0, converted1)) {
	if (_fieldComments.ContainsKey(converted0)) {
	_fieldComments.RemoveInternal(converted0);
	ItemsToBeRemoved.Remove(converted0);
}
	_fieldComments.AddInternal(converted0, val2, converted1);

}

}
				foreach (var item in ItemsToBeRemoved) {
					_fieldComments.RemoveInternal( item );
				}
			}
			else {
				_fieldComments.ClearInternal();
			}
}
			// The feeder type is chosen by ObjectType_Int among five types. MatrixTrayFeederType
			// goes through GetOrCreateServer and the other four through GetOrCreateStatic. These
			// are separate ifs, so a code matching none leaves _fieldDefaultFeederType with its
			// previous value.
			if ( data.DefaultFeederType != null ) {
			if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType) { 
				_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType )data.DefaultFeederType );}
			if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType) { 
				_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType )data.DefaultFeederType );}
			if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType) { 
				_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType )data.DefaultFeederType );}
			if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType) { 
				_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType )data.DefaultFeederType );}
			if (data.DefaultFeederType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType) { 
				_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType )data.DefaultFeederType );}
		}
		else {
			_fieldDefaultFeederType = null;
		}

			// The dictionary maps a feeder type to a TrayFeederAssignment. It follows the same
			// first-load and merge split as the other relations.
			if ( _fieldAssignedTrayFeederTypes == null ) {
				List< bool > key1FixedSet = new List< bool >();
	key1FixedSet.Add(false);
			if ( IsResourceObject ) {
				_fieldAssignedTrayFeederTypes = new DictionaryProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederAssignment >( SessionInstance, this, false, key1FixedSet );
			}
			else {
				_fieldAssignedTrayFeederTypes = new DictionaryProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederAssignment >( SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false, key1FixedSet );

				_fieldAssignedTrayFeederTypes.DictionaryAdding += OnAssignedTrayFeederTypesAdding;
				_fieldAssignedTrayFeederTypes.DictionaryRemoving += OnAssignedTrayFeederTypesRemoving;
				_fieldAssignedTrayFeederTypes.DictionaryClearing += OnAssignedTrayFeederTypesClearing;
			}
			if ( data.AssignedTrayFeederTypes != null ) {
				foreach ( var src in data.AssignedTrayFeederTypes ) {
					var key = src.Key;
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType convertedKey = null;
					var oid = key.OID_Long;
				// Keys are resolved with an else-if chain over the same five type codes. Here all
				// five, MatrixTrayFeederType included, use GetOrCreateStatic. An unmatched code
				// leaves convertedKey null.
				if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType )key );}
					var value = src.Value;
					// The assignment proxy is built before convertedKey is checked, so it is built
					// even for an entry that is then skipped.
					var dest = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederAssignment >( SessionInstance, value, _fieldAssignedTrayFeederTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false );
					// An entry whose key type matched none of the five codes is dropped.
					if (convertedKey != null) {
						_fieldAssignedTrayFeederTypes.AddInternal( convertedKey, dest, -1 );
					}
				}
			}
		}
		else {
			if ( data.AssignedTrayFeederTypes != null ) {
               // Later loads: the removal candidates are computed from the current dictionary and
               // the incoming entries before the merge loop. Each key is then resolved the same
               // way as on first load.
               var ItemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType , Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment , Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType , Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederAssignment>(ref _fieldAssignedTrayFeederTypes, data.AssignedTrayFeederTypes);				foreach ( var src in data.AssignedTrayFeederTypes ) {
					var key = src.Key;
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType convertedKey = null;
					var oid = key.OID_Long;
				if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType )key );}
				else if (key.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType) { 
							convertedKey = ObjectInstanceHelper.GetOrCreateStatic< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessingFeederType >( SessionInstance, ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType )key );}
					var value = src.Value;
					var dest = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederAssignment, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederAssignment >( SessionInstance, value, _fieldAssignedTrayFeederTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false );
					if (convertedKey != null){
							// An existing key whose assignment differs from dest (compared with
							// !=) is removed and re-added with dest. A key holding the same
							// assignment is left unchanged.
							if(_fieldAssignedTrayFeederTypes.ContainsKey(convertedKey) && dest != _fieldAssignedTrayFeederTypes[convertedKey]) {
								_fieldAssignedTrayFeederTypes.RemoveInternal(convertedKey);
								_fieldAssignedTrayFeederTypes.AddInternal( convertedKey, dest, -1 );
							}else if(!_fieldAssignedTrayFeederTypes.ContainsKey(convertedKey)){
								_fieldAssignedTrayFeederTypes.AddInternal( convertedKey, dest, -1 );
							}
					}
				}
				// Keys still in ItemsToBeRemoved are deleted after all incoming entries have been
				// merged.
				foreach (var remove in ItemsToBeRemoved) {
					_fieldAssignedTrayFeederTypes.RemoveInternal( remove );
				}
			}
			else {
				// A null input for an existing dictionary removes every assignment.
				_fieldAssignedTrayFeederTypes.ClearInternal();
			}
}

		// ExternalLinks follow the Fiducials pattern: built on first load, with handlers only for
		// non-resource objects, then appended in input order.
		if (_fieldExternalLinks == null) {
			if ( IsResourceObject ) {
				_fieldExternalLinks = new ListProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink >( SessionInstance, this, false, false );
			}
			else {
				_fieldExternalLinks = new ListProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink >( SessionInstance, this, AssociationId.TrayReserveType_m_spExternalLinks, false, false );
				_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
				_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
				_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
				_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
				_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
			}
			if ( data.ExternalLinks != null ) {
				foreach ( var src in data.ExternalLinks ) {
					var dest = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink >( SessionInstance, src, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spExternalLinks, false );
					_fieldExternalLinks.AddInternal( dest, -1 );
				}
			}
		}
		else if ( data.ExternalLinks != null ) {
			// Later loads reuse the proxies that GetNewIndexesAndObjects maps to input positions
			// and refresh them through LoadData. They create the rest and pass the full ordered
			// list to SyncInternal.
			var ItemsToBeRetained = CollectionHelper.GetNewIndexesAndObjects< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink >( _fieldExternalLinks, data.ExternalLinks );
			var newList = new List< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink >( data.ExternalLinks.Count );

			int i = 0;
			foreach ( var src in data.ExternalLinks ) {
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink dest = null;
				if ( ItemsToBeRetained.ContainsKey(i) ) {
					dest = ItemsToBeRetained[i];
					dest.LoadData( src );
				}
				else {
					dest = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink >( SessionInstance, src, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.TrayReserveType_m_spExternalLinks, false );
				}

				newList.Add( dest );
				i++;
			}
			_fieldExternalLinks.SyncInternal( newList );
		}
		else {
			// A null data.ExternalLinks on an existing list empties it.
			_fieldExternalLinks.ClearInternal();
		}

			#endregion

				// UpdateObjectType and OnLoadDataComplete both run before IsLoaded is set, so
				// anything that reads IsLoaded during them still sees false.
				UpdateObjectType( ObjectType.TrayReserveType );
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
	}
}
