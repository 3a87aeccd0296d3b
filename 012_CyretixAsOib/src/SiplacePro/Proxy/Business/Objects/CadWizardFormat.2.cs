using System;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class CadWizardFormat : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Refreshes every field and both character tables from a server snapshot. The whole body
        /// runs under LockObject, so other threads that lock it never see a half-loaded object.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data)
        {
			// lock whole object for the time of load
			lock (LockObject)
			{
            // The log line reads data.OID_Long before any null check, so data must not be null.
            Logger.DoLog("Loading CadWizardFormat with OID: {0}", data.OID_Long);

            // during Load, avoid reloading system objects
            if (IsLoaded && IsResourceObject)
            {
                // A resource object that has already loaded keeps its current state, and the rest
                // of the load is skipped.
                return;
            }
            // IsLoaded stays false until the final step. If anything in between throws, the object
            // stays marked as not loaded.
            IsLoaded = false;

            // check if the OID of the object being loaded might have changed
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // A negative OID found in MapOids is swapped for its mapped value before SetOid.
                // The object is then stored and cached under the mapped OID, not the negative one.
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // store OID of the object
            SetOid(data.OID_Long);

            // load properties
            base.LoadData(data);
      
			// store object in the cache
			SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
			
			// property BottomOffsetX
			this._fieldBottomOffsetX = data.BottomOffsetX;
			
			// property BottomOffsetY
			this._fieldBottomOffsetY = data.BottomOffsetY;
			
			// property UnitType
			this._fieldUnitType = data.UnitType;
			
			// property UnitMultiplier
			this._fieldUnitMultiplier = data.UnitMultiplier;
			
			// property CreateComponent
			this._fieldCreateComponent = data.CreateComponent;
			
			// property CreatePackageForm
			this._fieldCreatePackageForm = data.CreatePackageForm;
			
			// property LegalChars
			this._fieldLegalChars = data.LegalChars;
			
			// property CommentLine
			this._fieldCommentLine = data.CommentLine;
			
			// property Radix
			this._fieldRadix = data.Radix;
			
			// property RefDesPos
			this._fieldRefDesPos = data.RefDesPos;
			
			// property ComponentPos
			this._fieldComponentPos = data.ComponentPos;
			
			// property PackageFormPos
			this._fieldPackageFormPos = data.PackageFormPos;
			
			// property XPosition
			this._fieldXPosition = data.XPosition;
			
			// property YPosition
			this._fieldYPosition = data.YPosition;
			
			// property AnglePosition
			this._fieldAnglePosition = data.AnglePosition;
			
			// property SidePos
			this._fieldSidePos = data.SidePos;
			
			// property CommentPos
			this._fieldCommentPos = data.CommentPos;
			
			// property TopName
			this._fieldTopName = data.TopName;
			
			// property BottomName
			this._fieldBottomName = data.BottomName;
			
			// property TopRotateDirection
			this._fieldTopRotateDirection = (RotationDirection) data.TopRotateDirection_Int;
			
			// property BottomRotateDirection
			this._fieldBottomRotateDirection = (RotationDirection) data.BottomRotateDirection_Int;
			
			// property TopAngleOffset
			this._fieldTopAngleOffset = data.TopAngleOffset;
			
			// property BottomAngleOffset
			this._fieldBottomAngleOffset = data.BottomAngleOffset;
			
			// property TopSideOrient
			this._fieldTopSideOrient = data.TopSideOrient;
			
			// property BottomSideOrient
			this._fieldBottomSideOrient = data.BottomSideOrient;
			
			// property TCDAO
			this._fieldTCDAO = data.TCDAO;
			
			// property FieldDelimiter
			this._fieldFieldDelimiter = data.FieldDelimiter;
			
			// property ComponentFolder
			this._fieldComponentFolder = data.ComponentFolder;
			
			// property PackageFormFolder
			this._fieldPackageFormFolder = data.PackageFormFolder;
			
			// property ComponentReadFolder
			this._fieldComponentReadFolder = data.ComponentReadFolder;
			
			// property ComponentShapeReadFolder
			this._fieldComponentShapeReadFolder = data.ComponentShapeReadFolder;
			
			// property CADShape
			this._fieldCADShape = data.CADShape;
			
			// property CADDescription
			this._fieldCADDescription = data.CADDescription;
			
			// property ComponentDescription
			this._fieldComponentDescription = data.ComponentDescription;
			
			// property CADShapePos
			this._fieldCADShapePos = data.CADShapePos;
			
			// property CADDescriptionPos
			this._fieldCADDescriptionPos = data.CADDescriptionPos;
			
			// property ComponentDescriptionPos
			this._fieldComponentDescriptionPos = data.ComponentDescriptionPos;
			
			// property LevelPos
			this._fieldLevelPos = data.LevelPos;
			
			// property OmitPos
			this._fieldOmitPos = data.OmitPos;
			
			// property ExlusivePos
			this._fieldExlusivePos = data.ExlusivePos;
			
			// property Barcode1Pos
			this._fieldBarcode1Pos = data.Barcode1Pos;
			
			// property Barcode2Pos
			this._fieldBarcode2Pos = data.Barcode2Pos;
			
			// property Barcode3Pos
			this._fieldBarcode3Pos = data.Barcode3Pos;
			
			// property Barcode4Pos
			this._fieldBarcode4Pos = data.Barcode4Pos;
			
			// property Barcode5Pos
			this._fieldBarcode5Pos = data.Barcode5Pos;
			
			// property Barcode6Pos
			this._fieldBarcode6Pos = data.Barcode6Pos;
			
			// property TransparentPos
			this._fieldTransparentPos = data.TransparentPos;
			
			// property MappingDataPos
			this._fieldMappingDataPos = data.MappingDataPos;
			
			// property TopOffsetX
			this._fieldTopOffsetX = data.TopOffsetX;
			
			// property TopOffsetY
			this._fieldTopOffsetY = data.TopOffsetY;
			
			// property MatchComponentsRecursively
			this._fieldMatchComponentsRecursively = data.MatchComponentsRecursively;
			
			// property MatchComponentShapesRecursively
			this._fieldMatchComponentShapesRecursively = data.MatchComponentShapesRecursively;
			
			// property IllegalChars
			if (this._fieldIllegalChars == null)
			{
				// The single false entry is passed to the proxy as its read-only flag, so the
				// table can be edited.
				var isRO = new List<bool>();
				isRO.Add(false); // PropertyIsRO

				if (IsResourceObject)
				{
                    // A resource object gets a proxy with no association id and no change
                    // handlers. Local edits to its table therefore never call the server.
                    this._fieldIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.String, System.String>(SessionInstance, this, false, isRO);
				}
				else
				{
					// For a normal object, the association id ties this proxy to the server-side
					// IllegalChars table.
					this._fieldIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.String, System.String>(SessionInstance, this, Proxy.Types.AssociationId.CadWizardFormat_m_spIllegalChars, false, isRO);

					// These handlers run only for public edits. The Internal calls used below
					// bypass them, so loading never echoes data back to the server.
					_fieldIllegalChars.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnIllegalCharsAdding);
					_fieldIllegalChars.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnIllegalCharsRemoving);
					_fieldIllegalChars.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnIllegalCharsClearing);
				}

				// A null table from the server leaves the new proxy empty.
				if (data.IllegalChars_CR_Long != null)
				{
					foreach (var entry in data.IllegalChars_CR_Long)
					{
						string key = entry.Key;
						// Each server entry maps a key to a pair. The pair's Value is the
						// replacement string and its Key is the record OID.
						string value = entry.Value.Value;
						long oid = entry.Value.Key;
						
						this._fieldIllegalChars.AddInternal(key, value, oid);
					}
				}
			}
			else if (data.IllegalChars_CR_Long != null)
			{
				// The helper receives the local table and the server table. It returns the local
				// keys to drop once the server entries have been applied.
				List<string> keysToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldIllegalChars,data.IllegalChars_CR_Long);

				foreach (var entry in data.IllegalChars_CR_Long)
				{
					string key   = entry.Key;
					string value = entry.Value.Value;
					long oid     = entry.Value.Key;

					// An entry whose key and OID both match is already up to date and is left
					// alone.
					if (!this._fieldIllegalChars.ContainsCollectionRecord(key, oid))
					{
						if (this._fieldIllegalChars.ContainsKey(key))
						{
							// adjust oid accordingly
							this._fieldIllegalChars.RemoveInternal(key);
							// The key was re-added under its new OID, so it must come off the
							// removal list. Otherwise the loop below would delete the fresh entry.
							keysToBeRemoved.Remove(key);
						}
																			
						// New key, or existing key with a changed OID. Example: local "a" has OID
						// 5 and the server sends "a" with OID 7. The old record is removed and "a"
						// is added with OID 7.
						this._fieldIllegalChars.AddInternal(key, value, oid);
					}
				}
				
				// remove obsolete entries from dictionary
				foreach (string key in keysToBeRemoved)
				{
					// RemoveInternal skips the removing handler, so nothing is deleted on the
					// server.
					this._fieldIllegalChars.RemoveInternal(key);
				}
			}
			else
			{
				// the dictionary is empty on server side => so we should clear ours
				this._fieldIllegalChars.ClearInternal();
			}		
			
			// property SystemIllegalChars
			if (this._fieldSystemIllegalChars == null)
			{
				// Same setup as the IllegalChars table above. A single false entry keeps this
				// table editable.
				var isRO = new List<bool>();
				isRO.Add(false); // PropertyIsRO

				if (IsResourceObject)
				{
                    // Resource objects get no association id and no handlers, so edits stay local.
                    this._fieldSystemIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.String, System.String>(SessionInstance, this, false, isRO);
				}
				else
				{
                    // For a normal object, the association id ties this proxy to the server-side
                    // SystemIllegalChars table.
                    this._fieldSystemIllegalChars = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.String, System.String>(SessionInstance, this, Proxy.Types.AssociationId.CadWizardFormat_m_spSystemIllegalChars, false, isRO);
                
                    // These handlers send public edits to the server. The Internal calls in this
                    // method do not trigger them.
                    _fieldSystemIllegalChars.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnSystemIllegalCharsAdding);
					_fieldSystemIllegalChars.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnSystemIllegalCharsRemoving);
					_fieldSystemIllegalChars.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(OnSystemIllegalCharsClearing);
				}

				// A null table from the server leaves the new proxy empty.
				if (data.SystemIllegalChars_CR_Long != null)
				{
					foreach (var entry in data.SystemIllegalChars_CR_Long)
					{
						// The key is the entry key. The pair's Value is the replacement string and
						// its Key is the record OID.
						string key = entry.Key;
						string value = entry.Value.Value;
						long oid = entry.Value.Key;
						
						this._fieldSystemIllegalChars.AddInternal(key, value, oid);
					}
				}
			}
			else if (data.SystemIllegalChars_CR_Long != null)
			{
				// Returns the local keys to drop once the server entries have been applied.
				List<string> keysToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldSystemIllegalChars,data.SystemIllegalChars_CR_Long);

				foreach (var entry in data.SystemIllegalChars_CR_Long)
				{
					string key   = entry.Key;
					string value = entry.Value.Value;
					long oid     = entry.Value.Key;

					// An entry whose key and OID both match needs no change.
					if (!this._fieldSystemIllegalChars.ContainsCollectionRecord(key, oid))
					{
						if (this._fieldSystemIllegalChars.ContainsKey(key))
						{
							// adjust oid accordingly
							this._fieldSystemIllegalChars.RemoveInternal(key);
							// Keeps the re-added key from being deleted by the removal loop below.
							keysToBeRemoved.Remove(key);
						}
																			
						// Adds keys that are new locally, and re-adds keys whose record OID
						// changed on the server.
						this._fieldSystemIllegalChars.AddInternal(key, value, oid);
					}
				}
				
				// remove obsolete entries from dictionary
				foreach (string key in keysToBeRemoved)
				{
					// RemoveInternal skips the removing handler, so the server is not contacted.
					this._fieldSystemIllegalChars.RemoveInternal(key);
				}
			}
			else
			{
				// the dictionary is empty on server side => so we should clear ours
				this._fieldSystemIllegalChars.ClearInternal();
			}		
			
			 // handle Mapping Rules Reference
			this._fieldMappingRulesId.SetOID(data.MappingRules_Long, SessionInstance);
			// Only the reference id is refreshed here. The cached MappingRules object is dropped
			// so that a stale instance is not kept after the load.
			this._fieldMappingRules = null;
			
			// This step runs after all fields and tables are filled.
			UpdateObjectType(Proxy.Types.ObjectType.CadWizardFormat);

			// OnLoadDataComplete still sees IsLoaded as false while it runs.
			OnLoadDataComplete(data);

			// Set last, so IsLoaded is true only after a load that ran to the end.
			IsLoaded = true;
			}
        }
        
        /// <summary>
        /// Single attempt with no retry loop. Any failure, including a communication error, is
        /// logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
				// LoadNi_Long fetches the full snapshot that LoadData applies.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
				
				// The service is marked alive only after both the fetch and the load have
				// succeeded.
				SessionInstance.IsServiceAlive = true;
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("CadWizardFormat.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		
		/// <summary>
		/// Fetches and applies the server state, retrying up to MaxNumberOfRetryAttempts times.
		/// Only CommunicationException and SocketException lead to a retry; any other exception is
		/// logged and rethrown.
		/// </summary>
		public override void Reload()
		{
			int attempt = 0;
			while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
                    // check channel's state so that reconnect can take place if needed
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // This step receives attempt by reference, so it can change the retry
                        // count. The continue then re-checks the loop condition without fetching.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        continue;
                    }

					// Each pass issues a fresh LoadNi_Long call, so a retry always loads the
					// latest server state.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					// Communication failures go to the shared helper, which can advance attempt
					// and end the loop.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Errors that are not communication errors are not retried.
					Logger.DoLog("CadWizardFormat.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Runs when a key is added publicly to IllegalChars. It returns the record OID the server
		/// assigns to the new entry.
		/// </summary>
		private Int64 OnIllegalCharsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			Int64 oid = -1;
			using(Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(SessionInstance))
			{			
				// The key and value are cast to string, matching the proxy's string-to-string
				// type.
				oid = GetChannel().IllegalCharsAdd2_Long(OID_Long, (string) args.Key, (string) args.Value);
				// The change is committed inside its own scope. If the call throws, Commit is
				// skipped and the scope is disposed without committing.
				scope.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Remove creates no record, so the return is always -1.
		/// </summary>
		private Int64 OnIllegalCharsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			Int64 oid = -1;
			using(Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(SessionInstance))
			{			
            	GetChannel().IllegalCharsRemove_Long(OID_Long, (string) args.Key);
				scope.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Clear creates no record, so the return is always -1.
		/// </summary>
		private Int64 OnIllegalCharsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			Int64 oid = -1;
			using(Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(SessionInstance))
			{			
            	GetChannel().IllegalCharsClear_Long(OID_Long);
				scope.Commit();
			}
			return oid;
		}
		/// <summary>
		/// Runs when a key is added publicly to SystemIllegalChars. It returns the record OID the
		/// server assigns.
		/// </summary>
		private Int64 OnSystemIllegalCharsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			Int64 oid = -1;
			using(Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(SessionInstance))
			{			
				oid = GetChannel().SystemIllegalCharsAdd2_Long(OID_Long, (string) args.Key, (string) args.Value);
				scope.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Returns -1, since a removal creates no record.
		/// </summary>
		private Int64 OnSystemIllegalCharsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			Int64 oid = -1;
			using(Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(SessionInstance))
			{			
            	GetChannel().SystemIllegalCharsRemove_Long(OID_Long, (string) args.Key);
				scope.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Returns -1, since a clear creates no record.
		/// </summary>
		private Int64 OnSystemIllegalCharsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			Int64 oid = -1;
			using(Architecture.Objects.TransactionScope scope = new Architecture.Objects.TransactionScope(SessionInstance))
			{			
            	GetChannel().SystemIllegalCharsClear_Long(OID_Long);
				scope.Commit();
			}
			return oid;
		}

        
        /// <summary>
        /// Corrective positioning required to translate placement list x values for the bottom side of a Board imported via 
        /// CAD file to SIPLACE Pro (not all Boards have bottom sides).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Corrective positioning required to translate placement list x values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double BottomOffsetX
		{
			// Returns the cached value without contacting the server.
			get
			{
				return this._fieldBottomOffsetX;
			}
			set
			{
				// prevent change if new value equals to the current value
				if (this._fieldBottomOffsetX.Equals(value))
				{
					// An unchanged value causes no server call and no transaction. Double.Equals
					// treats NaN as equal to NaN, so setting NaN twice is also a no-op.
					return;
				}
				
				// encapsulate the change into a transaction in order to keep valid state in case of exceptions
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{			
					// The retry count starts again for every assignment.
					int attempt = 0;
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // check channel's state so that reconnect can take place if needed
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Can change attempt through ref. The continue skips the write for
                                // this pass.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
							
							// modify in DB 
							GetChannel().set_BottomOffsetX_Long(OID_Long, (double) value);
							
							// Set value into RollbackManager only after successful modification in DB (otherwise transaction scope / rollback would not work)
							this.RollbackManager.Set(this._fieldBottomOffsetX, Proxy.Types.PropertyId.CadWizardFormat_BottomOffsetX, this);
							
							// The field changes only after the server accepted the value and the
							// old value was recorded for rollback. If the write fails, the local
							// value stays as it was.
							this._fieldBottomOffsetX = value;
							
							// mark the connection as live
							SessionInstance.IsServiceAlive = true;
							// break leaves the loop on success, so the Commit below runs.
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Network faults are retried inside the same transaction scope.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("CadWizardFormat:double BottomOffsetX: Got exception!", Logger.LogLevel.Error, ex);
							// Other errors propagate. The scope is disposed without Commit.
							throw;
						}
					}
					
					// commit the change
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Corrective positioning required to translate placement list y values for the bottom side of a board imported via 
		/// CAD file to SIPLACE Pro (not all boards have bottom sides).
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Corrective positioning required to translate placement list y values for the bottom side of a board imported via CAD file to SIPLACE Pro (not all boards have bottom sides).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double BottomOffsetY
		{
			get
			{
				return this._fieldBottomOffsetY;
			}
			set
			{
				// prevent change if new value equals to the current value
				if (this._fieldBottomOffsetY.Equals(value))
				{
					// Same rule as BottomOffsetX: an equal value, NaN included, skips the server
					// and the transaction.
					return;
				}
				
				// encapsulate the change into a transaction in order to keep valid state in case of exceptions
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{			
					int attempt = 0;
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // check channel's state so that reconnect can take place if needed
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
							
							// modify in DB 
							GetChannel().set_BottomOffsetY_Long(OID_Long, (double) value);
							
							// Set value into RollbackManager only after successful modification in DB (otherwise transaction scope / rollback would not work)
							this.RollbackManager.Set(this._fieldBottomOffsetY, Proxy.Types.PropertyId.CadWizardFormat_BottomOffsetY, this);
							
							// Assigned only after the server write and the rollback record have
							// both succeeded.
							this._fieldBottomOffsetY = value;
							
							// mark the connection as live
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("CadWizardFormat:double BottomOffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					// commit the change
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// User-defined conversion factors for different unit formats (e.g., mm, inch, mil).  Default = 0
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("User-defined conversion factors for different unit formats (e.g., mm, inch, mil).  Default = 0")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int UnitType
		{
			get
			{
				return this._fieldUnitType;
			}
			set
			{
				// prevent change if new value equals to the current value
				if (this._fieldUnitType.Equals(value))
				{
					// An equal int skips the server round trip.
					return;
				}
				
				// encapsulate the change into a transaction in order to keep valid state in case of exceptions
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{			
					int attempt = 0;
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // check channel's state so that reconnect can take place if needed
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
							
							// modify in DB 
							GetChannel().set_UnitType_Long(OID_Long, (int) value);
							
							// Set value into RollbackManager only after successful modification in DB (otherwise transaction scope / rollback would not work)
							this.RollbackManager.Set(this._fieldUnitType, Proxy.Types.PropertyId.CadWizardFormat_UnitType, this);
							
							// The old value was already handed to RollbackManager above, so the
							// change can be undone if the transaction rolls back.
							this._fieldUnitType = value;
							
							// mark the connection as live
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("CadWizardFormat:int UnitType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					// commit the change
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// This user-defined value affects the visual representation of your data in SIPLACE Pro Desk editors by changing x and y coordinates of depicted figures.  For instance, if you desired to view a component shape with more detail, use factors greater than 1.0.
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This user-defined value affects the visual representation of your data in SIPLACE Pro Desk editors by changing x and y coordinates of depicted figures.  For instance, if you desired to view a component shape with more detail, use factors greater than 1.0.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double UnitMultiplier
		{
			get
			{
				return this._fieldUnitMultiplier;
			}
			set
			{
				// prevent change if new value equals to the current value
				if (this._fieldUnitMultiplier.Equals(value))
				{
					// Double.Equals compares exactly. For example, 1.0 and 1.0000001 count as
					// different and cause a server write.
					return;
				}
				
				// encapsulate the change into a transaction in order to keep valid state in case of exceptions
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{			
					int attempt = 0;
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // check channel's state so that reconnect can take place if needed
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
							
							// modify in DB 
							GetChannel().set_UnitMultiplier_Long(OID_Long, (double) value);
							
							// Set value into RollbackManager only after successful modification in DB (otherwise transaction scope / rollback would not work)
							this.RollbackManager.Set(this._fieldUnitMultiplier, Proxy.Types.PropertyId.CadWizardFormat_UnitMultiplier, this);
							
							// Assigned only after the server write succeeds.
							this._fieldUnitMultiplier = value;
							
							// mark the connection as live
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("CadWizardFormat:double UnitMultiplier: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					// commit the change
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// True creates a component during CAD file import.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True creates a component during CAD file import.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public bool CreateComponent
		{
			get
			{
				return this._fieldCreateComponent;
			}
			set
			{
				// prevent change if new value equals to the current value
				if (this._fieldCreateComponent.Equals(value))
				{
					// Setting the current bool value again is a no-op.
					return;
				}
				
				// encapsulate the change into a transaction in order to keep valid state in case of exceptions
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{			
					int attempt = 0;
					while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
                            // check channel's state so that reconnect can take place if needed
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
							
							// modify in DB 
							GetChannel().set_CreateComponent_Long(OID_Long, (bool) value);
							
							// Set value into RollbackManager only after successful modification in DB (otherwise transaction scope / rollback would not work)
							this.RollbackManager.Set(this._fieldCreateComponent, Proxy.Types.PropertyId.CadWizardFormat_CreateComponent, this);
							
							// Assigned only after the server write and the rollback record have
							// both succeeded.
							this._fieldCreateComponent = value;
							
							// mark the connection as live
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("CadWizardFormat:bool CreateComponent: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					// commit the change
					scope.Commit();
				}
			}
		}

	}
}
