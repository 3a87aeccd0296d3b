namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Xml;
    using Cyretix.As.Oib.Equipment.Business.Objects;
    using Cyretix.As.Oib.Equipment.Business.Types;
    using Cyretix.As.Oib.Equipment.Utils.Graphics;
    using Cyretix.As.Oib.Common.Proxy.Language;
    using Cyretix.As.Oib.Common.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
    
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Assign the values on the Proxy side with the ones coming from MMI side.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardSide.Reload()");
            }

            int retryAttempts = 0;
            lock (LockObject)
            {
                // Retries are bounded by MaxNumberOfRetryAttempts; if every attempt ends in a
                // connection error, the loop just exits and nothing is loaded, with no exception
                // thrown here.
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead, and no session is initializing, the
                        // server is not called. ForceCheckAlive is expected to advance
                        // retryAttempts, otherwise this continue would spin forever.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.BoardSide retDSideObj = null;
                            retDSideObj = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            LoadData(retDSideObj);
                            // A completed call proves the service is reachable, so the alive flag
                            // is restored for later calls.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException comEx)
                    {
                        // Only CommunicationException and SocketException count as retryable;
                        // HandleCommunicationError receives retryAttempts by reference so it can
                        // raise the count and end the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException socEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and rethrown unchanged, with no retry.
                        Logger.DoLog("BoardSide.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the ChildPanels reference in the OM to the correct objects from the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">DictionaryChangeArgs</param>
        private long OnChildPanelsAdding(object sender, DictionaryChangeArgs args)
        {
            // lMyOID_This is never changed, so every one of these handlers returns -1.
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The panel being added is checked against this object's session before any server
                // call, so an object from another session fails before anything is sent.
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    // The key is sent as a string and the value as the PanelMatrix OID; both casts
                    // throw InvalidCastException if the dictionary hands over other types.
                    GetChannel().ChildPanelsAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((string)args.Key),
                        ((PanelMatrix)args.Value).OID_Long);
                }
                // Commit is reached only if the server call did not throw; on an exception the
                // scope is disposed without committing.
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the ChildPanels reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">DictionaryChangeArgs</param>
        private long OnChildPanelsRemoving(object sender, DictionaryChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The server removes the child panel by its dictionary key alone, so the
                    // PanelMatrix value is not checked here.
                    GetChannel().ChildPanelsRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((string)args.Key));
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the ChildPanels reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">DictionaryChangeArgs</param>
        private long OnChildPanelsClearing(object sender, DictionaryChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ChildPanelsClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Sets the Barcodes reference in the OM to the correct objects from the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBarcodesAdding(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().BarcodesAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((Barcode)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the Barcodes reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBarcodesRemoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The index is taken from the local Barcodes list, so this handler must run
                    // before the item leaves the list; if the item is not found, IndexOf gives -1
                    // and that is what the server receives.
                    GetChannel().BarcodesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, Barcodes.IndexOf(((Barcode)args.Item)));
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the Barcodes reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBarcodesClearing(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().BarcodesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Swaps the Barcodes reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBarcodesSwapping(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The two positions arrive boxed in Value1 and Value2; unboxing to int throws
                    // if they were boxed as any other type.
                    GetChannel().BarcodesSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Moves the Barcodes reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBarcodesMoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().BarcodesMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Sets the ProcessAttributes reference in the OM to the correct objects from the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnProcessAttributesAdding(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ProcessAttributesAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((ProcessAttribute)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the ProcessAttributes reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnProcessAttributesRemoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Index comes from the local ProcessAttributes list and must be read while the
                    // item is still in it; an item not in the list yields -1.
                    GetChannel().ProcessAttributesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ProcessAttributes.IndexOf(((ProcessAttribute)args.Item)));
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the ProcessAttributes reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnProcessAttributesClearing(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ProcessAttributesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Swaps the ProcessAttributes reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnProcessAttributesSwapping(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ProcessAttributesSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Moves the ProcessAttributes reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnProcessAttributesMoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ProcessAttributesMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Sets the VacuumToolList reference in the OM to the correct objects from the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnVacuumToolListAdding(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().VacuumToolListAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((VacuumToolSettings)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the VacuumToolList reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnVacuumToolListRemoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Index comes from the local VacuumToolList and must be read while the item is
                    // still in it; an item not in the list yields -1.
                    GetChannel().VacuumToolListRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, VacuumToolList.IndexOf(((VacuumToolSettings)args.Item)));
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the VacuumToolList reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnVacuumToolListClearing(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().VacuumToolListClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Swaps the VacuumToolList reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnVacuumToolListSwapping(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().VacuumToolListSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Moves the VacuumToolList reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnVacuumToolListMoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().VacuumToolListMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Sets the BoardHoles reference in the OM to the correct objects from the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBoardHolesAdding(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().BoardHolesAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((BoardHole)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the BoardHoles reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBoardHolesRemoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Index comes from the local BoardHoles list and must be read while the item
                    // is still in it; an item not in the list yields -1.
                    GetChannel().BoardHolesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, BoardHoles.IndexOf(((BoardHole)args.Item)));
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Removes the BoardHoles reference in the OM to the corresponding objects of the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBoardHolesClearing(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().BoardHolesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Swaps the BoardHoles reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBoardHolesSwapping(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().BoardHolesSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }
        /// <summary>
        /// Moves the BoardHoles reference in the OM - the corresponding objects in the MMI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">ListChangeArgs</param>
        private long OnBoardHolesMoving(object sender, ListChangeArgs args)
        {
            long lMyOID_This = -1;
            
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().BoardHolesMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Value1, (int)args.Value2);
                }
                transactionScope.Commit();
            }
            return lMyOID_This;
        }

[Model(false)]
public bool WarpageMode { get { bool returnValue = false;
   int retryAttempts = 0;
   // With no session the getter skips the server and returns false.
   if (SessionInstance != null)
    {
     lock (LockObject)
             {
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }
                    else
                    {
                        // WarpageMode is not cached; every read is a round trip to the server.
                        returnValue = this.GetChannel().get_WarpageMode_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
            }
            catch (CommunicationException comEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                continue;
            }
            catch (System.Net.Sockets.SocketException socEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                continue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Logger.LogLevel.Error, ex);
                throw;
                }
             }
        }
}
         return returnValue;
        }
   // The setter, unlike the getter, has no null check on SessionInstance, and it writes even when
   // the value is unchanged.
   set { using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
         {
          int retryAttempts = 0;
          lock (LockObject)
                {
           while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
           {
            try
            {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }
                    else
                    {
                        this.GetChannel().set_WarpageMode_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
            }
            catch (CommunicationException comEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                continue;
            }
            catch (System.Net.Sockets.SocketException socEx)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                continue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Logger.LogLevel.Error, ex);
                throw;
                    }
                 }
             }
            // The transaction is committed even when all retries ran out without the server
            // accepting the value, because exhausting the loop throws nothing.
            transactionScope.Commit();
          }
        }
       }
        /// <summary>
        /// Use the DIB property to access the Bitmaps that are displayed in the wizards.
        /// </summary>
        [Documentation("DIB bitmap")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public BoardDIB BoardDIB { get { return _fieldBoardDIB; } }
        /// <summary>
        /// Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.
        /// </summary>
        [Documentation("Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.PanelCollection_Token1)]
        [CollectionType("PanelMatrix", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PanelCollection_Token2)]
        public DictionaryProxy<string, PanelMatrix> ChildPanels { get { return _fieldChildPanels; } }
        /// <summary>
        /// Fiducial List (PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined)
        /// </summary>
        [Documentation("Fiducial List (PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList FiducialList { get { return _fieldFiducialList; } }
        /// <summary>
        /// Ink Spot List (an ink spot defined on a parent panel is valid for all child panels regardless whether the child panels have their own ink spots)
        /// </summary>
        [Documentation("Ink Spot List (an ink spot defined on a parent panel is valid for all child panels regardless whether the child panels have their own ink spots)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public FiducialList InkSpotList { get { return _fieldInkSpotList; } }
        /// <summary>
        /// Offset X vector from object's origin to zero point of its current position (mm).  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                return _fieldOffsetZeroPointX;
            }
            set
            {
                // Setter returns early when the new value equals the cached field, so no
                // transaction, server call or rollback entry is made for a no-op assignment.
                // Equals on double treats NaN as equal to NaN, so assigning NaN twice is also
                // skipped.
                if (_fieldOffsetZeroPointX.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                else
                                {
                                    GetChannel().set_OffsetZeroPointX_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    // RollbackManager.Set records the old value before the field
                                    // is overwritten; swapping these two lines would record the
                                    // new value and an undo would restore nothing. The record is
                                    // made only after the server call returned without throwing,
                                    // so a failed write leaves no rollback entry.
                                    RollbackManager.Set(_fieldOffsetZeroPointX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX, this);
                                    // The local cache is updated only after the server accepted
                                    // the value, so a communication failure leaves the field at
                                    // its previous value.
                                    _fieldOffsetZeroPointX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException socEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardSide:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The transaction is committed even when the retry loop ran out without a
                    // successful write; the field then still holds the old value.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary>
        /// Offset Y vector from object's origin to 0 point of current position (mm).  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [RangeValue(-2000, 2000)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes. The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }
            set
            {
                if (_fieldOffsetZeroPointY.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempts = 0;
                    lock (LockObject)
                    {
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                else
                                {
                                    GetChannel().set_OffsetZeroPointY_Long(OID_Long, this.ParentId_Long, this.ServerObjectId, (double)value);
                                    // Same order as for OffsetZeroPointX: the old value goes to
                                    // RollbackManager before the field takes the new one, and only
                                    // after the server call succeeded.
                                    RollbackManager.Set(_fieldOffsetZeroPointY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY, this);
                                    _fieldOffsetZeroPointY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comEx, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException socEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardSide:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
    }
}
