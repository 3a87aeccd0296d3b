/*
 * Proxies a server-side component object: the ComponentShape setter and each action or retrieval
 * method send one call over the IComponent service channel inside a TransactionScope and a retry
 * loop bounded by SessionInstance.MaxNumberOfRetryAttempts. Cached fields hold the local view of
 * server state; the ComponentShape getter fills its cache lazily from a stored coupler id, and the
 * two derived properties just return their fields. Every successful call sets
 * SessionInstance.IsServiceAlive to true, which the retry loops read to decide whether to probe
 * the service first. The notification handlers route sub-object create and delete notifications to
 * the matching collection or single-object field, and fall back to custom hooks when no field
 * matches.
 */
#pragma warning disable 1591
 
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

	/// <summary>
	/// This is Component class. 
	/// </summary>
	public sealed partial class Component : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
	{
		#region Properties

		/// <summary>
		/// COUPLER/REFERENCE to an object ComponentShape. 
		/// This object property links to a ComponentShape object, 
		/// which describes the geometry of a component and provides pickup information. 
		/// Use this type of link to maintain a live connection to a component shape. 
		/// </summary>
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[global::System.ComponentModel.DefaultValue((string)null)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"This object property links to a ComponentShape object, which describes the geometry of a component and provides pickup information.  Use this type of link to maintain a live connection to a component shape.")]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape ComponentShape
		{
			// Returns the cached shape if one is present; otherwise it resolves one through
			// GetOrCreateServerFromCoupler and caches it, but only when the coupler id is loaded,
			// so an unloaded id yields null.
			get
			{
				try
				{
					if (_fieldComponentShape == null)
					{
											
						if (_fieldComponentShapeId.IsLoaded)
						{
							_fieldComponentShape = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape>(SessionInstance, _fieldComponentShapeId);
						}
					}

				
					return _fieldComponentShape;
				}
				catch (global::System.Exception ex)
				{
					// Any failure is logged and rethrown with a bare throw, so callers see the
					// original exception and stack trace.
					global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:ProxyBiz.ComponentShape ComponentShape: Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
					throw;
				}
			}
			set
			{
				// Returns early when the value equals the cached shape, or when no id is loaded
				// and null is requested. If the id is loaded but the shape was never read, the
				// cache is still null, so assigning the same shape still goes to the server.
				if ((_fieldComponentShape != null && _fieldComponentShape.Equals(value)) || (!_fieldComponentShapeId.IsLoaded && value == null))
				{
					return;
				}
				// Runs before the transaction opens, so if it throws, nothing is sent and no local
				// field changes.
				ValidateObjectSessionInstances(value);

				// Commit is reached only when the loop ends without an exception escaping. An
				// exception leaves the using block without a commit, and the scope is still
				// disposed.
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// The loop never increments index itself; only ForceCheckAlive and
					// HandleCommunicationError advance it through the ref argument. With a limit
					// of 3, the loop stops after a success or once the helpers have raised index
					// to 3.
					int index = 0;
					while (index < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// If the service was last seen as down and the session is not
							// initializing, the service is probed first. The continue then
							// re-tests the loop bound against the index the probe may have raised.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}
							
							if (value != null)
							{
								// The server call comes first, so the local id, rollback record
								// and cache change only after the server has accepted the
								// reference.
								GetChannel().set_ComponentShapeRef(OID, value.OID);
								
								_fieldComponentShapeId.SetOID(value.OID, SessionInstance);	
								// RollbackManager receives the previous cached shape before the
								// field is overwritten on the next line. The previous value is
								// lost if these two lines are swapped.
								RollbackManager.Set(_fieldComponentShape, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ComponentShapeRef, this);
								_fieldComponentShape = value;	
							}
							else
							{
								// Clearing uses set_ComponentShape with null rather than the Ref
								// call, and the local id is then set to 0 to mean that no shape is
								// set.
								GetChannel().set_ComponentShape(OID, null);
								
								_fieldComponentShapeId.SetOID(0, SessionInstance);	
								RollbackManager.Set(_fieldComponentShape, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ComponentShapeRef, this);
								_fieldComponentShape = null;	
							}

							// Marking the service alive lets the next call on this session skip
							// the liveness probe.
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							// Communication and socket failures are handed to the helper, which
							// may advance index, so the loop either retries or ends at the limit.
							// Any other exception is logged and rethrown, which skips Commit.
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component:ProxyBiz.ComponentShape ComponentShape: Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
							throw;
						}				
					}

					// Commits the scope after the loop ends, whether the loop stopped on a success
					// or because the retry limit was reached.
					tScope.Commit();
				}
                        
			}
		}
		

		/// <summary>
		/// DERIVED object property of type IReserveType
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType EffectiveDefaultReserveType
		{
			get
			{
				// Returns the cached field without a server call;
				// ProcessDeleteSubObjectNotification sets it to null when its OID is deleted.
				return _fieldEffectiveDefaultReserveType;
			}
		}

		/// <summary>
		/// Method SetActionPropertyValue_Int( int ActionPropertyValue )
		/// </summary>
		public void SetActionPropertyValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.COProperties ActionPropertyValue)
		{
			try
			{
				// The enum is cast to its underlying int because the channel method takes an int
				// flag value.
				int _ActionPropertyValue = (int) ActionPropertyValue;
			
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int index = 0;
					while (index < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}

							// Sets the given flag on the server object identified by this proxy's
							// OID. No local field is updated, so the effect is visible only
							// through later server reads.
							GetChannel().SetActionPropertyValue_Int(OID, _ActionPropertyValue);
							
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}				
					}

					tScope.Commit();
				}		
								
				// Runs after the transaction commits and outside it, and only if no exception
				// escaped the loop. An exception here is still caught, logged and rethrown by the
				// outer catch.
				OnSetActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
                        
			}
			catch (global::System.Exception ex)
			{
				// This outer catch logs everything that escapes: non-communication errors from the
				// channel call, which the inner loop does not catch in this method, and errors
				// from the rule hook.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.SetActionPropertyValue_Int(): Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
				throw;
			}
		}


		/// <summary>
		/// Method UnsetActionPropertyValue_Int( int ActionPropertyValue )
		/// </summary>
		public void UnsetActionPropertyValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.COProperties ActionPropertyValue)
		{
			try
			{
				// The enum is cast to int for the channel, the same as in SetActionPropertyValue.
				int _ActionPropertyValue = (int) ActionPropertyValue;
			
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int index = 0;
					while (index < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}

							// Clears the given flag on the server object. Apart from the channel
							// method and the hook, this method follows the same pattern as
							// SetActionPropertyValue.
							GetChannel().UnsetActionPropertyValue_Int(OID, _ActionPropertyValue);
							
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}				
					}

					tScope.Commit();
				}		
								
				// The unset rule hook runs after the commit and receives the enum value, not the
				// int sent to the server.
				OnUnsetActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
                        
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.UnsetActionPropertyValue_Int(): Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
				throw;
			}
		}


		/// <summary>
		/// Method ToggleActionPropertyValue_Int( int ActionPropertyValue )
		/// </summary>
		public void ToggleActionPropertyValue(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.COProperties ActionPropertyValue)
		{
			try
			{
				// The enum is cast to int for the channel, the same as in SetActionPropertyValue.
				int _ActionPropertyValue = (int) ActionPropertyValue;
			
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int index = 0;
					while (index < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}

							// Toggles the given flag on the server, so calling it twice in a row
							// sends two toggles; the proxy keeps no local flag state to compare
							// against.
							GetChannel().ToggleActionPropertyValue_Int(OID, _ActionPropertyValue);
							
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}				
					}

					tScope.Commit();
				}		
								
				// The toggle rule hook runs after the commit and receives the original enum value.
				OnToggleActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
                        
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.ToggleActionPropertyValue_Int(): Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
				throw;
			}
		}


		/// <summary>
		/// DERIVED object property of type IFeederType
		/// </summary>
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType EffectiveDefaultFeederType
		{
			get
			{
				// Returns the cached field with no server call; a matching delete notification
				// sets it to null.
				return _fieldEffectiveDefaultFeederType;
			}
		}


		/// <summary>
		/// Method int RetrieveEffectiveTapeFeederPitch( TapeFixedReserveType pTapeFixedReserveType )
		/// </summary>
		public int RetrieveEffectiveTapeFeederPitch(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType pTapeFixedReserveType)
		{
			try
			{
				// A null reserve type is sent as a null int?, and any other value is sent as its
				// OID, so only identifiers cross the channel.
				int? _pTapeFixedReserveType = pTapeFixedReserveType != null ? (int?) pTapeFixedReserveType.OID : null;
							
				// Both values start at 0. If the loop ends at the retry limit without a successful
				// call, _ret is never assigned and 0 is returned.
				int ret = 0;
				int _ret = 0;
			
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int index = 0;
					while (index < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}

							// The server call returns the pitch directly as an int, so no proxy
							// object needs to be created for the result.
							_ret = GetChannel().RetrieveEffectiveTapeFeederPitch(OID, _pTapeFixedReserveType);
							
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}				
					}
					// Copies the loop's result out before committing; the value is returned only
					// after Commit has run.
					ret = _ret;
					

					tScope.Commit();
				}		
											
				return ret;
                        
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.RetrieveEffectiveTapeFeederPitch(): Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
				throw;
			}
		}


		/// <summary>
		/// Method FeederOffset RetrieveFeederOffsetForAlternativeComponentShape( ComponentShape spComponentShape )
		/// </summary>
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset RetrieveFeederOffsetForAlternativeComponentShape(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape spComponentShape)
		{
			try
			{
				// The alternative shape goes to the server as a nullable OID; null stays null.
				int? _spComponentShape = spComponentShape != null ? (int?) spComponentShape.OID : null;
							
				// Two FeederOffset types are in play: _ret is the contract data object from the
				// channel, and ret is the proxy object returned to callers.
				global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset ret = null;
				global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset _ret = null;
			
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope tScope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int index = 0;
					while (index < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref index);
								continue;
							}

							// Asks the server for the feeder offset of this component with the
							// given alternative shape, identified only by OIDs.
							_ret = GetChannel().RetrieveFeederOffsetForAlternativeComponentShape(OID, _spComponentShape);
							
							SessionInstance.IsServiceAlive = true;

							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref index, ex, SessionInstance);
						}				
					}
					// A null result from the server, or no successful call within the retry limit,
					// returns null. Otherwise the data object is wrapped through
					// GetOrCreateNonserver, with this component passed as owner.
					if (_ret != null)
					{
						ret = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset,global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, _ret, this, true);
					}
					else
					{        
						ret = null;        
					}
					

					tScope.Commit();
				}		
											
				// The proxy object is returned only after the scope has committed.
				return ret;
                        
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.RetrieveFeederOffsetForAlternativeComponentShape(): Got exception!",global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,ex);
				throw;
			}
		}
		#endregion


		#region Channel

		/// <summary>
		/// Gets the service channel for this component.
		/// </summary>
		/// <returns>The component service channel.</returns>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponent GetChannel()
		{
			// The channel is looked up from SessionManager by the "IComponent" key on every call,
			// so this class holds no channel reference of its own.
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponent>("IComponent", SessionInstance);
		}

		/// <summary>
		/// Gets the underlying service proxy.
		/// </summary>
		/// <returns>The service channel.</returns>
		object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel through the explicit IProxy implementation for code that
			// only holds an IProxy.
			return GetChannel();
		}
		#endregion
		

		#region Notifications

		/// <summary>
		/// Processes the create notification for a sub object.
		/// </summary>
		/// <param name="notificationCreate">The create notification.</param>
		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id in the notification selects which field owns the new sub object.
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int;
			switch(aid)
			{
				// Collection-valued associations pass the notification on to the collection field,
				// which handles the insert itself.
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes: //Barcodes
					_fieldBarcodes.ProcessCreateNotification(notificationCreate);
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes: //ReserveTypes
					_fieldReserveTypes.ProcessCreateNotification(notificationCreate);
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spComments: //Comments
					_fieldComments.ProcessCreateNotification(notificationCreate);
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks: //ExternalLinks
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAlternativeComponentShapeDefinitions: //AlternativeComponentShapeDefinitions
					// A single sub-object field is filled only when it is null or still has OID 0.
					// An existing instance with a real OID is kept, so a repeated create
					// notification does not replace it.
					if (_fieldAlternativeComponentShapeDefinitions == null || _fieldAlternativeComponentShapeDefinitions.OID == 0)
					{
						_fieldAlternativeComponentShapeDefinitions = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDefinitions>(SessionInstance, notificationCreate, this);
					}
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalEntity: //ElectricalEntity
					// Same rule as above: the electrical entity is created only when missing or
					// when its OID is 0.
					if (_fieldElectricalEntity == null || _fieldElectricalEntity.OID == 0)
					{
						_fieldElectricalEntity = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntity>(SessionInstance, notificationCreate, this);
					}
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalVerificationHandling: //ElectricalVerificationHandling
					// Same rule: the verification handling object is created only when missing or
					// when its OID is 0.
					if (_fieldElectricalVerificationHandling == null || _fieldElectricalVerificationHandling.OID == 0)
					{
						_fieldElectricalVerificationHandling = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalVerificationHandling>(SessionInstance, notificationCreate, this);
					}
					return;
				case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spFrontBacksideOffsetMeasurement: //FrontBacksideOffsetMeasurement
					// Same rule: the offset measurement is created only when missing or when its
					// OID is 0.
					if (_fieldFrontBacksideOffsetMeasurement == null || _fieldFrontBacksideOffsetMeasurement.OID == 0)
					{
						_fieldFrontBacksideOffsetMeasurement = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FrontBacksideOffsetMeasurement>(SessionInstance, notificationCreate, this);
					}
					return;
				default:
					// Associations not listed here go to the custom create hook; nothing is done
					// locally.
					OnCustomProcessCreateNotification(notificationCreate);
					return;

			}
		}

		/// <summary>
		/// Deletes the sub object.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The Sub Object OId to delete.</param>
		/// <returns></returns>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Each owner is checked in a fixed order, and the first one that claims the OID ends
			// the search with true. Collections decide for themselves; single fields compare their
			// OID.
			if (_fieldBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldReserveTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldDefaultReserveType != null)
			{
				// A matching single field is first removed from ServerParentNamed when a parent
				// exists, and then set to null, so later reads see no object.
				if (_fieldDefaultReserveType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType);
					}

					_fieldDefaultReserveType = null;

					return true;
				}
			}
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// Same removal pattern for the alternative shape definitions field.
			if (_fieldAlternativeComponentShapeDefinitions != null)
			{
				if (_fieldAlternativeComponentShapeDefinitions.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldAlternativeComponentShapeDefinitions);
					}

					_fieldAlternativeComponentShapeDefinitions = null;

					return true;
				}
			}
			// Same removal pattern for the electrical entity field.
			if (_fieldElectricalEntity != null)
			{
				if (_fieldElectricalEntity.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldElectricalEntity);
					}

					_fieldElectricalEntity = null;

					return true;
				}
			}
			// Same removal pattern for the verification handling field.
			if (_fieldElectricalVerificationHandling != null)
			{
				if (_fieldElectricalVerificationHandling.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldElectricalVerificationHandling);
					}

					_fieldElectricalVerificationHandling = null;

					return true;
				}
			}
			// Same removal pattern for the offset measurement field.
			if (_fieldFrontBacksideOffsetMeasurement != null)
			{
				if (_fieldFrontBacksideOffsetMeasurement.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldFrontBacksideOffsetMeasurement);
					}

					_fieldFrontBacksideOffsetMeasurement = null;

					return true;
				}
			}
			// The derived effective reserve type is cleared the same way, after which its property
			// returns null.
			if (_fieldEffectiveDefaultReserveType != null)
			{
				if (_fieldEffectiveDefaultReserveType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldEffectiveDefaultReserveType);
					}

					_fieldEffectiveDefaultReserveType = null;

					return true;
				}
			}
			// The derived effective feeder type is cleared the same way, after which its property
			// returns null.
			if (_fieldEffectiveDefaultFeederType != null)
			{
				if (_fieldEffectiveDefaultFeederType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldEffectiveDefaultFeederType);
					}

					_fieldEffectiveDefaultFeederType = null;

					return true;
				}
			}
			if (_fieldDefaultFeederType != null)
			{
				if (_fieldDefaultFeederType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
					}

					_fieldDefaultFeederType = null;

					return true;
				}
			}

			// When no field owns the OID, the custom hook's result decides whether the deletion
			// counts as handled.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
	}
}
#pragma warning restore 1591
