using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	///	Placement grid of leads. 
	/// </summary>
	[Serializable]
	public sealed partial class GroupGrid : NonServerObjectBase, IProxy, IDeserializationCallback, IUndo
	{
		private double _fieldAngle;

		private double _fieldOffsetX;

		private double _fieldOffsetY;

		private ListProxy<GroupGridMissing> _fieldGroupGridsMissing;

		private int _fieldAlignment;

		private LeadType _fieldLeadType;

		private ObjectBase _fieldLead;

		private double _fieldOffsetZ;

		private double _fieldGroupPitch = 0.5;

		private double _fieldPitch = 0.75;

		private double _fieldPitchLimitError = 0.15;

		private double _fieldPitchLimitErrorY = 0.15;

		private bool _fieldSymetricalPitchLimits = true;

		/// <summary>
		///	Constructor for GroupGrid
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GroupGrid()
		{
			using (new Log4NetRuntimeContextScope("GroupGrid()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid()");
				}

				int nRetryAttempts = 0;

				lock (LockObject)
				{
					// The loop ends after MaxNumberOfRetryAttempts passes; the counter is changed
					// only inside the helper calls.
					while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked down and the session is not
							// initializing, each pass only probes liveness, so a disconnected
							// system is not hit by the real request on every retry.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// The server creates the grid with its defaults and the returned
								// contract fills this proxy.
								LoadData(GetChannel().Create());
								// A successful call marks the service alive again, so later calls
								// skip the liveness probe.
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Errors other than communication failures are not retried.
							Logger.DoLog("GroupGrid(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		///	Constructor for GroupGrid
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///
		/// <param name="session">
		///	The Session object to communicate with a certain SPI adapter version
		/// </param>
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		public GroupGrid(Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("GroupGrid(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid()");
				}

				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Same flow as the parameterless constructor, but against the
								// session passed in.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GroupGrid(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		///	Constructor for GroupGrid
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GroupGrid( double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, LeadType? objLeadType, ObjectBase objLead)
		{
			using (new Log4NetRuntimeContextScope("GroupGrid"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
				}

				// The creation runs inside a transaction scope that is committed only after the
				// retry loop; an exception leaves the scope without commit.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// Unlike the other constructors, this check ignores
								// IsInitializing, so while the service is marked down a creation
								// during initialization also only probes liveness.
								if (!SessionInstance.IsServiceAlive)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();

									// Each null argument is left out of the contract, so the
									// server keeps its own default for that value.
									if( dAngle != null )
									{
										data.Angle = dAngle.Value;
									}
									if( dOffsetX != null )
									{
										data.OffsetX = dOffsetX.Value;
									}
									if( dOffsetY != null )
									{
										data.OffsetY = dOffsetY.Value;
									}
									if( dGroupPitch != null )
									{
										data.GroupPitch = dGroupPitch.Value;
									}
									if( dPitch != null )
									{
										data.Pitch = dPitch.Value;
									}
									if( dPitchLimitError != null )
									{
										data.PitchLimitError = dPitchLimitError.Value;
									}
									if( dOffsetZ != null )
									{
										data.OffsetZ = dOffsetZ.Value;
									}
									if( objLeadType != null )
									{
										// The lead type is cast between the proxy enum and the
										// contract enum by number, so both must keep the same
										// values.
										data.LeadType = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType)objLeadType.Value;
									}
									if (objLead != null)
									{
										// Only the OID of the lead is sent; the server resolves
										// the lead object from it.
										data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objLead.OID_Long };
									}

									// The contract returned by the server, not the one sent, is
									// loaded, so server-side defaults and adjustments end up in
									// this proxy.
									LoadData(GetChannel().CreateWithInitialData(data));
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		///	Constructor for GroupGrid
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		public GroupGrid( double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, LeadType? objLeadType, ObjectBase objLead, Session session )
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("GroupGrid"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();

									if( dAngle != null )
									{
										data.Angle = dAngle.Value;
									}
									if( dOffsetX != null )
									{
										data.OffsetX = dOffsetX.Value;
									}
									if( dOffsetY != null )
									{
										data.OffsetY = dOffsetY.Value;
									}
									if( dGroupPitch != null )
									{
										data.GroupPitch = dGroupPitch.Value;
									}
									if( dPitch != null )
									{
										data.Pitch = dPitch.Value;
									}
									if( dPitchLimitError != null )
									{
										data.PitchLimitError = dPitchLimitError.Value;
									}
									if( dOffsetZ != null )
									{
										data.OffsetZ = dOffsetZ.Value;
									}
									if( objLeadType != null )
									{
										// Here the lead type goes through the int field of the
										// contract rather than the contract enum.
										data.LeadType_Int = (int)objLeadType;
									}
									if (objLead != null)
									{
										data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objLead.OID_Long };
									}

									LoadData(GetChannel().CreateWithInitialData(data));
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		///	Constructor for GroupGrid
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GroupGrid( double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, LeadType? objLeadType, ObjectBase objLead)
			: this(dAngle, dOffsetX, dOffsetY, dGroupPitch, dPitch, dPitchLimitError, dOffsetZ, dPitchLimitErrorY, bSymetricalPitchLimits, null, objLeadType, objLead)
		{
		}



		/// <summary>
		///	Constructor for GroupGrid
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		public GroupGrid( double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, LeadType? objLeadType, ObjectBase objLead, Session session )
			: this(dAngle, dOffsetX, dOffsetY, dGroupPitch, dPitch, dPitchLimitError, dOffsetZ, dPitchLimitErrorY, bSymetricalPitchLimits, null, objLeadType, objLead, session)
		{
		}

		/// <summary>
		/// Variant with Y pitch limit, symmetry flag and alignment; nulls again keep the server
		/// defaults.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, int? nAlignment, LeadType? objLeadType, ObjectBase objLead)
		{
			using (new Log4NetRuntimeContextScope("GroupGrid"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,dPitchLimitErrorY,bSymetricalPitchLimits,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) // This is an optimization to reduce the number of individual retries to a disconnected system.  
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();

									if( dAngle != null )
									{
										data.Angle = dAngle.Value;
									}
									if( dOffsetX != null )
									{
										data.OffsetX = dOffsetX.Value;
									}
									if( dOffsetY != null )
									{
										data.OffsetY = dOffsetY.Value;
									}
									if( dGroupPitch != null )
									{
										data.GroupPitch = dGroupPitch.Value;
									}
									if( dPitch != null )
									{
										data.Pitch = dPitch.Value;
									}
									if( dPitchLimitError != null )
									{
										data.PitchLimitError = dPitchLimitError.Value;
									}
									if( dOffsetZ != null )
									{
										data.OffsetZ = dOffsetZ.Value;
									}
									if( dPitchLimitErrorY != null )
									{
										data.PitchLimitErrorY = dPitchLimitErrorY.Value;
									}
									if( bSymetricalPitchLimits != null )
									{
										data.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
									}
									if( nAlignment != null )
									{
										data.Alignment = nAlignment.Value;
									}
									if( objLeadType != null )
									{
										data.LeadType_Int = (int)objLeadType;
									}
									if (objLead != null)
									{
										data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objLead.OID_Long };
									}

									LoadData(GetChannel().CreateWithInitialData(data));
									// A successful creation marks the service alive, so later
									// calls skip the liveness probe.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,double? dPitchLimitErrorY,bool? bSymetricalPitchLimits,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Full variant bound to the given session; the flow matches the obsolete overload above.
		/// </summary>
		public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, int? nAlignment, LeadType? objLeadType, ObjectBase objLead, Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("GroupGrid"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,dPitchLimitErrorY,bSymetricalPitchLimits,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)// This is an optimization to reduce the number of individual retries to a disconnected system.  
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								}
								else
								{
									Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();

									if( dAngle != null )
									{
										data.Angle = dAngle.Value;
									}
									if( dOffsetX != null )
									{
										data.OffsetX = dOffsetX.Value;
									}
									if( dOffsetY != null )
									{
										data.OffsetY = dOffsetY.Value;
									}
									if( dGroupPitch != null )
									{
										data.GroupPitch = dGroupPitch.Value;
									}
									if( dPitch != null )
									{
										data.Pitch = dPitch.Value;
									}
									if( dPitchLimitError != null )
									{
										data.PitchLimitError = dPitchLimitError.Value;
									}
									if( dOffsetZ != null )
									{
										data.OffsetZ = dOffsetZ.Value;
									}
									if( dPitchLimitErrorY != null )
									{
										data.PitchLimitErrorY = dPitchLimitErrorY.Value;
									}
									if( bSymetricalPitchLimits != null )
									{
										data.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
									}
									if( nAlignment != null )
									{
										data.Alignment = nAlignment.Value;
									}
									if( objLeadType != null )
									{
										data.LeadType_Int = (int)objLeadType;
									}
									if (objLead != null)
									{
										data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objLead.OID_Long };
									}

									LoadData(GetChannel().CreateWithInitialData(data));
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,double? dPitchLimitErrorY,bool? bSymetricalPitchLimits,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
			}
		}

		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Deserialized objects get the session set aside for deserialization, since the
			// session itself is not restored from the stream.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Resource objects are put back into the static cache so later lookups by OID find
			// this instance.
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);

			// Parent links are restored after the session is set.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		///	Internal constructor for GroupGrid used during the load operation
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///	
		/// <param name="data">
		///	The data contract which holds the information for the members of this class.
		/// </param>
		/// <param name="parent">
		///	The parent of this object
		/// </param>
		/// <param name="session">
		///	The Session object to communicate with a certain SPI adapter version
		/// </param>
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		internal GroupGrid(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data, IObject parent, Session session)
			: base(session)
		{
			// Loaded from a data contract under a parent; the parent is set before the load and
			// the object is added to the parent's sub-object cache after it, once its OID is
			// known.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		///	Internal constructor for GroupGrid used when being loaded during an association
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///	
		/// <param name="data">
		///	The data contract which holds the information for the members of this class.
		/// </param>
		/// <param name="parent">
		///	The parent of this object
		/// </param>
		/// <param name="aid">
		///	The association id this Object is associated with.
		/// </param>
		/// <param name="session">
		///	The Session object to communicate with a certain SPI adapter version
		/// </param>
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		internal GroupGrid(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Same as the load constructor, but the object also keeps the association id it was
			// loaded through.
			SetParent(parent, false, true);
			LoadData(data);
		    // The association id is stored after LoadData.
		    _aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor for GroupGrid used when being loaded during a create notification
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///	
		/// <param name="parent">
		///	The parent of this object
		/// </param>
		/// <param name="notificationCreate">
		///	The create notification containing all the required information to initialize this object. 
		/// </param>
		/// <param name="session">
		///	The Session object to communicate with a certain SPI adapter version
		/// </param>
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		internal GroupGrid(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification: the base takes the notification and any attached
			// update packets are applied before the row list exists.
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.GroupGrid);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The row list starts empty and wired to the server; rows come from later create
			// notifications.
			_fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing);
			_fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
			_fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
			_fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
			_fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
			_fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;
			// No data contract is loaded here, so IsLoaded is set directly.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		///	Internal constructor for GroupGrid used when being loaded during an association
		///	
		/// </summary>		
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///	
		/// <param name="parent">
		///	The parent of this object
		/// </param>
		/// <param name="aid">
		///	The association id this Object is associated with.
		/// </param>
		/// <param name="session">
		///	The Session object to communicate with a certain SPI adapter version
		/// </param>
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ObjectCreationNotAllowed(2010)</term></item>
		/// </list>
		/// </exception>
		internal GroupGrid(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Empty proxy for an association; fields keep their initial values until a load.
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.GroupGrid);

			_fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing);
			_fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
			_fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
			_fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
			_fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
			_fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;

			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		///	Loads the information from the data contract into this object.
		///	
		/// </summary>
		///	
		/// <returns>
		///	No return value.
		///	</returns>
		///	
		/// <param name="data">
		///	The data contract which holds the information for the members of this class.
		/// </param>
		internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			// Data of another contract type is ignored without an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid baseData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid;

			if (baseData != null)
			{
				LoadData(baseData);
			}
		}

		/// <summary>
		///	Loads the information from the data contract into this object.
		///	
		/// </summary>
		/// 
		/// <param name="data">
		///	The data contract which holds the information for the members of this class.
		/// </param>
		/// <returns>
		///	No return value.
		///	</returns>
		///
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data)
		{
			lock (LockObject)
			{
				// Resource objects are loaded once; a second load returns early so shared cached
				// state is not overwritten by later data.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading GroupGrid with OID: {0}", data.OID_Long);

				// IsLoaded stays false while fields are being replaced and is set back to true
				// only at the end, so a load that throws part way leaves the object marked as not
				// loaded.
				IsLoaded = false;

				// A negative OID is a client-side temporary id; if the session has already mapped
				// it to a server id, the mapped id is used so this proxy is cached and addressed
				// under the id the server knows.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				// The OID must be set before base.LoadData and before the cache registration
				// below, because both go by OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// The object is registered in the cache before the lead and missing rows are
				// resolved, so child lookups made during this load can already find this grid by
				// OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldAngle = data.Angle;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldGroupPitch = data.GroupPitch;
				_fieldPitch = data.Pitch;
				_fieldPitchLimitError = data.PitchLimitError;
				_fieldPitchLimitErrorY = data.PitchLimitErrorY;
				_fieldSymetricalPitchLimits = data.SymetricalPitchLimits;
				_fieldAlignment = data.Alignment;
				// The contract carries the lead type as an int and it is cast straight to the
				// proxy enum, so both enums must keep the same numeric values.
				_fieldLeadType = (LeadType)data.LeadType_Int;
				_fieldOffsetZ = data.OffsetZ;
				// GroupGridsMissing
				if (_fieldGroupGridsMissing == null)
				{
					// Resource objects get a list without an association id and without change
					// handlers, so edits to it are not sent to the server.
					if (IsResourceObject)
						_fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this);
					else
					{
						_fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing);
						// The handlers turn local list edits into service calls; the list must be
						// wired before items are added so AddInternal below goes through the
						// internal path only.
						_fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
						_fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
						_fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
						_fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
						_fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;
					}

					// A null row list on the first load leaves the new list empty.
					if (data.GroupGridsMissing != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing item in data.GroupGridsMissing)
						{
							var obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing, GroupGridMissing>(SessionInstance, item, _fieldGroupGridsMissing, AssociationId.GroupGrid_m_spGroupGridsMissing);
							_fieldGroupGridsMissing.AddInternal(obj);
						}
					}
				}
				else if (data.GroupGridsMissing != null)
				{
					// Existing proxies whose data matches are reused by their index in the
					// incoming data, so identity of unchanged rows survives a reload.
					var dictionaryNewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldGroupGridsMissing, data.GroupGridsMissing);
					List<GroupGridMissing> newList = new List<GroupGridMissing>(data.GroupGridsMissing.Count);
					int nCounter = 0;
					foreach (var item in data.GroupGridsMissing)
					{
						GroupGridMissing obj = null;

						// A reused proxy is refreshed in place; other indexes get a proxy from the
						// cache or a new one.
						if (dictionaryNewIndexesAndObjects.ContainsKey(nCounter))
						{
							obj = dictionaryNewIndexesAndObjects[nCounter];
							obj.LoadData(item);
						}
						else
						{
							obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing, GroupGridMissing>(SessionInstance, item, _fieldGroupGridsMissing, AssociationId.GroupGrid_m_spGroupGridsMissing);
						}

						newList.Add(obj);
						nCounter += 1;
					}

					// SyncInternal replaces the list content in one step with the new order,
					// without firing the server-bound handlers.
					_fieldGroupGridsMissing.SyncInternal(newList);
				}
				else
				{
					// A null row list on a later load means the server has no rows, so the local
					// list is emptied.
					_fieldGroupGridsMissing.ClearInternal();
				}

				// Lead
				if (data.Lead != null)
				{
					if (data.Lead.ObjectType_Int == 209)
					{
						// If the same lead object (same OID) is already held, it is refreshed in
						// place instead of being replaced, so callers keep the same reference.
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle, LeadBallCircle>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle, this);
						}
					}
					if (data.Lead.ObjectType_Int == 89)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing, LeadGullwing>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing, this);
						}
					}
					if (data.Lead.ObjectType_Int == 99)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend, LeadJBend>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend, this);
						}
					}
					if (data.Lead.ObjectType_Int == 158)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound, LeadWraparound>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound, this);
						}
					}
					if (data.Lead.ObjectType_Int == 252)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob, LeadBlob>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob, this);
						}
					}
					if (data.Lead.ObjectType_Int == 250)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn, LeadColumn>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn, this);
						}
					}
					if (data.Lead.ObjectType_Int == 257)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner, LeadCorner>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner, this);
						}
					}
					if (data.Lead.ObjectType_Int == 251)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle, LeadPolygonCircle>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle, this);
						}
					}
					if (data.Lead.ObjectType_Int == 276)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin, LeadCenteringPin>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin, this);
						}
					}
					if (data.Lead.ObjectType_Int == 318)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle, LeadRectangle>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle, this);
						}
					}
					if (data.Lead.ObjectType_Int == 393)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle, LeadPinRectangle>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle, this);
						}
					}
					if (data.Lead.ObjectType_Int == 394)
					{
						if (_fieldLead !=null  && _fieldLead.OID_Long == data.Lead.OID_Long)
						{
							_fieldLead.LoadDataFromBase(data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound);
						}
						else
						{
							_fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound, LeadPinRound>(SessionInstance, data.Lead as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound, this);
						}
					}
				}
				else
				{
					// A null lead in the data clears the local reference.
					_fieldLead = null;
				}

				// Resource objects are also entered in the static cache, which is where
				// deserialization puts them back as well.
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				// The object type is set at the end of every load, before the completion hook and
				// before IsLoaded flips back to true.
				UpdateObjectType(ObjectType.GroupGrid);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		///	Load the information from the server into this object.
		///	
		/// </summary>
		/// 
		/// <returns>
		///	No return value.
		///	</returns>
		///
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid.Reload()");
				}

				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is known to be down and the session is not
							// initializing, each pass only checks liveness instead of calling the
							// service; the attempt counter is advanced by the helper.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// The server copy is fetched by OID, parent id and server object
								// id, and replaces the local field values through LoadData.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GroupGrid.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sends the added row to the server by its OID; the returned list OID is always -1.
		/// </summary>
		long OnGroupGridsMissingAdding(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnGroupGridsMissingAdding"))
			{
				long nListOID = -1;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// The added row must belong to the same session as this grid.
					ValidateObjectSessionInstances(args.Item);

					lock (LockObject)
					{
						GetChannel().GroupGridsMissingAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((GroupGridMissing)args.Item).OID_Long);
					}

					scope.Commit();
				}

				return nListOID;
			}
		}

		long OnGroupGridsMissingRemoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnGroupGridsMissingRemoving"))
			{
				long nListOID = -1;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// The row is addressed by its current index, so this must run before the
						// list removes it.
						GetChannel().GroupGridsMissingRemove_Long(OID_Long, ParentId_Long, ServerObjectId, GroupGridsMissing.IndexOf((GroupGridMissing)args.Item));
					}

					scope.Commit();
				}

				return nListOID;
			}
		}

		long OnGroupGridsMissingClearing(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnGroupGridsMissingClearing"))
			{
				long nListOID = -1;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().GroupGridsMissingClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}

					scope.Commit();
				}

				return nListOID;
			}
		}

		long OnGroupGridsMissingSwapping(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnGroupGridsMissingSwapping"))
			{
				long nListOID = -1;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Value1 and Value2 are the two indexes passed on to the server for the
						// swap.
						GetChannel().GroupGridsMissingSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}

					scope.Commit();
				}

				return nListOID;
			}
		}

		long OnGroupGridsMissingMoving(object sender, ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnGroupGridsMissingMoving"))
			{
				long nListOID = -1;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// Value1 and Value2 are the from and to values passed on to the server for
						// the move.
						GetChannel().GroupGridsMissingMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}

					scope.Commit();
				}

				return nListOID;
			}
		}

		#region Public Properties
		/// <summary>
		/// Angle of rotation in degrees, converted to and from the Angle property in radians.
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0d)]
		public double AngleDegrees
		{
			get
			{
				// Converts the stored radian value; for example an Angle of pi/2 reads as 90
				// degrees.
				return Globals.RADTODEG * Angle;
			}
			set
			{
				// Writes through the Angle setter, so the server call, rollback entry and range
				// check of Angle apply; 90 degrees is stored as about 1.5708 radians.
				Angle = value * Globals.DEGTORAD;
			}
		}

		/// <summary>
		/// Angle as expressed in radians for offset purposes. Default: 0.0
		///
		/// </summary>
		/// 
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the Angle can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( -3.14159265358979, 3.14159265358979)]
		[DefaultValue( 0)]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double Angle
		{
            get { return _fieldAngle; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Angle"))
				{
					// An equal value returns before any server call, so no rollback entry is made.
					if (_fieldAngle.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										// The server is updated first; the rollback entry and the
										// local field change follow only after the call returns,
										// so a failed call leaves the local value unchanged.
										GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										// The old value is recorded so a rollback of the
										// transaction can restore it through IUndo.Undo.
										RollbackManager.Set( _fieldAngle, PropertyId.GroupGrid_Angle, this );
                                        _fieldAngle = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double Angle: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						// Commit is reached only when the loop ends without an exception escaping.
						scope.Commit();
					}
				}
			}
		}

		[DefaultValue(true)]
		[Documentation("Determines if the pitch limit can be different in X and Y direction. Can be used in conjunction with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limit.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool SymetricalPitchLimits
		{
			get
			{
				return _fieldSymetricalPitchLimits;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool SymetricalPitchLimits"))
				{
					// Same setter pattern as Angle: skip on equal value, server call, rollback
					// entry, then local field.
					if (_fieldSymetricalPitchLimits.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										// The value goes to the server with OID, parent id and
										// server object id, in that order.
										GetChannel().set_SymetricalPitchLimits_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set( _fieldSymetricalPitchLimits, PropertyId.GroupGrid_SymetricalPitchLimits, this );
                                        _fieldSymetricalPitchLimits = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:bool SymetricalPitchLimits: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		///
		/// </summary>
		/// 
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the OffsetX can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( -300, 300)]
		[DefaultValue( 0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					// Same setter pattern as Angle.
					if (_fieldOffsetX.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldOffsetX, PropertyId.GroupGrid_OffsetX, this );
                                        _fieldOffsetX = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		///
		/// </summary>
		/// 
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the OffsetY can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( -300, 300)]
		[DefaultValue( 0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					// Same setter pattern as Angle.
					if (_fieldOffsetY.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldOffsetY, PropertyId.GroupGrid_OffsetY, this );
                                        _fieldOffsetY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Spacing between rows of leads in mm's.
		///
		/// </summary>
		/// 
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the GroupPitch can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( 0, 300)]
		[DefaultValue( 0.5)]
		[Documentation("Spacing between rows of leads in mm's.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double GroupPitch
		{
			get
			{
				return _fieldGroupPitch;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double GroupPitch"))
				{
					// Same setter pattern as Angle.
					if (_fieldGroupPitch.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_GroupPitch_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldGroupPitch, PropertyId.GroupGrid_GroupPitch, this );
                                        _fieldGroupPitch = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double GroupPitch: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		[Documentation("Link to access GroupGridMissing objects, which are used to disable rows or columns of LeadBallCircle objects.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model( true )]
		[CollectionType( "GroupGridMissing", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GroupGridMissingCollection_Token1 )]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<GroupGridMissing> GroupGridsMissing
		{
            // The list is null until a load or one of the association constructors has built it.
            get { return _fieldGroupGridsMissing; }
		}

		/// <summary>
		/// Spacing of the columns of leads (mm), based on the center of the lead.
		///
		/// </summary>
		/// 
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the Pitch can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( 0, 300)]
		[DefaultValue( 0.75)]
		[Documentation("Spacing of the columns of leads (mm), based on the center of the lead.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double Pitch
		{
			get
			{
				return _fieldPitch;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Pitch"))
				{
					// Same setter pattern as Angle.
					if (_fieldPitch.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_Pitch_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldPitch, PropertyId.GroupGrid_Pitch, this );
                                        _fieldPitch = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double Pitch: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// The amount that the pitch can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.
		///
		/// </summary>
		///
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		///
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the PitchLimitError can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( 0, 100)]
		[DefaultValue( 0.15)]
		[Documentation("The amount that the pitch can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double PitchLimitError
		{
			get
			{
				return _fieldPitchLimitError;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double PitchLimitError"))
				{
					// Same setter pattern as Angle.
					if (_fieldPitchLimitError.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_PitchLimitError_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldPitchLimitError, PropertyId.GroupGrid_PitchLimitError, this );
                                        _fieldPitchLimitError = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double PitchLimitError: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		[RangeValue( 0, 100)]
		[DefaultValue( 0.15)]
		[Documentation("The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double PitchLimitErrorY
		{
			get
			{
				return _fieldPitchLimitErrorY;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double PitchLimitErrorY"))
				{
					// Same setter pattern as Angle.
					if (_fieldPitchLimitErrorY.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_PitchLimitErrorY_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldPitchLimitErrorY, PropertyId.GroupGrid_PitchLimitErrorY, this );
                                        _fieldPitchLimitErrorY = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double PitchLimitErrorY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Additional information used for Special Position Evaluation
		///
		/// </summary>
		/// 
		/// <value>
		///	int property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the Alignment can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( 0, 9999)]
		[DefaultValue( 0)]
		[Documentation("Additional information used for Special Position Evaluation")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public int Alignment
		{
			get
			{
				return _fieldAlignment;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Alignment"))
				{
					// Same setter pattern as Angle.
					if (_fieldAlignment.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_Alignment_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
										RollbackManager.Set( _fieldAlignment, PropertyId.GroupGrid_Alignment, this );
                                        _fieldAlignment = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:int Alignment: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Extended version of NumberOfLeads property.  Now includes som business logic.
		///
		/// <p>
		///	<note type="caution"> If inconsistent values occur when reloading the TransactionScope used to call this method need to be completed before the Reload method is called.</note></p>
		/// </summary>
		/// 
		/// <value>
		///	int
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> This property has a getter and a setter.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		[Documentation("Extended version of NumberOfLeads property.  Now includes som business logic.")]
		[Model( false )]
		public int NumberOfLeads
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_int NumberOfLeads"))
				{
					int obj = 0;

					int nRetryAttempts = 0;

					// Without a session the getter returns 0 without contacting the server.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										// The value is not cached; each read calls the server.
										obj = GetChannel().get_NumberOfLeads_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:int NumberOfLeads: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}

					return obj;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int NumberOfLeads"))
				{
					// No equality check and no rollback entry here; every assignment calls the
					// server.
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_NumberOfLeads_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:int NumberOfLeads: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}

					// After the commit the grid is reloaded and marked for reload on rollback,
					// because this change affects other fields the server computes.
					OnBusinessRuleCheckSetNumberOfLeads();
				}
			}
		}

		/// <summary>
		/// Extended version of NumberOfGroups property.  Now includes som business logic.
		///
		/// <p>
		///	<note type="caution"> If inconsistent values occur when reloading the TransactionScope used to call this method need to be completed before the Reload method is called.</note></p>
		/// </summary>
		/// 
		/// <value>
		///	int
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> This property has a getter and a setter.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		[Documentation("Extended version of NumberOfGroups property.  Now includes som business logic.")]
		[Model( false )]
		public int NumberOfGroups
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_int NumberOfGroups"))
				{
					int obj = 0;

					int nRetryAttempts = 0;

					// Without a session the getter returns 0.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										obj = GetChannel().get_NumberOfGroups_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:int NumberOfGroups: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}

					return obj;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int NumberOfGroups"))
				{
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_NumberOfGroups_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:int NumberOfGroups: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}

					// Reloads the grid after commit and marks it for reload on rollback.
					OnBusinessRuleCheckSetNumberOfGroups();
				}
			}
		}

		/// <summary>
		///	The 'Name' contains the name for the 'GroupGrid'.
		///
		/// <p>
		///	<note type="caution"> If inconsistent values occur when reloading the TransactionScope used to call this method need to be completed before the Reload method is called.</note></p>
		/// </summary>
		/// 
		/// <value>
		///	string
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///	
		/// <value> This property has a getter and a setter.</value>
		///	<value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		[Model( false )]
		public string Name
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_string Name"))
				{
					string obj = null;

					int nRetryAttempts = 0;

					// Without a session the getter returns null.
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										obj = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:string Name: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}

					return obj;
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_string Name"))
				{
					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:string Name: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}

					// The name change affects the object two levels up; that object is reloaded
					// instead of this grid.
					OnBusinessRuleCheckSetName();
				}
			}
		}

		[Documentation("Put the lead type")] 
		[Model( true )]
		// ReSharper disable once ConvertToAutoProperty
		public LeadType LeadType
		{
			get
			{
				return _fieldLeadType;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.LeadType LeadType"))
				{
					// Equal value returns without a server call or business rule check.
					if (_fieldLeadType.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										// The lead type goes to the server as its int value.
										GetChannel().set_LeadType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
										RollbackManager.Set( _fieldLeadType, PropertyId.GroupGrid_LeadType, this );
                                        _fieldLeadType = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:ProxyBizTypes.LeadType LeadType: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}

					// Runs after the commit: reload and mark for reload on rollback.
					OnBusinessRuleCheckSetLeadType();
				}
			}
		}

		[Documentation("Assign the interface")] 
		[UnionType( new Type[] { typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadBallCircle), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadGullwing), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadJBend), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadWraparound), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadBlob), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadColumn), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadCorner), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadPolygonCircle), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadCenteringPin), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadRectangle), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadPinRectangle), typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LeadPinRound)} )] 
		[Model( true )]
		public ObjectBase Lead
		{
			get
			{
				return _fieldLead;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyArchBase.ObjectBase Lead"))
				{
					// When the current lead is null, this check never skips, so assigning null to
					// a null lead still calls the server.
					if (_fieldLead != null && _fieldLead.Equals(value))
						return ;

					// The new lead must belong to the same session as this grid.
					ValidateObjectSessionInstances(value);

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										// A lead being replaced is taken out of the sub-object
										// cache and loses its parent before the new one is linked.
										if (_fieldLead != null && (object)_fieldLead != (object)value)
										{
											_fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
										}

										if (value != null)
										{
											// The server gets only the OID of the new lead.
											GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											RollbackManager.Set( _fieldLead, PropertyId.GroupGrid_Lead, this );
                                            _fieldLead = value;
											// The new lead gets this grid as parent and is added
											// to the sub-object cache after the field is set.
											_fieldLead.SetParent(this, false, true);
											_fieldLead.AddToServerObjectSubObjectCache(this);
										}
										else
										{
											// A null lead is sent as a null OID.
											GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											RollbackManager.Set( _fieldLead, PropertyId.GroupGrid_Lead, this );
                                            _fieldLead = null;
										}
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:ProxyArchBase.ObjectBase Lead: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}

					// After commit the grid is reloaded and marked for reload on rollback.
					OnBusinessRuleCheckSetLead();
				}
			}
		}

		/// <summary>
		/// Vector from the lower edge of the component shape to the level where the leads of the group are located.
		///
		/// </summary>
		/// 
		/// <value>
		///	double property
		/// </value>
		///
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		///
		/// <value> The RangeValue attribute shows the maximum and the minimum the OffsetZ can be assigned</value>
		/// <value> The DefaultValue attribute shows the value this property is initialized with when an instance of the <see cref="GroupGrid" /> is created using the default constructor.</value>
		///	
		/// <value>
		/// <example><para><b>Example:</b><br /><br /></para>
		///     <code languageatribute="YourLanguage">// Example needed here.</code>
		///</example>
		/// </value>
		///	
		///	<value> This property is considered a candidate for the Mass Change capability.<br />When used this property convert the Value assigned to a string using the InvariantCulture.<br />The mass change capability applies the value to the members of the collection in the mass change operation. </value>
		[RangeValue( -300, 300)]
		[DefaultValue( 0)]
		[Documentation("Vector from the lower edge of the component shape to the level where the leads of the group are located.")]
		[Model( true )]
		[PropertyStereoType(PropertyType.Primitive)]
		// ReSharper disable once ConvertToAutoProperty
		public double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
				{
					// Same setter pattern as Angle.
					if (_fieldOffsetZ.Equals(value))
						return ;

					using (TransactionScope scope = new TransactionScope(SessionInstance))
					{
						int nRetryAttempts = 0;

						lock (LockObject)
						{
							while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									}
									else
									{
										GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
										RollbackManager.Set( _fieldOffsetZ, PropertyId.GroupGrid_OffsetZ, this );
                                        _fieldOffsetZ = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException soEx)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GroupGrid:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						scope.Commit();
					}
				}
			}
		}
		#endregion

		#region Public methodes
		/// <summary>
		/// NewLeadType_Int_Long method replaces the design items with those of the mentioned lead type.
		///
		/// <p>
		///	</p>
		/// </summary>
		///
		/// <returns>
		///	The 'Lead' object.
		///	</returns>
		///
		/// <param name="newVal">
		///	The newVal parameter is the Lead type that will be implemented for the component.
		///	</param>
		/// <exception cref="ServiceException">
		/// 
		///	Can raise a service exception with a list of one or more of the following error codes
		///	
		/// <list type="table">
		///	<item><term>ExceptionCode.DuplicateNotAllowed(4001)</term></item>
		///	<item><term>ExceptionCode.ReadOnly(4003)</term></item>
		///	<item><term>ExceptionCode.InitializationNeeded(4005)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(4007)</term></item>
		///	<item><term>ExceptionCode.InvalidResourceId(4009)</term></item>
		///	<item><term>ExceptionCode.EvaluationFailure(4013)</term></item>
		///	<item><term>ExceptionCode.EvaluationTimedOut(4015)</term></item>
		///	<item><term>ExceptionCode.Inconsistency(4019)</term></item>
		///	<item><term>ExceptionCode.ConstraintViolation(4021)</term></item>
		///	<item><term>ExceptionCode.InvalidRange(4023)</term></item>
		///	<item><term>ExceptionCode.ReferenceNotValid(4025)</term></item>
		///	<item><term>ExceptionCode.RollbackFailure(4027)</term></item>
		///	<item><term>ExceptionCode.UndoFailure(4029)</term></item>
		/// </list>
		/// </exception>
		///
		/// <exception cref="ProxyBase.ProxyException">
		/// <list type="table">
		///	<item><term>ExceptionCode.ClientDisconnected(2001)</term></item>
		///	<item><term>ExceptionCode.CommandAborted(2011)</term></item>
		///	<item><term>ExceptionCode.CommandTimedOut(2013)</term></item>
		///	<item><term>ExceptionCode.ConnectionFailure(2015)</term></item>
		///	<item><term>ExceptionCode.CrossSiteScriptingNotAllowed(2017)</term></item>
		///	<item><term>ExceptionCode.EnumerationValueNotValid(2019)</term></item>
		///	<item><term>ExceptionCode.Failure(2015)</term></item>
		///	<item><term>ExceptionCode.FileNotFound(2023)</term></item>
		///	<item><term>ExceptionCode.InadmissibleDrive(2025)</term></item>
		///	<item><term>ExceptionCode.InvalidFileSize(2027)</term></item>
		///	<item><term>ExceptionCode.InvalidParameters(2029)</term></item>
		///	<item><term>ExceptionCode.NotFound(2033)</term></item>
		///	<item><term>ExceptionCode.NotImplemented(2035)</term></item>
		///	<item><term>ExceptionCode.NullArgument(2043)</term></item>
		///	<item><term>ExceptionCode.ObjectDeleted(2045)</term></item>
		///	<item><term>ExceptionCode.ObjectConnectionNotFound(2047)</term></item>
		///	<item><term>ExceptionCode.OperationNotAllowed(2049)</term></item>
		///	<item><term>ExceptionCode.RollbackNotPossible(2055)</term></item>
		///	<item><term>ExceptionCode.SQLCommandFailed(2051)</term></item>
		///	<item><term>ExceptionCode.SQLPermissionDenied(2053)</term></item>
		///	<item><term>ExceptionCode.SqlTransactionNotCompleted(2054)</term></item>
		///	<item><term>ExceptionCode.UndoNotPossible(2057)</term></item>
		///	<item><term>ExceptionCode.UnknownError(2059)</term></item>
		/// </list>
		/// </exception>
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase NewLeadType( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType newVal )
		{
			using (new Log4NetRuntimeContextScope("NewLeadType_Int_Long"))
			{
			try
			{
				int intNewVal = (int)newVal;
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase returnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataContract = null;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
						while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								}
								else
								{
									// The server replaces the lead for the given type and returns
									// the contract of the new lead.
									dataContract = GetChannel().NewLeadType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, intNewVal);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException soEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
							}
						}
						// Reload runs inside the lock and the transaction, before the returned
						// contract is turned into a proxy, so the proxy is resolved against
						// freshly loaded state.
						Reload();
						// If no contract came back, null is passed to the business rule check and
						// returned.
						if (dataContract != null)
						{
							// The returned contract is resolved to a cached or new proxy with this
							// grid as parent.
							returnValue = ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, dataContract , this, true);
						}
					}
					scope.Commit();
				}

				// Runs after the commit; reloads again and calls BusinessRuleReload, then returns
				// the same proxy.
				returnValue = OnNewLeadType_IntBusinessRuleCheck(returnValue, newVal);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("GroupGrid.NewLeadType_Int(): Got exception!", Logger.LogLevel.Error, ex);
				throw ;
			}
			}
		}

		#endregion

		#region Business rules
		private ObjectBase OnNewLeadType_IntBusinessRuleCheck(ObjectBase proxyReturn, LeadType newVal)
		{
			Reload();
			BusinessRuleReload();
			return proxyReturn;
		}

		private void OnBusinessRuleCheckSetName()
		{
			// Only a DIPF two levels up is reloaded; any other ancestor type is left alone.
			if (Parent != null && Parent.Parent != null)
			{
				DIPF dipf = Parent.Parent as DIPF;
				if (dipf != null)
				{
					dipf.Reload();
					// The DIPF is also marked so a rollback reloads it.
					SessionInstance.RequiresReloadOnRollback(dipf);
				}
			}
		}

		private void OnBusinessRuleCheckSetNumberOfLeads()
		{
			Reload();
			// Marks this grid so a rollback reloads it from the server, since the server-side
			// change cannot be undone field by field.
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnBusinessRuleCheckSetNumberOfGroups()
		{
			Reload();
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnBusinessRuleCheckSetLead()
		{
			Reload();
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnBusinessRuleCheckSetLeadType()
		{
			Reload();
			SessionInstance.RequiresReloadOnRollback(this);
		}
		#endregion

		#region Protected methodes
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GroupGrid.OnUpdatedAssociation()");
				}


				int nRetryAttempts = 0;

				lock (LockObject)
				{
					while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)	// This is an optimization to reduce the number of individual retries to a disconnected system.  
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							}
							else
							{
								// Tells the server that the association stored in _aid changed.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;
								return;
							}
						}
						catch (CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, soEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GroupGrid.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}


		#endregion

		#region Channel
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGrid GetChannel()
		{
			// The channel is looked up per call by contract name and session, so each call uses
			// the channel of this object's session.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGrid>("IGroupGrid", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// The proxy of this object is its service channel.
			return GetChannel();
		}
		#endregion
	}
}
