/*
 * Sends BoardSide's collection edits and some property reads and writes to a remote service
 * channel, making one channel call for each change. The private handlers take change arguments for
 * ChildPanels, Barcodes, ProcessAttributes, VacuumToolList and BoardHoles. Each handler opens a
 * TransactionScope on the session, makes the matching Add, Remove, Clear, Swap or Move call while
 * holding LockObject, and commits only if that call returns. Reload, WarpageMode and the
 * OffsetZeroPointX setter each repeat the same retry loop. While the session reports the service
 * alive or initializing, the loop calls the channel and marks the service alive; otherwise, or on
 * a communication or socket error, it hands a counter to ReliableChannelHelper and tries again.
 * Every remote call names the object by the triple OID_Long, ParentId_Long and ServerObjectId,
 * while the composite properties only return fields held locally.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        
        /// <summary>
        /// Refreshes this object from the server: Reload_Long returns a contract BoardSide, which
        /// is passed to LoadData. The whole retry loop runs while holding LockObject, so other code
        /// that takes this lock waits until the reload succeeds, throws or gives up. If the counter
        /// reaches MaxNumberOfRetryAttempts without a successful call, the loop ends and the method
        /// returns without loading anything and without raising an error.
        /// </summary>
        public override void Reload()
        {
            // Wraps the whole reload in a logging context labelled Reload, including every retry
            // and any rethrown exception.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                // The check skips building and sending the start message when debug logging is
                // off.
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BoardSide.Reload()");
                }
                // Attempt counter for the loop below. It is passed by reference to the
                // ReliableChannelHelper calls, and no line in this method changes it directly. The
                // loop therefore ends only through those calls, a successful return or a rethrown
                // exception.
                int numTries = 0;
                lock (LockObject)
                {
                    while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A call is tried only when the session reports the service as alive
                            // or is still initializing, so requests made during start-up go out
                            // before liveness has been confirmed.
                            if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // The server finds the object by three identifiers together:
                                // OID_Long, ParentId_Long and ServerObjectId. Every channel call
                                // in this class sends the same triple first.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide value = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // LoadData runs before IsServiceAlive is set, so a failure inside
                                // LoadData leaves the liveness flag as it was.
                                LoadData(value);
                                SessionInstance.IsServiceAlive = true;
                                // Returning from inside the try and the lock releases the lock and
                                // leaves the loop in one step.
                                return;
                            }
                            else
                            {
                                // The service is not known to be alive, so the helper gets the
                                // session and the counter by reference. The while condition then
                                // re-tests the counter, and the if above re-tests the liveness
                                // flags.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication failures are treated as retryable. The helper receives
                            // the counter and the exception, and unless it throws, the loop runs
                            // again with the lock still held.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures take the same retry path as communication failures.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged at Error level and rethrown with a
                            // bare throw, which keeps the original stack trace. Such errors are
                            // not retried, and the lock is released as the exception leaves the
                            // lock block.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Forwards one added ChildPanels entry to the server. The key is cast to string and the
        /// value to PanelMatrix, and only the PanelMatrix's OID_Long goes over the channel, so the
        /// object itself is not sent. This handler has no retry loop: a channel exception
        /// propagates to the caller and the scope is left uncommitted.
        /// </summary>
        private long OnChildPanelsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnChildPanelsAdding"))
            {
                long retValue = -1;
                // The scope is opened before validation, so a failed validation also disposes it
                // without Commit.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The added value is checked against this object's session before anything is
                    // sent. Remove and clear handlers skip this check because they send no object.
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // For a key "P1" and a PanelMatrix whose OID_Long is 42, the call carries
                        // this object's three identifiers, then "P1", then 42.
                        GetChannel().ChildPanelsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)(args.Key)), ((PanelMatrix)(args.Value)).OID_Long);
                    }
                    // Commit is reached only when the channel call returned. If the call throws,
                    // the using block disposes the scope without committing it.
                    scope.Commit();
                }
                // retValue is never reassigned, so callers of every handler here receive -1.
                return retValue;
            }
        }
        
        /// <summary>
        /// Removes a ChildPanels entry on the server by its key alone. The value in args is never
        /// read, and no session check is made because no object is sent.
        /// </summary>
        private long OnChildPanelsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnChildPanelsRemoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ChildPanelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((string)(args.Key)));
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clears every ChildPanels entry on the server with one call. args is not read, so the
        /// handler sends the same request whether the dictionary holds entries or is empty.
        /// </summary>
        private long OnChildPanelsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnChildPanelsClearing"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ChildPanelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Sends an added Barcode to the server by its OID_Long. No position is sent with it, and
        /// the item is validated against the session first, as in the ChildPanels add handler.
        /// </summary>
        private long OnBarcodesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesAdding"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The cast to Barcode throws if args.Item holds another type; that happens
                        // inside the scope, so no Commit follows.
                        GetChannel().BarcodesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Barcode)(args.Item)).OID_Long);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Removes a barcode on the server by position, not by OID.
        /// </summary>
        private long OnBarcodesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesRemoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The index comes from Barcodes.IndexOf when the handler runs, so the item
                        // must still be in the local list, and the local and server lists must
                        // share one order. With [A, B, C] and B removed, index 1 is sent.
                        GetChannel().BarcodesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Barcodes.IndexOf(((Barcode)(args.Item))));
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clears all barcodes on the server in one call; the args are not read.
        /// </summary>
        private long OnBarcodesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesClearing"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BarcodesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Value1 and Value2 from the change arguments are passed on unchanged as the two
        /// positions; this handler checks no range.
        /// </summary>
        private long OnBarcodesSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesSwapping"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // For a swap of the first and third barcodes, the call carries 0 and 2
                        // after the three identifiers.
                        GetChannel().BarcodesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Value1 and Value2 go to the server unchanged. Which of them is the source and which the
        /// target is set by the order of BarcodesMove_Long's parameters, not by this handler.
        /// </summary>
        private long OnBarcodesMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBarcodesMoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BarcodesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Mirrors the barcode add handler for ProcessAttribute items: the item is checked against
        /// the session, then its OID_Long is sent.
        /// </summary>
        private long OnProcessAttributesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnProcessAttributesAdding"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ProcessAttributesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ProcessAttribute)(args.Item)).OID_Long);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Removes by position, like the barcode handler. Here the index is looked up in
        /// ProcessAttributes, so the item must still be present there when the handler runs.
        /// </summary>
        private long OnProcessAttributesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnProcessAttributesRemoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // If the local order differs from the server's, this index would address a
                        // different attribute on the server.
                        GetChannel().ProcessAttributesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ProcessAttributes.IndexOf(((ProcessAttribute)(args.Item))));
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clears all process attributes on the server in one call without reading args.
        /// </summary>
        private long OnProcessAttributesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnProcessAttributesClearing"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProcessAttributesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Passes the two positions from args straight through to ProcessAttributesSwap_Long.
        /// </summary>
        private long OnProcessAttributesSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnProcessAttributesSwapping"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProcessAttributesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Passes Value1 and Value2 to ProcessAttributesMove_Long in the same order they arrive in
        /// args.
        /// </summary>
        private long OnProcessAttributesMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnProcessAttributesMoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ProcessAttributesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Sends an added VacuumToolSettings item by its OID_Long after checking it against this
        /// object's session.
        /// </summary>
        private long OnVacuumToolListAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVacuumToolListAdding"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().VacuumToolListAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((VacuumToolSettings)(args.Item)).OID_Long);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// The server removes the vacuum tool entry at the index found in VacuumToolList, not the
        /// one matching the item's OID.
        /// </summary>
        private long OnVacuumToolListRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVacuumToolListRemoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VacuumToolListRemove_Long(OID_Long, ParentId_Long, ServerObjectId, VacuumToolList.IndexOf(((VacuumToolSettings)(args.Item))));
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clears the whole vacuum tool list on the server in one call.
        /// </summary>
        private long OnVacuumToolListClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVacuumToolListClearing"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VacuumToolListClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// The swap positions are forwarded without checks; for example, 1 and 3 arrive at the
        /// server as 1 and 3.
        /// </summary>
        private long OnVacuumToolListSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVacuumToolListSwapping"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VacuumToolListSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Forwards a move within the vacuum tool list, with both positions taken unchanged from
        /// args.
        /// </summary>
        private long OnVacuumToolListMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnVacuumToolListMoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().VacuumToolListMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Sends an added BoardHole by its OID_Long after checking it against this object's
        /// session.
        /// </summary>
        private long OnBoardHolesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBoardHolesAdding"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().BoardHolesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((BoardHole)(args.Item)).OID_Long);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// The server removes the board hole at the position given by BoardHoles.IndexOf, so local
        /// and server order must match.
        /// </summary>
        private long OnBoardHolesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBoardHolesRemoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardHolesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BoardHoles.IndexOf(((BoardHole)(args.Item))));
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Clears all board holes on the server in one call; args is not read.
        /// </summary>
        private long OnBoardHolesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBoardHolesClearing"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardHolesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Forwards the two swap positions from args unchanged.
        /// </summary>
        private long OnBoardHolesSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBoardHolesSwapping"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardHolesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Forwards a move of one board hole, with Value1 and Value2 passed in the order they
        /// arrive.
        /// </summary>
        private long OnBoardHolesMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnBoardHolesMoving"))
            {
                long retValue = -1;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().BoardHolesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return retValue;
            }
        }
        
        /// <summary>
        /// Nothing is cached locally: every read and every write is a round trip through the retry
        /// loop. The Model attribute carries false here, while the other properties in this class
        /// carry true.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool WarpageMode
        {
            get
            {
                // The result stays false when there is no session, or when the attempts run out
                // without a successful call. A failed read therefore returns the same value as a
                // stored false.
                bool retValue = false;
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_bool WarpageMode"))
                {
                    int numTries = 0;
                    // Without a session, the getter returns false at once and never touches the
                    // channel or the lock.
                    if ((SessionInstance != null))
                    {
                        lock (LockObject)
                        {
                            while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        retValue = GetChannel().get_WarpageMode_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        // break leaves the loop with the server's value already in
                                        // retValue, so the return below reports it.
                                        break;
                                    }
                                    else
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Errors that are not communication or socket errors are
                                    // logged and rethrown, so the caller gets an exception instead
                                    // of false.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return retValue;
                }
            }
            // Every write is sent to the server, even when the value is unchanged, because there
            // is no local copy to compare against. Nothing is recorded with RollbackManager,
            // unlike in the OffsetZeroPointX setter.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool WarpageMode"))
                {
                    // The transaction scope encloses the whole retry loop, so all attempts belong
                    // to one scope.
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int numTries = 0;
                        lock (LockObject)
                        {
                            while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        GetChannel().set_WarpageMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Commit runs after the loop whether or not a call succeeded. If the
                        // attempts run out without an exception, the scope is still committed even
                        // though no value reached the server.
                        scope.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the locally held composite object directly, with no server call. There is no
        /// setter, so the reference cannot be replaced through this property.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("DIB bitmap")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public BoardDIB BoardDIB
        {
            get
            {
                return _fieldBoardDIB;
            }
        }
        
        /// <summary>
        /// A dictionary of PanelMatrix values keyed by string. The OnChildPanels handlers above
        /// cast the keys and values of their DictionaryChangeArgs to these same two types.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Use this object property link to the PanelCollection, which works with Panel" +
            "Matrix objects. PanelMatrix objects are used when either a Board or a Panel on a" +
            " Board contains one or more instances of the same Panel.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PanelMatrix", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelCollection_Token2)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, PanelMatrix> ChildPanels
        {
            get
            {
                return _fieldChildPanels;
            }
        }
        
        /// <summary>
        /// Returns the locally held fiducial list with no server call; the property is read-only.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Fiducial List (PCB fiducials on the parent panel are valid only for those pla" +
            "cements on a child panel for which no local PCB fiducial is defined)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FiducialList FiducialList
        {
            get
            {
                return _fieldFiducialList;
            }
        }
        
        /// <summary>
        /// Has the same FiducialList type as the FiducialList property but reads its own field,
        /// _fieldInkSpotList.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Ink Spot List (an ink spot defined on a parent panel is valid for all child" +
            " panels regardless whether the child panels have their own ink spots)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FiducialList InkSpotList
        {
            get
            {
                return _fieldInkSpotList;
            }
        }
        
        /// <summary>
        ///Offset X vector from object's origin to zero point of its current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        ///</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-2000, 2000)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object\'s origin to zero point of its current position (mm). " +
            "For example, SIPLACE Pro assigns the center of a waffle pack tray to be its orig" +
            "in for drawing and positioning purposes.  The ZeroPointX Offset is the vector fr" +
            "om that origin to the x coordinate to the lower-left corner of the actual waffle" +
            " pack tray (or tray reserve).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            // Reads return the cached field without calling the server. The setter changes that
            // field only after the server has accepted the new value.
            get
            {
                return _fieldOffsetZeroPointX;
            }
            // No check against the RangeValue bounds is made here, so the value goes to the server
            // as given.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Writing
                    // the current value therefore returns at once, with no transaction and no
                    // server call. With the field at 1.5, writing 1.5 returns here, while writing
                    // 2.0 carries on.
                    if (_fieldOffsetZeroPointX.Equals(value))
                    {
                        return;
                    }
                    using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int numTries = 0;
                        lock (LockObject)
                        {
                            while (numTries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                                    {
                                        // The server is updated first. Only after the call returns
                                        // does the old value go to RollbackManager and the field
                                        // get overwritten, so a call that throws leaves both the
                                        // field and the rollback record unchanged.
                                        GetChannel().set_OffsetZeroPointX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The value recorded is the old one, read before the
                                        // assignment on the next line; swapping these two lines
                                        // would record the new value instead.
                                        RollbackManager.Set(_fieldOffsetZeroPointX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX, this);
                                        _fieldOffsetZeroPointX = value;
                                        // Marking the service alive only after the field is
                                        // updated means a success is recorded only once the local
                                        // state matches the server.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numTries);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numTries, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    // Other exceptions are logged and rethrown before the field
                                    // changes, so the cached value stays as it was.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:double OffsetZeroPointX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // As in WarpageMode, Commit also runs when the attempts run out without a
                        // successful call; in that case the field keeps its old value.
                        scope.Commit();
                    }
                }
            }
        }
    }
}
