/*
 * Mirrors a tray reserve type held on a server: it reloads the object's values over a channel
 * keyed by OID_Long, pushes property writes to the server, and turns edits of its lists and
 * dictionaries into single add, remove, clear, swap or move calls. Every channel call here is made
 * while holding LockObject. Write paths run inside a TransactionScope on SessionInstance, and
 * Commit is reached only when the channel work did not throw. Reload and the two setters retry
 * CommunicationException and SocketException through ReliableChannelHelper up to
 * SessionInstance.MaxNumberOfRetryAttempts, and force a liveness check first when the service is
 * marked down outside initialization. Local fields change only after the server call returns, with
 * the old value handed to RollbackManager.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Contracts.Errors.Faults;
    using Cyretix.As.Oib.Common.Drivers.Faults;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.OfflineProxyKernel.Collections;
    using Cyretix.As.Oib.Common.Proxy.OfflineProxyKernel.Interfaces;
    using Cyretix.As.Oib.Common.Proxy.OfflineProxyKernel.Objects;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion using directives

    #region generated
    /// <summary>Defines the settings for storing trays in storage position groups configured for this type.</summary>
	/// <remarks>None.</remarks>
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {
		#region Proxy Methods

        /// <summary>Reload all attribute values with -1 so that the first query returns all this types
        /// attributes to the client. The complete list of attributes are being set.</summary>
        internal override void ReloadInitialize()
        {
            // Unlike Reload, this has no retry loop and no liveness check. Any failure is logged
            // and rethrown, so the caller sees the first error. A successful load marks the
            // session's service as alive.
            try
            {
                lock (LockObject)
                {
                    // LoadData receives the full record fetched for OID_Long. The lock stops a
                    // property write or collection handler on this object from interleaving with
                    // the refresh, because those paths take the same LockObject.
                    LoadData(GetChannel().LoadNi_Long(OID_Long));
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
				Logger.DoLog("TrayReserveType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e, new object[0]);
				// A bare throw rethrows the caught exception with its original stack trace after
				// it has been logged.
				throw;
            }
        }

		/// <summary>Reload the object, updating the status and values of each of its properties.</summary>
        public override void Reload()
        {
			using (new Log4NetRuntimeContextScope("Reload"))
			{
	            // attempt is passed by ref to ReliableChannelHelper, the only code in this method
	            // that can advance it. The loop ends only when attempt reaches
	            // SessionInstance.MaxNumberOfRetryAttempts, a load succeeds, or an exception that
	            // is not retried escapes.
	            int attempt = 0;
	            lock (LockObject)
	            {
	                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
	                {
	                    try
	                    {
	                       // While the service is marked down and the session is not initializing,
	                       // no load is tried. ForceCheckAlive runs instead and the loop restarts,
	                       // so whether the loop ends depends on that call moving attempt forward.
	                       if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                       {
	                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
	                           continue;
	                       }

							LoadData(GetChannel().LoadNi_Long(OID_Long));
	                        // Setting IsServiceAlive after a success lets later calls on this
	                        // session skip the forced liveness check.
	                        SessionInstance.IsServiceAlive=true;
	                        return;
	                    }
	                    catch(CommunicationException ex)
	                    {
	                        // Communication and socket errors count as retryable.
	                        // HandleCommunicationError gets attempt by ref, and the loop then
	                        // tries the load again.
	                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
	                    }
	                    catch(System.Net.Sockets.SocketException ex)
	                    {
	                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
	                    }
						catch (Exception e)
						{
							// Any other exception ends the retries at once and propagates after
							// logging.
							Logger.DoLog("TrayReserveType.Reload(): Got exception!", Logger.LogLevel.Error, e, new object[0]);
							throw;
						}
	                }
	                // This is reached only when every attempt is used up. The method then returns
	                // normally without having loaded data, so the caller gets no exception in this
	                // case.
	                return;
	            }
			}
		}
		#region CollectionDetail
		/// <summary>
		/// Forwards an item added to Fiducials to the server by its OID_Long.
		/// ValidateObjectSessionInstances runs before the lock, so if the check throws, no server
		/// call is made and Commit is skipped. The handler always returns -1.
		/// </summary>
		private long OnFiducialsAdding(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnFiducialsAdding"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
		    		ValidateObjectSessionInstances(args.Item);
		            lock (LockObject)
		            {
						// The cast to Fiducial throws if args.Item is of another type. That also
						// happens before the server is reached.
						GetChannel().FiducialsAdd_Long(OID_Long, ((Fiducial)args.Item).OID_Long);
					}
					// Commit is reached only if the channel call returned. On an exception the
					// using block disposes the scope without committing.
					scope.Commit();
				}
				return ret;
			}
		}
		
		/// <summary>
		/// Unlike the add path, this handler does no session validation. The server is told the
		/// item's position, not its OID.
		/// </summary>
		private long OnFiducialsRemoving(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnFiducialsRemoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
					
            		lock (LockObject)
            		{
						// The position is looked up in the local Fiducials list when the event
						// fires, so the item must still be in that list for the index to name it.
						// Removing the third fiducial of a list sends index 2.
						GetChannel().FiducialsRemove_Long(OID_Long, Fiducials.IndexOf(((Fiducial)args.Item)));
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		/// <summary>
		/// Clears the server-side fiducial list in one call, with no check of the individual items.
		/// The handler returns -1.
		/// </summary>
		private long OnFiducialsClearing(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnFiducialsClearing"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						GetChannel().FiducialsClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		/// <summary>
		/// args.Value1 and args.Value2 go to the server unchanged as the two positions to swap. No
		/// range check is made on the client.
		/// </summary>
		private long OnFiducialsSwapping(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnFiducialsSwapping"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						GetChannel().FiducialsSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		/// <summary>
		/// Move forwards the same two values as swap, as given. With Value1 = 0 and Value2 = 3, the
		/// server receives FiducialsMove_Long(OID_Long, 0, 3).
		/// </summary>
		private long OnFiducialsMoving(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnFiducialsMoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						GetChannel().FiducialsMove_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		/// <summary>
		/// Each rule is keyed by a pair of an OperatorPickUpPlaceY and a double, with another
		/// double as its value. The pair is split so the server gets the operator as an int, then
		/// the key's double, then the value.
		/// </summary>
		private long OnPickUpPlaceYRulesAdding(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnPickUpPlaceYRulesAdding"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
					// If args.Key is not exactly this pair type, the cast throws before the lock
					// is taken, and nothing reaches the server.
					var at = (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY,double>)args.Key;
	        		lock (LockObject)
	        		{
						// Unlike most handlers here, this one returns the server's result instead
						// of -1. A key (operator, 12.5) with value 0.3 becomes
						// PickUpPlaceYRules_IntAdd2_Long(OID_Long, (int)operator, 12.5, 0.3).
						ret = GetChannel().PickUpPlaceYRules_IntAdd2_Long(OID_Long, (int)at.Key, at.Value, (double)args.Value);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnPickUpPlaceYRulesRemoving(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnPickUpPlaceYRulesRemoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
					var at = (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY,double>)args.Key;
	           		lock (LockObject)
	           		{
						// Removal sends only the two parts of the key. The rule's value is not
						// needed to identify it.
						GetChannel().PickUpPlaceYRules_IntRemove_Long(OID_Long, (int)at.Key, at.Value);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnPickUpPlaceYRulesClearing(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnPickUpPlaceYRulesClearing"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						// One call clears every rule of this object on the server. The handler
						// returns -1.
						GetChannel().PickUpPlaceYRules_IntClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		#endregion
		#region DictionaryDetail
		/// <summary>
		/// Comment keys are unboxed as int and values cast to string. A key or value of another
		/// type makes the cast throw before the lock, so nothing is sent.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
	        		lock (LockObject)
	        		{
						// The result of CommentsAdd2_Long is returned to the handler's caller, the
						// same way as for pick-up rules.
						ret = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
	           		lock (LockObject)
	           		{
						// Only the int key identifies the comment to remove.
						GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						GetChannel().CommentsClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		/// <summary>
		/// Both key and value are checked against the session before the call. The server receives
		/// only identifiers: the OID of the key as an IFeederType and the OID of the value as a
		/// TrayFeederAssignment.
		/// </summary>
		private long OnAssignedTrayFeederTypesAdding(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnAssignedTrayFeederTypesAdding"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Key);
					ValidateObjectSessionInstances(args.Value);

	        		lock (LockObject)
	        		{
						GetChannel().AssignedTrayFeederTypesAdd_Long(OID_Long, ((IFeederType)args.Key).OID_Long, ((TrayFeederAssignment)args.Value).OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnAssignedTrayFeederTypesRemoving(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnAssignedTrayFeederTypesRemoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
	           		lock (LockObject)
	           		{
						// Removal identifies the entry only by the feeder type's OID. The
						// assignment object is not sent.
						GetChannel().AssignedTrayFeederTypesRemove_Long(OID_Long, ((IFeederType)args.Key).OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnAssignedTrayFeederTypesClearing(object sender, DictionaryChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnAssignedTrayFeederTypesClearing"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						// Clearing drops every feeder type assignment of this object in a single
						// server call.
						GetChannel().AssignedTrayFeederTypesClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		#endregion

		#region CompositionDetail
		/// <summary>
		/// External links follow the fiducial pattern: the item is validated and added by OID,
		/// removed by local position, cleared, and swapped or moved by two positions. Each change
		/// runs in its own transaction, and the handler returns -1.
		/// </summary>
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
		    		ValidateObjectSessionInstances(args.Item);
		            lock (LockObject)
		            {
						GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}

		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
					
            		lock (LockObject)
            		{
						// As with fiducials, the position comes from the local ExternalLinks list,
						// so the link must still be in it when this runs.
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf(((ExternalLink)args.Item)));
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						// Value1 and Value2 are passed through as the two positions, without a
						// client-side check.
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			using(new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				long ret = -1;
				using(var scope = new TransactionScope(SessionInstance))
				{
            		lock (LockObject)
            		{
						// Same argument handling as the swap handler above. Only the server call
						// differs.
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		
		#endregion
		#endregion
		
        #region Public Methods
		
		#region Primitive Properties
		/// <summary>Categorization of feeder types that subdivides SubClass.</summary>
		/// <remarks>Read <b>and</b> Write.</remarks>
		/// <value>(<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies"/>).</value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(ReserveSpecies.Undefined)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]		
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies Species {
			
			get {
			return _fieldSpecies; 
			}
			// Resource objects ignore writes and only log a warning. An equal value skips the
			// server. Any other value is sent inside a transaction with the same retry loop as
			// Reload.
			set {
				using(new Log4NetRuntimeContextScope("set_" + "ProxyBizTypes.ReserveSpecies Species"))
				{
					// check if calling the setter is allowed
					if (IsResourceObject)
					{
						Logger.DoLog("TrayReserveType.Species: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
						return;
					}
	
					// do not serialize requests if no change of value happens
					if (_fieldSpecies.Equals (value)) 
						return;		
	
					using(var var_transaction = new TransactionScope(SessionInstance))
					{
						// execute method
						int attempt = 0;
						lock (LockObject)
						{
							// If the attempts run out, the loop simply ends and the transaction
							// below is still committed. No exception reaches the caller, and
							// _fieldSpecies keeps its old value.
							while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
										continue;
									}
	
									// The server call comes first. If it throws, neither the
									// rollback entry nor _fieldSpecies changes, so the local value
									// keeps its previous state.
									GetChannel().set_Species_Int_Long(OID_Long, (int)value);
									// save old value for Rollback
									RollbackManager.Set(_fieldSpecies, PropertyId.TrayReserveType_Species, this);
									// The old value was recorded just before this assignment, so a
									// rollback can restore it after the field changes.
									_fieldSpecies = value;
	
									SessionInstance.IsServiceAlive = true;
									// break leaves the retry loop but stays inside the
									// transaction, which is committed after the lock is released.
									break;
								}
								catch(CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("TrayReserveType:"+"ProxyBizTypes.ReserveSpecies Species"+": Got exception!", Logger.LogLevel.Error, e, new object[0]);
									throw;
								}
							}
						}
						// accept transaction
						var_transaction.Commit();
					}
				}
			}
		}
		#endregion
		#region List
		/// <summary>Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).</summary>
		/// <remarks>Read <b>and</b> Write.</remarks>
		/// <value>(list of <see cref="Fiducial"/>).</value>
		[Model(true)]
		[CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.FiducialCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]		
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>	Fiducials {
			// No setter is defined. Changes go through the returned list, whose edits the handlers
			// above send to the server.
			get
			{
				return _fieldFiducials;
			}
		}
		
		#endregion

		#region Composition
		/// <summary>Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.</summary>
		/// <remarks>Read <b>and</b> Write.</remarks>
		/// <value>(<see cref="ReceptacleMatrix"/>).</value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		[Documentation("Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.")]		
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ReceptacleMatrix ReceptacleMatrix {
			// No setter is defined, so the matrix reference cannot be replaced through this
			// property.
			get {
			return _fieldReceptacleMatrix; 
			}
		}
		#endregion

		#region Primitive Properties
		/// <summary>Rules required to pickup and place components based on their length (Y dimensions).</summary>
		/// <remarks>Read <b>and</b> Write.</remarks>
		/// <value>(<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY"/>).</value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(PickUpPlaceY.Undefined)]
		[Documentation("Rules required to pickup and place components based on their length (Y dimensions).")]		
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY PickUpPlaceY {
			
			get {
			return _fieldPickUpPlaceY; 
			}
			// The steps match the Species setter: resource check, equality short-cut, server call
			// with retries, rollback record, field update, then commit.
			set {
				using(new Log4NetRuntimeContextScope("set_" + "ProxyBizTypes.PickUpPlaceY PickUpPlaceY"))
				{
					// check if calling the setter is allowed
					if (IsResourceObject)
					{
						Logger.DoLog("TrayReserveType.PickUpPlaceY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
						return;
					}
	
					// do not serialize requests if no change of value happens
					if (_fieldPickUpPlaceY.Equals (value)) 
						return;		
	
					using(var var_transaction = new TransactionScope(SessionInstance))
					{
						// execute method
						int attempt = 0;
						lock (LockObject)
						{
							while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
										continue;
									}
	
									// The enum is sent as its int value. _fieldPickUpPlaceY
									// changes only after this call returns.
									GetChannel().set_PickUpPlaceY_Int_Long(OID_Long, (int)value);
									// save old value for Rollback
									RollbackManager.Set(_fieldPickUpPlaceY, PropertyId.TrayReserveType_PickUpPlaceY, this);
									_fieldPickUpPlaceY = value;
	
									SessionInstance.IsServiceAlive = true;
									// Leaving the loop here skips the remaining attempts. The
									// committed transaction then covers the new value and its
									// rollback entry.
									break;
								}
								catch(CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
								}
								catch(System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
								}
								catch (Exception e)
								{
									Logger.DoLog("TrayReserveType:"+"ProxyBizTypes.PickUpPlaceY PickUpPlaceY"+": Got exception!", Logger.LogLevel.Error, e, new object[0]);
									throw;
								}
							}
						}
						// accept transaction
						var_transaction.Commit();
					}
				}
			}
		}
		#endregion
		#region Dictionary
		/// <summary>Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).</summary>
		/// <remarks>Read <b>and</b> Write.</remarks>
		/// <value>(<see cref="DictionaryProxy<OperatorPickUpPlaceY, double>"/>).</value>
		[Model(true)]
		[CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.PickUpPlaceYRuleCollection_Token1)]
		[CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Double, PropertyId.PickUpPlaceYRuleCollection_Token2)]
		[CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Double, PropertyId.PickUpPlaceYRuleCollection_Token3)]
		[PropertyStereoType(PropertyType.Collection)]
		[Documentation("Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]		
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY,double>, double>	PickUpPlaceYRules {
			// The key is the operator-and-double pair that the rule add and remove handlers above
			// take apart from args.Key.
			get
			{
				return _fieldPickUpPlaceYRules;
			}
		}
		
		#endregion

		#endregion
    }		

    #endregion generated
}
