/*
 * Keeps a client-side copy of a CAD wizard format held by a server and keeps that copy in step
 * with the server. LoadData runs under the object's lock and copies a data contract into local
 * fields and two string dictionaries. Reload and ReloadInitialize fetch a fresh contract through
 * GetChannel().LoadNi and pass it to LoadData. Non-resource objects hook the dictionary change
 * handlers, which forward each add, remove or clear to the server inside a TransactionScope. Each
 * property setter writes to the server first, then records the old value with RollbackManager,
 * then updates its field, retrying on communication errors up to
 * SessionInstance.MaxNumberOfRetryAttempts.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Components.Enums;
    using Cyretix.As.Oib.SiplacePro.Proxy.MachineBuilder.Enums;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.COP.UpdateableComponents.Base;

    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Protected / Internal methods

        /// <summary>
        /// Fills this proxy from a server data contract. It resolves the OID, registers the object
        /// in the session cache, overwrites every scalar field and merges the two dictionaries with
        /// the incoming records. Reload, ReloadInitialize and any other caller all arrive here, so
        /// the merge rules below apply to every refresh.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data)
        {
            // The whole load runs under LockObject, so two loads of the same object cannot
            // interleave their field copies and dictionary merges.
            lock (LockObject)
            {
                Logger.DoLog("Loading CadWizardFormat with OID: {0}", data.OID);

                // A resource object that is already loaded is never refreshed, so a Reload on it
                // returns without changing anything. A non-resource object is reloaded on every
                // call.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false until the last step, so it is false if any step below
                // throws.
                IsLoaded = false;

                // Since version 6.1,  we definitely switch to OID mapping. 
                // The 'CreateNi' call will allocate new OID too and we want to be sure for this special case, that the user gets the SAME PROXY OBJECT back he wanted initially!
                if (data.OID < 0)
                {
                    // A negative OID is looked up in the session map. For example, if MapOids maps
                    // -5 to 1234, the contract is rewritten to 1234 and the existing proxy for
                    // 1234 is reused. A negative OID with no map entry is kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // This rewrites the caller's contract object, so the caller sees the
                        // resolved OID afterwards.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }


                // The resolved OID is set first, so base.LoadData and the cache registration both
                // use the mapped value and not the negative one.
                SetOid(data.OID);

                base.LoadData(data);

                // The object is registered in the session cache under its current OID, which links
                // this proxy to that OID for the rest of the session.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Scalar fields are assigned straight from the contract. This makes no server call
                // and creates no rollback entry, unlike the property setters.
                _fieldBottomOffsetX = data.BottomOffsetX;
                _fieldBottomOffsetY = data.BottomOffsetY;
                _fieldUnitType = data.UnitType;
                _fieldUnitMultiplier = data.UnitMultiplier;
                _fieldCreateComponent = data.CreateComponent;
                _fieldCreatePackageForm = data.CreatePackageForm;
                _fieldLegalChars = data.LegalChars;
                _fieldCommentLine = data.CommentLine;
                _fieldRadix = data.Radix;
                _fieldRefDesPos = data.RefDesPos;
                _fieldComponentPos = data.ComponentPos;
                _fieldPackageFormPos = data.PackageFormPos;
                _fieldXPosition = data.XPosition;
                _fieldYPosition = data.YPosition;
                _fieldAnglePosition = data.AnglePosition;
                _fieldSidePos = data.SidePos;
                _fieldCommentPos = data.CommentPos;
                _fieldTopName = data.TopName;
                _fieldBottomName = data.BottomName;
                // The integer is cast to RotationDirection without a check. A C# enum cast accepts
                // any int, so a value outside the defined members is stored unchanged. The bottom
                // side on the next line works the same way.
                _fieldTopRotateDirection = (RotationDirection)data.TopRotateDirection_Int;
                _fieldBottomRotateDirection = (RotationDirection)data.BottomRotateDirection_Int;
                _fieldTopAngleOffset = data.TopAngleOffset;
                _fieldBottomAngleOffset = data.BottomAngleOffset;
                _fieldTopSideOrient = data.TopSideOrient;
                _fieldBottomSideOrient = data.BottomSideOrient;
                _fieldTCDAO = data.TCDAO;
                _fieldFieldDelimiter = data.FieldDelimiter;
                _fieldComponentFolder = data.ComponentFolder;
                _fieldPackageFormFolder = data.PackageFormFolder;
                _fieldComponentReadFolder = data.ComponentReadFolder;
                _fieldComponentShapeReadFolder = data.ComponentShapeReadFolder;
                _fieldCADShape = data.CADShape;
                _fieldCADDescription = data.CADDescription;
                _fieldComponentDescription = data.ComponentDescription;
                _fieldCADShapePos = data.CADShapePos;
                _fieldCADDescriptionPos = data.CADDescriptionPos;
                _fieldComponentDescriptionPos = data.ComponentDescriptionPos;
                _fieldLevelPos = data.LevelPos;
                _fieldOmitPos = data.OmitPos;
                _fieldExlusivePos = data.ExlusivePos;
                _fieldBarcode1Pos = data.Barcode1Pos;
                _fieldBarcode2Pos = data.Barcode2Pos;
                _fieldBarcode3Pos = data.Barcode3Pos;
                _fieldBarcode4Pos = data.Barcode4Pos;
                _fieldBarcode5Pos = data.Barcode5Pos;
                _fieldBarcode6Pos = data.Barcode6Pos;
                _fieldTransparentPos = data.TransparentPos;
                _fieldMappingDataPos = data.MappingDataPos;
                _fieldTopOffsetX = data.TopOffsetX;
                _fieldTopOffsetY = data.TopOffsetY;
                _fieldMatchComponentsRecursively = data.MatchComponentsRecursively;
                _fieldMatchComponentShapesRecursively = data.MatchComponentShapesRecursively;
                // On the first load the dictionary proxy does not exist yet, so it is built here
                // and filled from the contract. Later loads take the merge branch below.
                if (_fieldIllegalChars == null)
                {
                    List<bool> triggers = new List<bool>();
                    triggers.Add(false);

                    // A resource object gets a proxy with no association id and no change
                    // handlers. Changes to it are therefore not forwarded to the server through
                    // the handlers of this class.
                    if (IsResourceObject)
                    {
                        _fieldIllegalChars = new DictionaryProxy<string, string>(SessionInstance, this, false, triggers);
                    }
                    else
                    {
                        _fieldIllegalChars = new DictionaryProxy<string, string>(SessionInstance, this, AssociationId.CadWizardFormat_m_spIllegalChars, false, triggers);
                        // The handlers are attached only once, when the proxy is created. Later
                        // reloads reuse the same proxy and keep these subscriptions.
                        _fieldIllegalChars.DictionaryAdding += OnIllegalCharsAdding;
                        _fieldIllegalChars.DictionaryRemoving += OnIllegalCharsRemoving;
                        _fieldIllegalChars.DictionaryClearing += OnIllegalCharsClearing;
                    }

                    // If the contract has no record set, the new dictionary stays empty.
                    if (data.IllegalChars_CR != null)
                    {
                        foreach (var current in data.IllegalChars_CR)
                        {
                            string Key = current.Key;
                            // Each record gives its dictionary key, the string value
                            // (current.Value.Value) and a record key (current.Value.Key). The
                            // merge branch compares the record key with ContainsCollectionRecord.
                            _fieldIllegalChars.AddInternal(Key, current.Value.Value, current.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.IllegalChars_CR != null)
                    {
                        // Before the loop, the helper returns the list of keys marked for removal.
                        // A key that is replaced inside the loop is taken out of this list, so the
                        // final removal pass does not delete the entry that was just added.
                        List<string> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, string, string, string>(ref _fieldIllegalChars, data.IllegalChars_CR);
                        foreach (var current in data.IllegalChars_CR)
                        {
                            string Key = current.Key;

                            // actually we should check on the content of the item at that point, but the (current content) is already gone, because we reload the complete collection!
                            if (!_fieldIllegalChars.ContainsCollectionRecord(Key, current.Value.Key))
                            {
                                // For example, the local entry "a" has record key 7 and the
                                // incoming "a" has record key 9. ContainsCollectionRecord is false
                                // and ContainsKey is true, so "a" is removed, struck from
                                // itemsToBeRemoved, and then added again with record key 9.
                                if (_fieldIllegalChars.ContainsKey(Key))
                                {
                                    _fieldIllegalChars.RemoveInternal(Key);
                                    itemsToBeRemoved.Remove(Key);
                                }
                                _fieldIllegalChars.AddInternal(Key, current.Value.Value, current.Value.Key);
                            }
                        }

                        // Stale keys are removed only after all additions, using the list as it
                        // stands after the strikes made in the loop.
                        foreach (var current in itemsToBeRemoved)
                        {
                            _fieldIllegalChars.RemoveInternal(current);
                        }
                    }
                    else
                    {
                        // On a reload, a null record set empties the existing dictionary. This
                        // matches the first load, where null also gives an empty dictionary.
                        _fieldIllegalChars.ClearInternal();
                    }
                }
                // The system illegal characters go through the same create-or-merge logic as the
                // illegal characters above. They use their own association id and handlers.
                if (_fieldSystemIllegalChars == null)
                {
                    List<bool> triggers = new List<bool>();
                    triggers.Add(false);

                    if (IsResourceObject)
                    {
                        _fieldSystemIllegalChars = new DictionaryProxy<string, string>(SessionInstance, this, false, triggers);
                    }
                    else
                    {
                        _fieldSystemIllegalChars = new DictionaryProxy<string, string>(SessionInstance, this, AssociationId.CadWizardFormat_m_spSystemIllegalChars, false, triggers);
                        _fieldSystemIllegalChars.DictionaryAdding += OnSystemIllegalCharsAdding;
                        _fieldSystemIllegalChars.DictionaryRemoving += OnSystemIllegalCharsRemoving;
                        _fieldSystemIllegalChars.DictionaryClearing += OnSystemIllegalCharsClearing;
                    }

                    if (data.SystemIllegalChars_CR != null)
                    {
                        foreach (var current in data.SystemIllegalChars_CR)
                        {
                            string Key = current.Key;
                            _fieldSystemIllegalChars.AddInternal(Key, current.Value.Value, current.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.SystemIllegalChars_CR != null)
                    {
                        // The removal list is computed from the existing system dictionary and the
                        // incoming records, before any of them are applied.
                        List<string> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, string, string, string>(ref _fieldSystemIllegalChars, data.SystemIllegalChars_CR);
                        foreach (var current in data.SystemIllegalChars_CR)
                        {
                            string Key = current.Key;

                            // actually we should check on the content of the item at that point, but the (current content) is already gone, because we reload the complete collection!
                            if (!_fieldSystemIllegalChars.ContainsCollectionRecord(Key, current.Value.Key))
                            {
                                // Taking the key out of itemsToBeRemoved keeps the re-added entry
                                // alive through the final removal pass.
                                if (_fieldSystemIllegalChars.ContainsKey(Key))
                                {
                                    _fieldSystemIllegalChars.RemoveInternal(Key);
                                    itemsToBeRemoved.Remove(Key);
                                }
                                _fieldSystemIllegalChars.AddInternal(Key, current.Value.Value, current.Value.Key);
                            }
                        }

                        foreach (var current in itemsToBeRemoved)
                        {
                            _fieldSystemIllegalChars.RemoveInternal(current);
                        }
                    }
                    else
                    {
                        _fieldSystemIllegalChars.ClearInternal();
                    }
                }
                // Only the id of the mapping rules is stored from the contract. The cached object
                // is set to null, so a previously resolved object is not kept against an id that
                // may have changed.
                _fieldMappingRulesId.SetOID(data.MappingRules, SessionInstance);
                _fieldMappingRules = null;

                // The object type is set after all fields are copied and before the completion
                // callback runs.
                UpdateObjectType(ObjectType.CadWizardFormat);

                // OnLoadDataComplete gets the contract after every field and dictionary is in
                // place, so it sees a fully loaded object, although IsLoaded is still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Loads once with no retry loop. Any exception is logged and rethrown to the caller. The
        /// service is marked alive only after LoadData succeeds.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat dataContract = GetChannel().LoadNi(OID);
                LoadData(dataContract);

                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("CadWizardFormat.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Protected / Internal methods

        #region Public methods

        /// <summary>
        /// Reloads with retries. A communication or socket error goes to HandleCommunicationError,
        /// which receives retryCount by reference, and the loop then tries again. Any other
        /// exception is logged and rethrown. The loop itself ends without throwing once retryCount
        /// reaches MaxNumberOfRetryAttempts, so any failure report when retries run out comes from
        /// the helper calls. With a limit of 0, nothing is loaded.
        /// </summary>
        public override void Reload()
        {
            int retryCount = 0;
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the service is marked as down and the session is not initializing, a
                    // liveness check runs instead of a load, and the loop starts again with the
                    // retryCount that the check updated.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }

                    // Each attempt loads a complete new contract and merges it through LoadData. A
                    // failed attempt leaves whatever the last successful load set.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat dataContract = GetChannel().LoadNi(OID);
                    LoadData(dataContract);

                    SessionInstance.IsServiceAlive = true; // no exception occured, so service is alive!
                    break; // leave retry loop ...
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CadWizardFormat.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion Public methods

        #region Collection change handlers

        /// <summary>
        /// Runs when an entry is added to the illegal characters dictionary. It sends the key and
        /// value to the server inside a transaction and returns the int the server gives back. If
        /// the channel call throws, Commit is never reached and the scope is disposed without a
        /// commit.
        /// </summary>
        private int OnIllegalCharsAdding(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                result = GetChannel().IllegalCharsAdd2(OID, (string)args.Key, (string)args.Value);
                ts.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a removal by key. Unlike the add handler, it returns -1 no matter what the
        /// server does.
        /// </summary>
        private int OnIllegalCharsRemoving(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().IllegalCharsRemove(OID, (string)args.Key);
                ts.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a clear of the whole dictionary for this OID. It always returns -1.
        /// </summary>
        private int OnIllegalCharsClearing(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().IllegalCharsClear(OID);
                ts.Commit();
            }
            return result;
        }

        /// <summary>
        /// Works like OnIllegalCharsAdding, but for the system dictionary and its own channel
        /// method. It returns the server's result.
        /// </summary>
        private int OnSystemIllegalCharsAdding(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                result = GetChannel().SystemIllegalCharsAdd2(OID, (string)args.Key, (string)args.Value);
                ts.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a removal from the system dictionary and always returns -1.
        /// </summary>
        private int OnSystemIllegalCharsRemoving(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().SystemIllegalCharsRemove(OID, (string)args.Key);
                ts.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a clear of the system dictionary and always returns -1.
        /// </summary>
        private int OnSystemIllegalCharsClearing(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                GetChannel().SystemIllegalCharsClear(OID);
                ts.Commit();
            }
            return result;
        }

        #endregion Collection change handlers

        /// <summary>
        /// The getter returns the cached field with no server call. The setter does nothing for an
        /// equal value. Otherwise it sends the value to the server inside a transaction, retrying
        /// on communication and socket errors. Only after the server call succeeds does it record
        /// the old value for rollback and overwrite the field.
        /// </summary>
        [Model(true)]
        [Documentation("Corrective positioning required to translate placement list x values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BottomOffsetX
        {
            get
            {
                return _fieldBottomOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting
                // either of those pairs is therefore a no-op with no server call.
                if (_fieldBottomOffsetX.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session initializes, the liveness check is skipped and the
                            // write is attempted directly.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The server is written before anything local changes. If this call
                            // throws, the field and the rollback record stay untouched and the
                            // retry uses the same old value.
                            GetChannel().set_BottomOffsetX(OID, value);
                            // The old value is handed to RollbackManager before the field is
                            // overwritten. Swapping these two lines would record the new value as
                            // the rollback target.
                            RollbackManager.Set(_fieldBottomOffsetX, PropertyId.CadWizardFormat_BottomOffsetX, this);
                            _fieldBottomOffsetX = value;
                            SessionInstance.IsServiceAlive = true; // no exception occured, so service is alive!
                            break; // leave retry loop ...
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:double BottomOffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit is called after the retry loop ends. An exception rethrown from the
                    // loop skips it and leaves the transaction uncommitted.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Same write sequence as BottomOffsetX, for the y offset of the bottom side, with its own
        /// channel call and PropertyId.
        /// </summary>
        [Model(true)]
        [Documentation("Corrective positioning required to translate placement list y values for the bottom side of a board imported via CAD file to SIPLACE Pro (not all boards have bottom sides).")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BottomOffsetY
        {
            get
            {
                return _fieldBottomOffsetY;
            }
            set
            {
                if (_fieldBottomOffsetY.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // Server first, rollback record second, field third. This order keeps
                            // the local value at the old value whenever the server write fails.
                            GetChannel().set_BottomOffsetY(OID, value);
                            RollbackManager.Set(_fieldBottomOffsetY, PropertyId.CadWizardFormat_BottomOffsetY, this);
                            _fieldBottomOffsetY = value;
                            SessionInstance.IsServiceAlive = true; // no exception occured, so service is alive!
                            break; // leave retry loop ...
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:double BottomOffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Integer property with the same setter sequence. Equality is a plain int comparison, so
        /// setting the current value makes no server call.
        /// </summary>
        [Model(true)]
        [Documentation("User-defined conversion factors for different unit formats (e.g., mm, inch, mil).  Default = 0")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int UnitType
        {
            get
            {
                return _fieldUnitType;
            }
            set
            {
                if (_fieldUnitType.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The int is sent as it is. The setter does no range check.
                            GetChannel().set_UnitType(OID, value);
                            RollbackManager.Set(_fieldUnitType, PropertyId.CadWizardFormat_UnitType, this);
                            _fieldUnitType = value;
                            SessionInstance.IsServiceAlive = true; // no exception occured, so service is alive!
                            break; // leave retry loop ...
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:int UnitType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Double property with the same write, rollback and retry sequence. The declared default
        /// is 1, unlike the offsets, which default to 0.
        /// </summary>
        [Model(true)]
        [Documentation("This user-defined value affects the visual representation of your data in SIPLACE Pro Desk editors by changing x and y coordinates of depicted figures.  For instance, if you desired to view a component shape with more detail, use factors greater than 1.0.")]
        [DefaultValue(1)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double UnitMultiplier
        {
            get
            {
                return _fieldUnitMultiplier;
            }
            set
            {
                if (_fieldUnitMultiplier.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // The setter accepts any double, including zero or negative factors.
                            // Only equality with the current value is checked.
                            GetChannel().set_UnitMultiplier(OID, value);
                            RollbackManager.Set(_fieldUnitMultiplier, PropertyId.CadWizardFormat_UnitMultiplier, this);
                            _fieldUnitMultiplier = value;
                            SessionInstance.IsServiceAlive = true; // no exception occured, so service is alive!
                            break; // leave retry loop ...
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:double UnitMultiplier: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Boolean flag with the same setter sequence. Writing the value it already has is skipped
        /// before any transaction is opened.
        /// </summary>
        [Model(true)]
        [Documentation("True creates a component during CAD file import.")]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool CreateComponent
        {
            get
            {
                return _fieldCreateComponent;
            }
            set
            {
                if (_fieldCreateComponent.Equals(value))
                {
                    return;
                }

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }

                            // As in the other setters, the server write must succeed before
                            // RollbackManager records the old flag and the field changes.
                            GetChannel().set_CreateComponent(OID, value);
                            RollbackManager.Set(_fieldCreateComponent, PropertyId.CadWizardFormat_CreateComponent, this);
                            _fieldCreateComponent = value;
                            SessionInstance.IsServiceAlive = true; // no exception occured, so service is alive!
                            break; // leave retry loop ...
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("CadWizardFormat:bool CreateComponent: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // The transaction is committed only once the loop has been left by break or by
                    // running out of retries.
                    ts.Commit();
                }
            }
        }

    }
}
