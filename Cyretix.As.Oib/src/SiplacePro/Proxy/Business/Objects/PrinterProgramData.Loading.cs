/*
 * Refreshes a PrinterProgramData proxy object from a contract-side PrinterProgramData data object.
 * LoadData runs entirely under LockObject: it resolves a temporary negative OID through the
 * session's MapOids, loads the base class part and registers the instance in the session's
 * ObjectCache. It then copies the scalar fields and resets each by-reference association to an id
 * holder. Owned single children and three ListProxy collections are reconciled so that existing
 * proxy instances are reused and reloaded rather than replaced. IsLoaded is false for the whole
 * load and true again only at the end, and a resource object is loaded at most once and is also
 * registered as a static cache entry.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
    using Types;
    using Architecture;
    using Architecture.Interfaces;
    using Architecture.BaseClasses;
    using Architecture.Collections;
    using Architecture.Exceptions;
    using Architecture.Objects;
    
    public sealed partial class PrinterProgramData
    {
        
        // *****************************************************
        // *****************************************************
        // Internal Methods     
        // *****************************************************
        // *****************************************************
        
        /// <summary>
        /// Load object data with the data supplied
        /// <br/><br/>
        /// Internal Method, Do Not Use
        /// </summary>
        /// <param name="data">Data to load</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterProgramData data)
        {
            // The whole load runs under LockObject. Any other code that takes the same lock
            // therefore sees this object either before or after a load, never partway through one.
            lock (LockObject)
            {
                // A resource object that has already been loaded returns here without touching any
                // state, so it is filled only once. Non-resource objects are reloaded on every
                // call.
                if (IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading PrinterProgramData with OID: {0}", data.OID_Long);
                // IsLoaded is cleared before any field changes and set back to true only as the
                // last step. If an exception escapes partway through, it stays false.
                IsLoaded = false;
    
                // Negative OIDs are looked up in the session's MapOids. When a mapping exists, the
                // OID on the incoming data object itself is overwritten, so the caller's data
                // object is changed too. For example, data.OID_Long -5 with MapOids[-5] = 1234
                // loads this object as 1234. A negative OID with no mapping is kept as it is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
     
                // The id is set before base.LoadData and before the cache registration below, so
                // both of them work with the resolved OID rather than the temporary one.
                SetOid(data.OID_Long);
       
                
                    
                        // The base class loads its part of the data first, before the fields
                        // declared on this class are touched.
                        base.LoadData(data);
                    
                
                // The instance is registered in the session's ObjectCache under the resolved
                // OID_Long. This happens before any child object is created, and those children
                // receive this instance as their owner.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
    
                
                    // Plain scalar values are copied straight from the data object with no
                    // conversion or checks.
                    _fieldProductName = data.ProductName;
                    
                
                    _fieldProductId = data.ProductId;
                    
                
                    _fieldLastPrinterDataBlobUpdateInDoraVersion = data.LastPrinterDataBlobUpdateInDoraVersion;
                    
                
                    // Deposition is held by reference. Only its OID from the data is stored,
                    // through SetOID with the session, and the previously held Deposition instance
                    // is dropped. This means no object from before the reload survives if the id
                    // has changed.
                    _fieldDepositionId.SetOID(data.Deposition_Long, SessionInstance);
                    _fieldDeposition = null;
                    
                
                
                // First load of the Squeegees collection. The list proxy is created with the
                // association id and the five list event handlers are attached, and only then is
                // it filled from the data.
                if (_fieldSqueegees == null)
                {
                     _fieldSqueegees = new ListProxy<Squeegee>(SessionInstance, this, 
                                                               Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spSqueegees, false, false);
                     _fieldSqueegees.ListAdding += OnSqueegeesAdding;
                     _fieldSqueegees.ListRemoving += OnSqueegeesRemoving;
                     _fieldSqueegees.ListClearing += OnSqueegeesClearing;
                     _fieldSqueegees.ListSwapping += OnSqueegeesSwapping;
                     _fieldSqueegees.ListMoving += OnSqueegeesMoving;
    
                     // Squeegees_CR_Long is a dictionary keyed by a long index. Each value is
                     // resolved through GetOrCreateServer, without an owner or association, and is
                     // added at its key index rather than appended. A null dictionary leaves the
                     // new list empty.
                     if (data.Squeegees_CR_Long != null)
                     {
    	                 foreach (KeyValuePair<long,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Squeegee> kvp in data.Squeegees_CR_Long)
                         {			
                             long index = (long)kvp.Key;
                             Squeegee fieldInstance = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Squeegee, Squeegee>(SessionInstance, kvp.Value);
       
                             _fieldSqueegees.AddInternal(fieldInstance, index);
                         }
                     }
                }
                else
                {
                    // Reload path: existing Squeegee instances are matched against the new data.
                    // dic maps positions to existing instances that can be reused. The position is
                    // the ordinal in the enumeration order of the data dictionary, not its key.
                    // For example, with data keys 3 and 7, key 3 is position 0 and key 7 is
                    // position 1. If dic holds position 1, that existing Squeegee is reloaded with
                    // the value stored under key 7.
                    if (data.Squeegees_CR_Long != null)
                        {
                            Dictionary<long, Squeegee> dic = CollectionHelper.GetNewIndexesAndObjectsSimple<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Squeegee, Squeegee>(_fieldSqueegees, data.Squeegees_CR_Long);
                            // dic2 collects, for each position, the instance to keep together with
                            // its long index from the data. Its capacity is sized to the number of
                            // incoming entries.
                            Dictionary<int, KeyValuePair<Squeegee, long>> dic2 = new Dictionary<int, KeyValuePair<Squeegee, long>>(data.Squeegees_CR_Long.Count);
                            int position = 0;
                            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Squeegee> kvp in data.Squeegees_CR_Long)
                            {
             
                                long index = kvp.Key;
                                Squeegee fieldInstance = null;
                                
                                if (dic.ContainsKey(position))
                                {
                                    fieldInstance = dic[position];
                                    fieldInstance.LoadData(kvp.Value);
                                }
                                else
                                {
                                    // Positions that have no reusable instance are resolved
                                    // through GetOrCreateServer, the same way as on first load.
                                    fieldInstance = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Squeegee, Squeegee>(SessionInstance, kvp.Value);
                                }
       
                                dic2.Add(position, new KeyValuePair<Squeegee, long>(fieldInstance, index));       
                                position++;
                            }
                            
                            // The complete new state is handed to the list in one call: instance
                            // and index per position. An empty data dictionary reaches this call
                            // with an empty dic2.
                            _fieldSqueegees.SyncInternalSimple(dic2);
                    }
                    else
                    {
                    	// A null Squeegees dictionary empties the existing list, whereas an empty
                    	// dictionary goes through the sync above.
                    	_fieldSqueegees.ClearInternal();
                    }
                }
    
                
                    // SeparationProcess follows the same by-reference rule as Deposition: the OID
                    // is stored and the previously held instance is dropped.
                    _fieldSeparationProcessId.SetOID(data.SeparationProcess_Long, SessionInstance);
                    _fieldSeparationProcess = null;
                    
                // Owned single child: the existing instance is reused and reloaded only when both
                // its OID and its ObjectType match the data. For example, with Cleaning OID 10
                // held, incoming OID 10 of the same type reloads it in place, while incoming OID
                // 11, or OID 10 of another type, goes through GetOrCreateNonserver with this as
                // owner. A null Cleaning in the data drops the reference.
                if (data.Cleaning != null)
                {
                    // The ObjectType check means data of a different concrete type is never loaded
                    // into an instance of the old type, even when the OID is the same.
                    if (_fieldCleaning != null
                        && _fieldCleaning.OID_Long == data.Cleaning.OID_Long
                        && _fieldCleaning.ObjectType == (ObjectType)data.Cleaning.ObjectType_Int)
                    {
                        _fieldCleaning.LoadData(data.Cleaning);
                    }
                    else
                    {
                        _fieldCleaning = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaning, PrinterCleaning>(SessionInstance, data.Cleaning, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spCleaning, false);
                    }
                }
                else
                {
                    _fieldCleaning = null;
                }
                    
                
                    // Tooling is another by-reference association: only its OID is kept, and the
                    // previously held Tooling instance is cleared.
                    _fieldToolingId.SetOID(data.Tooling_Long, SessionInstance);
                    _fieldTooling = null;
                    
                // This and each owned parameter set down to HawkEye use the same reuse, create or
                // clear rule as Cleaning, each with its own association id.
                if (data.ParameterSetBoardStop != null)
                {
                    if (_fieldParameterSetBoardStop != null
                        && _fieldParameterSetBoardStop.OID_Long == data.ParameterSetBoardStop.OID_Long
                        && _fieldParameterSetBoardStop.ObjectType == (ObjectType)data.ParameterSetBoardStop.ObjectType_Int)
                    {
                        _fieldParameterSetBoardStop.LoadData(data.ParameterSetBoardStop);
                    }
                    else
                    {
                        _fieldParameterSetBoardStop = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetBoardStop, ParameterSetBoardStop>(SessionInstance, data.ParameterSetBoardStop, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spParameterSetBoardStop, false);
                    }
                }
                else
                {
                    _fieldParameterSetBoardStop = null;
                }
                if (data.PasteDispenser != null)
                {
                    if (_fieldPasteDispenser != null
                        && _fieldPasteDispenser.OID_Long == data.PasteDispenser.OID_Long
                        && _fieldPasteDispenser.ObjectType == (ObjectType)data.PasteDispenser.ObjectType_Int)
                    {
                        _fieldPasteDispenser.LoadData(data.PasteDispenser);
                    }
                    else
                    {
                        _fieldPasteDispenser = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteDispenser, ParameterSetPasteDispenser>(SessionInstance, data.PasteDispenser, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spPasteDispenser, false);
                    }
                }
                else
                {
                    _fieldPasteDispenser = null;
                }
                if (data.PasteRecovery != null)
                {
                    if (_fieldPasteRecovery != null
                        && _fieldPasteRecovery.OID_Long == data.PasteRecovery.OID_Long
                        && _fieldPasteRecovery.ObjectType == (ObjectType)data.PasteRecovery.ObjectType_Int)
                    {
                        _fieldPasteRecovery.LoadData(data.PasteRecovery);
                    }
                    else
                    {
                        _fieldPasteRecovery = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery, ParameterSetPasteRecovery>(SessionInstance, data.PasteRecovery, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spPasteRecovery, false);
                    }
                }
                else
                {
                    _fieldPasteRecovery = null;
                }
                // Squeegee here is a single ParameterSetSqueegee owned through its own
                // association. It is separate from the Squeegees list of Squeegee objects
                // reconciled above.
                if (data.Squeegee != null)
                {
                    if (_fieldSqueegee != null
                        && _fieldSqueegee.OID_Long == data.Squeegee.OID_Long
                        && _fieldSqueegee.ObjectType == (ObjectType)data.Squeegee.ObjectType_Int)
                    {
                        _fieldSqueegee.LoadData(data.Squeegee);
                    }
                    else
                    {
                        _fieldSqueegee = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSqueegee, ParameterSetSqueegee>(SessionInstance, data.Squeegee, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spSqueegee, false);
                    }
                }
                else
                {
                    _fieldSqueegee = null;
                }
                if (data.SPC != null)
                {
                    if (_fieldSPC != null
                        && _fieldSPC.OID_Long == data.SPC.OID_Long
                        && _fieldSPC.ObjectType == (ObjectType)data.SPC.ObjectType_Int)
                    {
                        _fieldSPC.LoadData(data.SPC);
                    }
                    else
                    {
                        _fieldSPC = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSPC, ParameterSetSPC>(SessionInstance, data.SPC, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spSPC, false);
                    }
                }
                else
                {
                    _fieldSPC = null;
                }
                if (data.ToolingParameters != null)
                {
                    if (_fieldToolingParameters != null
                        && _fieldToolingParameters.OID_Long == data.ToolingParameters.OID_Long
                        && _fieldToolingParameters.ObjectType == (ObjectType)data.ToolingParameters.ObjectType_Int)
                    {
                        _fieldToolingParameters.LoadData(data.ToolingParameters);
                    }
                    else
                    {
                        _fieldToolingParameters = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPrinterTooling, ParameterSetPrinterTooling>(SessionInstance, data.ToolingParameters, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spToolingParameters, false);
                    }
                }
                else
                {
                    _fieldToolingParameters = null;
                }
                if (data.Periodics != null)
                {
                    if (_fieldPeriodics != null
                        && _fieldPeriodics.OID_Long == data.Periodics.OID_Long
                        && _fieldPeriodics.ObjectType == (ObjectType)data.Periodics.ObjectType_Int)
                    {
                        _fieldPeriodics.LoadData(data.Periodics);
                    }
                    else
                    {
                        _fieldPeriodics = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics, ParameterSetPeriodics>(SessionInstance, data.Periodics, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spPeriodics, false);
                    }
                }
                else
                {
                    _fieldPeriodics = null;
                }
                if (data.PrintPass != null)
                {
                    if (_fieldPrintPass != null
                        && _fieldPrintPass.OID_Long == data.PrintPass.OID_Long
                        && _fieldPrintPass.ObjectType == (ObjectType)data.PrintPass.ObjectType_Int)
                    {
                        _fieldPrintPass.LoadData(data.PrintPass);
                    }
                    else
                    {
                        _fieldPrintPass = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass, PrintPass>(SessionInstance, data.PrintPass, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spPrintPass, false);
                    }
                }
                else
                {
                    _fieldPrintPass = null;
                }
                // The printer data blob is held as an owned StreamWrapper child. It is reused only
                // when its OID and type match, the same as the parameter sets.
                if (data.PrinterDataBlob != null)
                {
                    if (_fieldPrinterDataBlob != null
                        && _fieldPrinterDataBlob.OID_Long == data.PrinterDataBlob.OID_Long
                        && _fieldPrinterDataBlob.ObjectType == (ObjectType)data.PrinterDataBlob.ObjectType_Int)
                    {
                        _fieldPrinterDataBlob.LoadData(data.PrinterDataBlob);
                    }
                    else
                    {
                        _fieldPrinterDataBlob = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.PrinterDataBlob, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spPrinterDataBlob, false);
                    }
                }
                else
                {
                    _fieldPrinterDataBlob = null;
                }
                // VerificationList is held by reference: the OID is stored and the previously held
                // instance is dropped.
                _fieldVerificationListId.SetOID(data.VerificationList_Long, SessionInstance);
                _fieldVerificationList = null;
                
                // On first creation, a resource object gets a VerificationItems list proxy with no
                // association id and no event handlers. Any other object gets the association id
                // and the five list handlers.
                if (_fieldVerificationItems == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldVerificationItems = new ListProxy<VerificationItem>(SessionInstance, 
                                                                                  this, false, false);
                    }
                    else
                    {
                         _fieldVerificationItems = new ListProxy<VerificationItem>(SessionInstance, 
                                                                                  this, 
                                                                                  Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spVerificationItems, false, false);
                         _fieldVerificationItems.ListAdding += OnVerificationItemsAdding;
                         _fieldVerificationItems.ListRemoving += OnVerificationItemsRemoving;
                         _fieldVerificationItems.ListClearing += OnVerificationItemsClearing;
                         _fieldVerificationItems.ListSwapping += OnVerificationItemsSwapping;
                         _fieldVerificationItems.ListMoving += OnVerificationItemsMoving;
                    }
                    if (data.VerificationItems != null)
                    {
    	                // Each item is created through GetOrCreateNonserver with the list proxy
    	                // itself as owner, not this object. Passing -1 as the index appends items
    	                // in data order.
    	                foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationItem currentitem in data.VerificationItems)
                        {			
                            VerificationItem currentItemInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationItem, VerificationItem>(SessionInstance, currentitem, _fieldVerificationItems, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spVerificationItems, false);
                            _fieldVerificationItems.AddInternal(currentItemInstance, -1);
                        }
                    }
                }
                else
                {
    				if (data.VerificationItems != null)
                    {
    	                // On reload, newDic1 maps positions in data.VerificationItems to existing
    	                // items that can be reused. Each reused item is reloaded in place, any
    	                // other position gets a new or cached instance, and the results are
    	                // collected in data order.
    	                var newDic1 = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationItem, VerificationItem>(_fieldVerificationItems, data.VerificationItems);
    	                var list = new List<VerificationItem>(data.VerificationItems.Count);
    	              	int position = 0;
    	                foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationItem currentitem in data.VerificationItems)
                        {
                            VerificationItem currentItemInstance = null;
    					    if (newDic1.ContainsKey(position))
                            {
                                currentItemInstance = newDic1[position];
                                currentItemInstance.LoadData(currentitem);
                            }
                            else
                            {
                                currentItemInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationItem, VerificationItem>(SessionInstance, currentitem, _fieldVerificationItems, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spVerificationItems, false);                 
                            }
                            list.Add(currentItemInstance);
                            position++;
                        }
                        // SyncInternal receives only an ordered list. Positions are implied by
                        // list order, unlike the Squeegees sync, which passes explicit indexes.
                        _fieldVerificationItems.SyncInternal(list);
                    }
                    else
                    {
                    	// A null VerificationItems collection clears the existing list, whereas an
                    	// empty collection goes through SyncInternal with an empty list.
                    	_fieldVerificationItems.ClearInternal();
                    }
                }
    
                
                    
                        // Traceability, SmartPinPlacement, PinVerification, Interlocking and
                        // HawkEye are owned parameter sets handled with the same OID-and-type
                        // reuse rule as the ones above.
                        if (data.Traceability != null)
                        {
                            if (_fieldTraceability != null
                                && _fieldTraceability.OID_Long == data.Traceability.OID_Long
                                && _fieldTraceability.ObjectType == (ObjectType)data.Traceability.ObjectType_Int)
                            {
                                _fieldTraceability.LoadData(data.Traceability);
                            }
                            else
                            {
                                _fieldTraceability = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability, ParameterSetTraceability>(SessionInstance, data.Traceability, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spTraceability, false);
                            }
                        }
                        else
                        {
                            _fieldTraceability = null;
                        }
                    
                
                    
                        if (data.SmartPinPlacement != null)
                        {
                            if (_fieldSmartPinPlacement != null
                                && _fieldSmartPinPlacement.OID_Long == data.SmartPinPlacement.OID_Long
                                && _fieldSmartPinPlacement.ObjectType == (ObjectType)data.SmartPinPlacement.ObjectType_Int)
                            {
                                _fieldSmartPinPlacement.LoadData(data.SmartPinPlacement);
                            }
                            else
                            {
                                _fieldSmartPinPlacement = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement, ParameterSetSmartPinPlacement>(SessionInstance, data.SmartPinPlacement, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spSmartPinPlacement, false);
                            }
                        }
                        else
                        {
                            _fieldSmartPinPlacement = null;
                        }
                    
                
                    
                        if (data.PinVerification != null)
                        {
                            if (_fieldPinVerification != null
                                && _fieldPinVerification.OID_Long == data.PinVerification.OID_Long
                                && _fieldPinVerification.ObjectType == (ObjectType)data.PinVerification.ObjectType_Int)
                            {
                                _fieldPinVerification.LoadData(data.PinVerification);
                            }
                            else
                            {
                                _fieldPinVerification = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPinVerification, ParameterSetPinVerification>(SessionInstance, data.PinVerification, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spPinVerification, false);
                            }
                        }
                        else
                        {
                            _fieldPinVerification = null;
                        }
                    
                
                    
                        if (data.Interlocking != null)
                        {
                            if (_fieldInterlocking != null
                                && _fieldInterlocking.OID_Long == data.Interlocking.OID_Long
                                && _fieldInterlocking.ObjectType == (ObjectType)data.Interlocking.ObjectType_Int)
                            {
                                _fieldInterlocking.LoadData(data.Interlocking);
                            }
                            else
                            {
                                _fieldInterlocking = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetInterlocking, ParameterSetInterlocking>(SessionInstance, data.Interlocking, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spInterlocking, false);
                            }
                        }
                        else
                        {
                            _fieldInterlocking = null;
                        }
                    
                
                    
                        if (data.HawkEye != null)
                        {
                            if (_fieldHawkEye != null
                                && _fieldHawkEye.OID_Long == data.HawkEye.OID_Long
                                && _fieldHawkEye.ObjectType == (ObjectType)data.HawkEye.ObjectType_Int)
                            {
                                _fieldHawkEye.LoadData(data.HawkEye);
                            }
                            else
                            {
                                _fieldHawkEye = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye, ParameterSetHawkEye>(SessionInstance, data.HawkEye, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spHawkEye, false);
                            }
                        }
                        else
                        {
                            _fieldHawkEye = null;
                        }
                    
                
                // Barcodes follow the VerificationItems pattern exactly. Resource objects get a
                // list without association id or handlers, items are owned by the list proxy and
                // appended on first load, and later loads reconcile by position.
                if (_fieldBarcodes == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldBarcodes = new ListProxy<PrinterBarcodePlacement>(SessionInstance, 
                                                                                this, false, false);
                    }
                    else
                    {
                         _fieldBarcodes = new ListProxy<PrinterBarcodePlacement>(SessionInstance, 
                                                                                this, 
                                                                                Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spBarcodes, false, false);
                         _fieldBarcodes.ListAdding += OnBarcodesAdding;
                         _fieldBarcodes.ListRemoving += OnBarcodesRemoving;
                         _fieldBarcodes.ListClearing += OnBarcodesClearing;
                         _fieldBarcodes.ListSwapping += OnBarcodesSwapping;
                         _fieldBarcodes.ListMoving += OnBarcodesMoving;
                    }
                    if (data.Barcodes != null)
                    {
    	                foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement currentitem in data.Barcodes)
                        {			
                            PrinterBarcodePlacement currentItemInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement, PrinterBarcodePlacement>(SessionInstance, currentitem, _fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spBarcodes, false);
                            _fieldBarcodes.AddInternal(currentItemInstance, -1);
                        }
                    }
                }
                else
                {
    				if (data.Barcodes != null)
                    {
    	                // newDic1 gives the existing PrinterBarcodePlacement instances to reuse,
    	                // keyed by position in data.Barcodes. Positions without an entry get an
    	                // instance from GetOrCreateNonserver.
    	                var newDic1 = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement, PrinterBarcodePlacement>(_fieldBarcodes, data.Barcodes);
    	                var list = new List<PrinterBarcodePlacement>(data.Barcodes.Count);
    	              	int position = 0;
    	                foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement currentitem in data.Barcodes)
                        {
                            PrinterBarcodePlacement currentItemInstance = null;
    					    if (newDic1.ContainsKey(position))
                            {
                                currentItemInstance = newDic1[position];
                                currentItemInstance.LoadData(currentitem);
                            }
                            else
                            {
                                currentItemInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement, PrinterBarcodePlacement>(SessionInstance, currentitem, _fieldBarcodes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterProgramData_m_spBarcodes, false);                 
                            }
                            list.Add(currentItemInstance);
                            position++;
                        }
                        // The rebuilt list in data order becomes the new content of the Barcodes
                        // proxy.
                        _fieldBarcodes.SyncInternal(list);
                    }
                    else
                    {
                    	// A null Barcodes collection empties the list, while an empty collection
                    	// is synced to an empty list.
                    	_fieldBarcodes.ClearInternal();
                    }
                }
    
                // Resource objects are also registered as static non-server cache entries, and
                // only after all children and collections have been loaded.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is recorded as PrinterProgramData after every field has been
                // set.
                UpdateObjectType(ObjectType.PrinterProgramData);
                
                // OnLoadDataComplete is called before IsLoaded is set, so code running inside it
                // still sees IsLoaded as false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
    }
}
