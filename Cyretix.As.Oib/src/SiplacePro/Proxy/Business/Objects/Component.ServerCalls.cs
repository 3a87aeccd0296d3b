/*
 * Passes reads, writes and queries for a Component to a remote service channel, and keeps the
 * component's local sub-object references in step with create and delete notifications. Every
 * server call follows one pattern. It takes LockObject, then loops while retryCount is below
 * SessionInstance.MaxNumberOfRetryAttempts. When the service is marked not alive outside
 * initialization it calls ReliableChannelHelper.ForceCheckAlive; otherwise it calls the channel
 * from GetChannel, marks the service alive and breaks. Communication and socket exceptions go to
 * ReliableChannelHelper.HandleCommunicationError and the loop continues, while other exceptions
 * are logged and rethrown. Writes run inside the proxy TransactionScope and commit after the loop,
 * and the notification handlers route by association id or OID to collection or single-reference
 * fields, falling back to the OnCustom hooks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Transactions;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region class Component
	public sealed partial class Component : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Handling Properties
		#region NoAlternativeTrackHandling
		/// <summary>
		/// Specify whether alternative tracks are not possible
		/// </summary>
		[global::System.ComponentModel.DefaultValue(false)]

		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify whether alternative tracks are not possible")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool NoAlternativeTrackHandling
		{
			// Nothing is cached for this property: each read makes a round trip to the server
			// under LockObject.
			get
			{
				// Default result used when there is no session or when no attempt reaches the
				// server. For example, with MaxNumberOfRetryAttempts of 0 the loop body never runs
				// and the getter returns false.
				bool vReturnValue = false;
				// Without a session there is no channel to ask, so the getter returns false
				// instead of touching SessionInstance members.
				if ( SessionInstance != null )
				{
					int retryCount = 0;
					// The lock makes concurrent callers on the same object take turns over the
					// retry loop and the shared SessionInstance.IsServiceAlive flag.
					lock ( LockObject )
					{
						// The retry loop is bounded by MaxNumberOfRetryAttempts. retryCount is
						// advanced only by the ReliableChannelHelper calls. A successful call
						// leaves the loop through break. If the attempts run out, vReturnValue
						// keeps its initial false.
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try 
							{
								// While the session is initializing the call is attempted even if
								// the service is marked not alive; outside initialization, a dead
								// service is checked first and retryCount is passed by reference
								// so the helper can count the attempt.
								if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
								} 
								else
								{
									// The component is identified to the server by OID_Long.
									// GetChannel is called inside the loop, so each attempt
									// fetches the channel again.
									vReturnValue = GetChannel().get_NoAlternativeTrackHandling_Long(OID_Long);
									// A successful call marks the service alive, so later calls on
									// any object of this session skip the ForceCheckAlive branch.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( System.ServiceModel.CommunicationException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch( System.Net.Sockets.SocketException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch (Exception vException)
							{
								// Any exception other than a communication or socket error ends
								// the loop at once: it is logged and rethrown with its original
								// stack.
								Logger.DoLog("Component:bool NoAlternativeTrackHandling: Got exception!", Logger.LogLevel.Error, vException);
								throw;
							}
						}
					}
				}
				return vReturnValue;
			}
			
			// The setter has no local cache to update; it only forwards the value to the server
			// and commits.
			set
			{
				// The proxy TransactionScope wraps the write. Commit is reached only after the
				// loop, so an exception rethrown from the loop leaves the using block and disposes
				// the scope without committing.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope vTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock ( LockObject )
					{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try 
							{
								if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
								} 
								else
								{
									// The bool is sent unchanged together with this component's
									// OID.
									GetChannel().set_NoAlternativeTrackHandling_Long(OID_Long, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( System.ServiceModel.CommunicationException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch( System.Net.Sockets.SocketException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch (Exception vException)
							{
								Logger.DoLog("Component:bool NoAlternativeTrackHandling: Got exception!", Logger.LogLevel.Error, vException);
								throw;
							}
						}
					}
					// Runs once the loop has ended, whether by break after a successful call or
					// because retryCount reached the maximum.
					vTransactionScope.Commit();
				}
			}// end set
		}// end property
		#endregion
		#region OrientationCheckMode
		/// <summary>Mode of the orientation ckeck.</summary>
		[global::System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode.Manual)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Mode of the orientation ckeck.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode OrientationCheckMode
		{
			// Returns the locally held value with no server call; the setter keeps it current.
			get
			{
				return _fieldOrientationCheckMode;
			}
			set
			{
				// Writing the value already held is a no-op: no transaction, no server call and no
				// rollback entry.
				if (_fieldOrientationCheckMode.Equals(value))
					return;
				// As in the other setters, the scope commits only if the loop ends without a
				// rethrown exception.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope vTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock ( LockObject )
					{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try 
							{
								if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
								} 
								else
								{
									// The enum goes over the wire as its int value.
									GetChannel().set_OrientationCheckMode_Int_Long(OID_Long, (int)value);
									// Called after the server accepted the value and before the
									// field is overwritten, so RollbackManager receives the
									// previous value together with the property id and this
									// object.
									RollbackManager.Set(_fieldOrientationCheckMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_OrientationCheckMode, this);
									// The local cache is updated only after a successful server
									// call. If every attempt fails, the field keeps its old value
									// and no rollback entry is recorded.
									_fieldOrientationCheckMode = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( System.ServiceModel.CommunicationException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch( System.Net.Sockets.SocketException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch (Exception vException)
							{
								Logger.DoLog("Component:ProxyBizTypes.ActivationMode OrientationCheckMode: Got exception!", Logger.LogLevel.Error, vException);
								throw;
							}
						}
					}
					vTransactionScope.Commit();
				}
			}// end set
		}// end property
		#endregion
		#region SetActionPropertyValue
		/// <summary>SetActionPropertyValue method.</summary>
		/// <param name="ActionPropertyValue">ActionPropertyValue value.</param>
		public void SetActionPropertyValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.COProperties ActionPropertyValue)
		{
			// The outer try covers the whole method, including the business rule check, so
			// failures from either the server call or the check are logged under one message and
			// rethrown.
			try 
			{
				int nActionPropertyValue;
				// The COProperties value is sent to the server as its int value.
				nActionPropertyValue = (int)ActionPropertyValue;

				int retryCount = 0;
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope vTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock ( LockObject )
					{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try 
							{
								if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
								} 
								else
								{
									// Unlike the property accessors, this loop has no general
									// catch; other exceptions propagate straight to the outer
									// catch, skipping Commit.
									GetChannel().SetActionPropertyValue_Int_Long(OID_Long, nActionPropertyValue);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( System.ServiceModel.CommunicationException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch( System.Net.Sockets.SocketException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
						}
					}
					// After the commit, OnSetActionPropertyValue_IntBusinessRuleCheck runs outside
					// the lock with the original enum value. It runs only if no exception escaped
					// the transaction block.
					vTransactionScope.Commit();
				}
				// Call the business rule check, which might also be overriden 
				OnSetActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
			}
			catch (Exception vException)
			{
				// The log text names the server operation with its _Int suffix, not the public
				// method name.
				Logger.DoLog("Component.SetActionPropertyValue_Int(): Got exception!", Logger.LogLevel.Error, vException);
				throw;
			}
		}// end SetActionPropertyValue
		#endregion
		#region UnsetActionPropertyValue
		/// <summary>UnsetActionPropertyValue method.</summary>
		/// <param name="ActionPropertyValue">ActionPropertyValue value.</param>
		public void UnsetActionPropertyValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.COProperties ActionPropertyValue)
		{
			// Same flow as SetActionPropertyValue: int conversion, locked retry loop in a
			// transaction, commit, then OnUnsetActionPropertyValue_IntBusinessRuleCheck, all
			// inside one logging catch.
			try 
			{
				int nActionPropertyValue;
				nActionPropertyValue = (int)ActionPropertyValue;

				int retryCount = 0;
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope vTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock ( LockObject )
					{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try 
							{
								if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
								} 
								else
								{
									// Only the channel operation differs from
									// SetActionPropertyValue; the value is again passed as an int
									// with the component OID.
									GetChannel().UnsetActionPropertyValue_Int_Long(OID_Long, nActionPropertyValue);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( System.ServiceModel.CommunicationException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch( System.Net.Sockets.SocketException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
						}
					}
					// The unset business rule check that follows runs only after this commit
					// completes without an exception.
					vTransactionScope.Commit();
				}
				// Call the business rule check, which might also be overriden 
				OnUnsetActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
			}
			catch (Exception vException)
			{
				Logger.DoLog("Component.UnsetActionPropertyValue_Int(): Got exception!", Logger.LogLevel.Error, vException);
				throw;
			}
		}// end UnsetActionPropertyValue
		#endregion
		#region ToggleActionPropertyValue
		/// <summary>ToggleActionPropertyValue method.</summary>
		/// <param name="ActionPropertyValue">ActionPropertyValue value.</param>
		public void ToggleActionPropertyValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.COProperties ActionPropertyValue)
		{
			// Same flow as SetActionPropertyValue, using the toggle channel operation and
			// OnToggleActionPropertyValue_IntBusinessRuleCheck.
			try 
			{
				int nActionPropertyValue;
				nActionPropertyValue = (int)ActionPropertyValue;

				int retryCount = 0;
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope vTransactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					lock ( LockObject )
					{
						while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try 
							{
								if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
								} 
								else
								{
									// Nothing is computed locally: the toggle is carried out by
									// the server for the given property value.
									GetChannel().ToggleActionPropertyValue_Int_Long(OID_Long, nActionPropertyValue);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( System.ServiceModel.CommunicationException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
							catch( System.Net.Sockets.SocketException vException ) 
							{
								ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
							}
						}
					}
					// The toggle business rule check that follows sees only the enum argument, not
					// the server's resulting state.
					vTransactionScope.Commit();
				}
				// Call the business rule check, which might also be overriden 
				OnToggleActionPropertyValue_IntBusinessRuleCheck(ActionPropertyValue);
			}
			catch (Exception vException)
			{
				Logger.DoLog("Component.ToggleActionPropertyValue_Int(): Got exception!", Logger.LogLevel.Error, vException);
				throw;
			}
		}// end ToggleActionPropertyValue
		#endregion
		#region RetrieveEffectiveTapeFeederPitch
		/// <summary>RetrieveEffectiveTapeFeederPitch method.</summary>
		/// <param name="pTapeFixedReserveType">TapeFixedReserveType value.</param>
		/// <returns>int value.</returns>
		public int RetrieveEffectiveTapeFeederPitch(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType pTapeFixedReserveType)
		{
			// This is a read-only query: there is no transaction scope and no business rule check.
			try 
			{
				long? nTapeFixedReserveType_Long;
				// A null argument is sent as a null OID, so the server receives a missing reserve
				// type instead of the method throwing.
				nTapeFixedReserveType_Long = pTapeFixedReserveType == null ? (long?)null : pTapeFixedReserveType.OID_Long;

				// Stays 0 if the attempts run out before a successful call, so callers cannot tell
				// an exhausted retry from a server result of 0.
				int nReturnValue = 0;
				int retryCount = 0;
				lock ( LockObject )
				{
					while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try 
						{
							if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
							{
								ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
							} 
							else
							{
								// The server computes the pitch from this component's OID and the
								// optional reserve type OID.
								nReturnValue =  GetChannel().RetrieveEffectiveTapeFeederPitch_Long(OID_Long, nTapeFixedReserveType_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException vException ) 
						{
							ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
						}
						catch( System.Net.Sockets.SocketException vException ) 
						{
							ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
						}
					}
				}
				// The return happens after the lock is released.
				return nReturnValue;
			}
			catch (Exception vException)
			{
				Logger.DoLog("Component.RetrieveEffectiveTapeFeederPitch(): Got exception!", Logger.LogLevel.Error, vException);
				throw;
			}
		}// end RetrieveEffectiveTapeFeederPitch
		#endregion
		#region RetrieveFeederOffsetForAlternativeComponentShape
		/// <summary>RetrieveFeederOffsetForAlternativeComponentShape method.</summary>
		/// <param name="spComponentShape">ComponentShape value.</param>
		/// <returns>FeederOffset value.</returns>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset RetrieveFeederOffsetForAlternativeComponentShape(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape spComponentShape)
		{
			// This is a read-only query like RetrieveEffectiveTapeFeederPitch, but its server
			// result is a contract data object that must be mapped to a proxy object.
			try 
			{
				long? nComponentShape_Long;
				// A null shape is sent as a null OID instead of raising an exception.
				nComponentShape_Long = spComponentShape == null ? (long?)null : spComponentShape.OID_Long;

				// The proxy result and the raw server result are kept apart; the proxy is built
				// only after the lock is released.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset vReturnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset vServerValue = null;
				int retryCount = 0;
				lock ( LockObject )
				{
					while ( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try 
						{
							if( SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing ) 
							{
								ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref retryCount );
							} 
							else
							{
								// Receives the contract-side FeederOffset, not the proxy type
								// returned to callers.
								vServerValue = GetChannel().RetrieveFeederOffsetForAlternativeComponentShape_Long(OID_Long, nComponentShape_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException vException ) 
						{
							ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
						}
						catch( System.Net.Sockets.SocketException vException ) 
						{
							ReliableChannelHelper.HandleCommunicationError ( ref retryCount, vException, SessionInstance ); 
						}
					}
				}
				// A null server result, or no successful attempt, returns null without calling the
				// helper.
				if (vServerValue != null)
				{
					// ObjectInstanceHelper maps the server data to a proxy FeederOffset for this
					// session, passing this component and true.
					vReturnValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, vServerValue, this, true);
				}
				return vReturnValue;
			}
			catch (Exception vException)
			{
				Logger.DoLog("Component.RetrieveFeederOffsetForAlternativeComponentShape(): Got exception!", Logger.LogLevel.Error, vException);
				throw;
			}
		}// end RetrieveFeederOffsetForAlternativeComponentShape
		#endregion

		#endregion
		#region Channel
		/// <summary>
		/// Every channel use in this class goes through here. The channel is looked up by the
		/// "IComponent" key and the current session on each call, not stored in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponent GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponent>("IComponent", SessionInstance);
		}// end GetChannel()

		/// <summary>
		/// Explicit IProxy implementation: it is reachable only through the interface and returns
		/// the same channel as GetChannel.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}// end GetProxy()
		#endregion
		#region Notification
		/// <summary>
		/// Routes a server create notification to the field that owns the association. Collection
		/// associations go to the collection, single references may be replaced, and unknown ids go
		/// to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// AID_Int is cast straight to AssociationId. An int with no matching member still
			// casts and falls to the default branch.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId associationId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			switch (associationId)
			{
			#region case Component_m_spBarcodes
			// Collection-valued associations such as Barcodes hand the notification to the
			// collection field, which handles the details.
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spBarcodes: 
				_fieldBarcodes.ProcessCreateNotification(notificationCreate);
				return;
			#endregion
			#region case Component_m_spReserveTypes
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spReserveTypes: 
				_fieldReserveTypes.ProcessCreateNotification(notificationCreate);
				return;
			#endregion
			#region case Component_m_spComments
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spComments: 
				_fieldComments.ProcessCreateNotification(notificationCreate);
				return;
			#endregion
			#region case Component_m_spExternalLinks
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spExternalLinks: 
				_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
				return;
			#endregion
			#region case Component_m_spAlternativeComponentShapeDefinitions
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAlternativeComponentShapeDefinitions:
				// A single reference is replaced only if it is null or has OID 0. For example, a
				// held object with OID 17 makes the notification a no-op, while one with OID 0 is
				// swapped for the notified object.
				if (_fieldAlternativeComponentShapeDefinitions != null)
				{
					if (_fieldAlternativeComponentShapeDefinitions.OID_Long != 0)
					{ 
						return; 
					}
				}
				// The helper resolves the notified sub-object for this session with this component
				// as owner; the result becomes the field's new value.
				_fieldAlternativeComponentShapeDefinitions = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDefinitions>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spElectricalEntity
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalEntity:
				if (_fieldElectricalEntity != null)
				{
					if (_fieldElectricalEntity.OID_Long != 0)
					{ 
						return; 
					}
				}
				_fieldElectricalEntity = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalEntity>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spElectricalVerificationHandling
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spElectricalVerificationHandling:
				if (_fieldElectricalVerificationHandling != null)
				{
					if (_fieldElectricalVerificationHandling.OID_Long != 0)
					{ 
						return; 
					}
				}
				_fieldElectricalVerificationHandling = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ElectricalVerificationHandling>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spFrontBacksideOffsetMeasurement
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spFrontBacksideOffsetMeasurement:
				if (_fieldFrontBacksideOffsetMeasurement != null)
				{
					if (_fieldFrontBacksideOffsetMeasurement.OID_Long != 0)
					{ 
						return; 
					}
				}
				_fieldFrontBacksideOffsetMeasurement = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FrontBacksideOffsetMeasurement>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spCrackedDieInspection
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spCrackedDieInspection:
				if (_fieldCrackedDieInspection != null)
				{
					if (_fieldCrackedDieInspection.OID_Long != 0)
					{ 
						return; 
					}
				}
				_fieldCrackedDieInspection = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CrackedDieInspection>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spIndividualPickupRejectRateHandling
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spIndividualPickupRejectRateHandling:
				if (_fieldIndividualPickupRejectRateHandling != null)
				{
					if (_fieldIndividualPickupRejectRateHandling.OID_Long != 0)
					{ 
						return; 
					}
				}
				_fieldIndividualPickupRejectRateHandling = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PickupRejectRateHandling>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spAutomaticOrientationCheckSettings
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAutomaticOrientationCheckSettings:
				if (_fieldAutomaticOrientationCheckSettings != null)
				{
					if (_fieldAutomaticOrientationCheckSettings.OID_Long != 0)
					{ 
						return; 
					}
				}
				_fieldAutomaticOrientationCheckSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PeriodSettings>(SessionInstance, notificationCreate, this);
				return;
			#endregion
			#region case Component_m_spAdditionalProcessingSteps
			// AdditionalProcessingSteps is a collection, so like Barcodes it is forwarded without
			// the OID guard used for single references.
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Component_m_spAdditionalProcessingSteps: 
				_fieldAdditionalProcessingSteps.ProcessCreateNotification(notificationCreate);
				return;
			#endregion
			#region default case
			// Associations not listed here are passed to OnCustomProcessCreateNotification instead
			// of being ignored.
			default: 
				OnCustomProcessCreateNotification(notificationCreate);
				return;
			#endregion
			} // switch
		}// end ProcessCreateNotification()

		/// <summary>
		/// Finds which held sub-object has the deleted OID and drops it, returning true at the
		/// first match and false only if the custom hook also declines.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Collections are asked first; a collection that owns the OID reports true and the
			// search stops there.
			if (_fieldBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
			{ 
				return true; 
			}
			if (_fieldReserveTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
			{ 
				return true; 
			}
			// DefaultReserveType, EffectiveDefaultReserveType, EffectiveDefaultFeederType and
			// DefaultFeederType are cleared here but have no branch in ProcessCreateNotification.
			if (_fieldDefaultReserveType != null)
			{
				if (_fieldDefaultReserveType.OID_Long == nDeleteSubObjectOid)
				{
					// The object is removed from ServerParentNamed only when there is one; the
					// local field is cleared either way.
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType); 
					}
					// Clearing the field after removal means a later create notification for the
					// same association will be accepted, because the create guard sees null.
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
			// Checks run in a fixed order. For example, if OID 42 belongs to ElectricalEntity, the
			// barcode, reserve type, default reserve type, comment, external link and shape
			// definition checks all miss, ElectricalEntity matches, and the checks after it are
			// skipped.
			if (_fieldAlternativeComponentShapeDefinitions != null)
			{
				if (_fieldAlternativeComponentShapeDefinitions.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldAlternativeComponentShapeDefinitions); 
					}
					_fieldAlternativeComponentShapeDefinitions = null;
					return true;
				}
			}
			if (_fieldElectricalEntity != null)
			{
				if (_fieldElectricalEntity.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldElectricalEntity); 
					}
					_fieldElectricalEntity = null;
					return true;
				}
			}
			if (_fieldElectricalVerificationHandling != null)
			{
				if (_fieldElectricalVerificationHandling.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldElectricalVerificationHandling); 
					}
					_fieldElectricalVerificationHandling = null;
					return true;
				}
			}
			if (_fieldFrontBacksideOffsetMeasurement != null)
			{
				if (_fieldFrontBacksideOffsetMeasurement.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldFrontBacksideOffsetMeasurement); 
					}
					_fieldFrontBacksideOffsetMeasurement = null;
					return true;
				}
			}
			if (_fieldCrackedDieInspection != null)
			{
				if (_fieldCrackedDieInspection.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldCrackedDieInspection); 
					}
					_fieldCrackedDieInspection = null;
					return true;
				}
			}
			if (_fieldIndividualPickupRejectRateHandling != null)
			{
				if (_fieldIndividualPickupRejectRateHandling.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldIndividualPickupRejectRateHandling); 
					}
					_fieldIndividualPickupRejectRateHandling = null;
					return true;
				}
			}
			if (_fieldAutomaticOrientationCheckSettings != null)
			{
				if (_fieldAutomaticOrientationCheckSettings.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldAutomaticOrientationCheckSettings); 
					}
					_fieldAutomaticOrientationCheckSettings = null;
					return true;
				}
			}
			// The last collection in the chain is checked before the remaining single references.
			if (_fieldAdditionalProcessingSteps.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
			{ 
				return true; 
			}
			// The effective and default type references are compared by OID like the other single
			// references. Since a null field is skipped, OID 0 cannot match a missing reference.
			if (_fieldEffectiveDefaultReserveType != null)
			{
				if (_fieldEffectiveDefaultReserveType.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldEffectiveDefaultReserveType); 
					}
					_fieldEffectiveDefaultReserveType = null;
					return true;
				}
			}
			if (_fieldEffectiveDefaultFeederType != null)
			{
				if (_fieldEffectiveDefaultFeederType.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldEffectiveDefaultFeederType); 
					}
					_fieldEffectiveDefaultFeederType = null;
					return true;
				}
			}
			// DefaultFeederType is the last built-in check before the custom hook.
			if (_fieldDefaultFeederType != null)
			{
				if (_fieldDefaultFeederType.OID_Long == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) 
					{ 
						ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType); 
					}
					_fieldDefaultFeederType = null;
					return true;
				}
			}

			// If no field claims the OID, the result comes from
			// OnCustomProcessDeleteSubObjectNotification.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		} // end ProcessDeleteSubObjectNotification()
		#endregion
	}// end class Component
	#endregion

}
