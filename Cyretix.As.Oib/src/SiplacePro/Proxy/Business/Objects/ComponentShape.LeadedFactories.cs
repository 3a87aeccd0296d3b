using System;
using System.Xml.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
		/// <summary>
		/// Creates an (abstract) SO2. A SO2 is described by its length, width, thickness and footprint.
		/// </summary>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreateSO2( Session session )
        {
			// Every Create* method here follows the same pattern: log scope, transaction, retry
			// loop around one service call, wrap the result in a proxy object, then run the
			// business-rule hook outside the transaction. A change to the pattern in one method
			// should be carried into all of them so the overloads keep behaving alike.
			using ( new Log4NetRuntimeContextScope("CreateSO2") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateSO2 = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// The loop stops only on a successful call (break) or when the handler
						// calls raise retryAttempts to MaxNumberOfRetryAttempts. If
						// MaxNumberOfRetryAttempts is zero or less, no call is made and
						// dataCreateSO2 stays null.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    // While the service is marked dead, this pass only re-probes the
							    // connection and does not call CreateSO2. The loop then runs
							    // again, and the service call happens on a later pass once the
							    // probe has reset IsServiceAlive. The IsInitializing test lets the
							    // first calls during session start go straight to the service
							    // before any liveness state is known.
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    // ForceCheckAlive takes retryAttempts by reference, so each
								    // probe counts against the same budget as the failed calls.
								    // For example, with a maximum of 3, one failed probe followed
								    // by two failed calls ends the loop without a result.
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateSO2 = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateSO2();
								    // A completed call proves the channel works, so the flag is
								    // set again here. Later calls in this session then skip the
								    // probe path.
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						// A null result is possible when the retries run out or the service
						// returns nothing. In that case returnValue stays null, and null is what
						// the business-rule check receives.
						if ( dataCreateSO2 != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateSO2;

						    // The same data object always maps to the same proxy instance within
						    // the session, so a shape the session already holds is reused instead
						    // of being wrapped twice.
						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						// Commit runs even when the retries ran out and no object came back. If an
						// exception leaves the using block before this line, the scope is disposed
						// without a commit.
						ts.Commit();
					} // end using TransactionScope()

					// The rule check runs after the transaction has committed, so any check that
					// rejects the result cannot roll back the shape the server created. The hook
					// may also replace the returned value.
					returnValue = OnCreateSO2BusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateSO2(): Got exception!", Logger.LogLevel.Error, ex );
					// A bare throw keeps the original stack trace. Callers receive the exception
					// type raised below, not a wrapped one.
					throw;
				}
			}
        } // CreateSO2( Session session )

        /// <summary>
        /// This overload takes its session from Session.CurrentSession, which is why it only works
        /// when there is a single adapter connection. Apart from that, its body matches
        /// CreateSO2J(Session).
        /// </summary>
        [Obsolete( "This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateSO2J( Session session)' if you are connecting to more than one adapter." )]
		/// <summary>
		/// Description: Creates an (abstract) J-SO2. A J-SO2 is described by its length, width, thickness, footprint and C_CAP code. 
		/// 			 A J-SO2 is a subtype of SO2 and mainly used for creating JEDEC-Trays.
		/// </summary>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreateSO2J()
        {
			// When the current session is null, the first member access inside the transaction
			// throws, and the outer catch logs and rethrows that exception.
			Session session = Session.CurrentSession;
			using ( new Log4NetRuntimeContextScope("CreateSO2J") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateSO2J = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    // This is the same probe-or-call rule as in CreateSO2. A pass that
							    // only probes the connection still uses up retry budget.
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateSO2J = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateSO2J();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						// When the retries run out, returnValue is null here and that null goes to
						// the business-rule check.
						if ( dataCreateSO2J != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateSO2J;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						// The commit happens whether or not an object was returned, as in every
						// other creator in this file.
						ts.Commit();
					} // end using TransactionScope()

					returnValue = OnCreateSO2JBusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateSO2J(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateSO2J()


		/// <summary>
		/// Creates an (abstract) J-SO2. A J-SO2 is described by its length, width, thickness, footprint and C_CAP code. 
		/// A J-SO2 is a subtype of SO2 and mainly used for creating JEDEC-Trays.
		/// </summary>
		/// <param name="session">The session for the object to be created.</param>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreateSO2J( Session session )
        {
			using ( new Log4NetRuntimeContextScope("CreateSO2J") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateSO2J = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// The retry budget is shared by connection probes and failed calls.
						// Breaking out of the loop after success is the only way it exits early.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateSO2J = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateSO2J();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						if ( dataCreateSO2J != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateSO2J;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						// Commit comes before the business-rule check, so a rejection by the check
						// does not undo the creation on the server.
						ts.Commit();
					} // end using TransactionScope()

					// The J-SO2 creators share one rule hook, so the obsolete overload and this
					// one validate their results identically.
					returnValue = OnCreateSO2JBusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateSO2J(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateSO2J( Session session )

        /// <summary>
        /// The session comes from Session.CurrentSession, which is valid only for a single adapter
        /// connection.
        /// </summary>
        [Obsolete( "This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateQFP( Session session)' if you are connecting to more than one adapter." )]
		/// <summary>
		/// Creates an (abstract) QFP. A QFP is described by its length, width, thickness and footprint. 
		/// A QFP is a subtype of SO2 and mainly used for creating JEDEC-trays.
		/// </summary>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreateQFP()
        {
			Session session = Session.CurrentSession;
			using ( new Log4NetRuntimeContextScope("CreateQFP") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateQFP = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// Without a successful call, the loop ends only through ForceCheckAlive or
						// HandleCommunicationError advancing retryAttempts.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateQFP = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateQFP();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						// A null result here means every attempt failed on transport errors. It is
						// passed on unchanged rather than raised as an error at this point.
						if ( dataCreateQFP != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateQFP;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						ts.Commit();
					} // end using TransactionScope()

					returnValue = OnCreateQFPBusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateQFP(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateQFP()


		/// <summary>
		/// Creates an (abstract) QFP. A QFP is described by its length, width, thickness and footprint. 
		/// A QFP is a subtype of SO2 and mainly used for creating JEDEC-trays.
		/// </summary>
		/// <param name="session">The session for the object to be created.</param>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreateQFP( Session session )
        {
			using ( new Log4NetRuntimeContextScope("CreateQFP") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateQFP = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// Probes and failed calls share the attempt counter, so the number of real
						// service calls can be smaller than MaxNumberOfRetryAttempts.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateQFP = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateQFP();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						if ( dataCreateQFP != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateQFP;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						ts.Commit();
					} // end using TransactionScope()

					// The check runs outside the transaction scope, after the commit.
					returnValue = OnCreateQFPBusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateQFP(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateQFP( Session session )

        /// <summary>
        /// The session comes from Session.CurrentSession. Apart from that, this method matches
        /// CreateLcc2(Session).
        /// </summary>
        [Obsolete( "This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc2( Session session)' if you are connecting to more than one adapter." )]
		/// <summary>
		/// Creates an LCC2 ComponentShape.
		/// LCC2 uses the fields
		/// <ul>
		/// 	<li>PAD_LENGTH</li>
		/// 	<li>PAD_WIDTH</li>
		/// 	<li>PAD_PITCH</li>
		/// </ul>
		/// whereas the PAD_PITCH is optional and defines the middle distance between the pads.
		/// </summary>
		/// <returns>New created object.</returns>
        public static ComponentShape CreateLcc2()
        {
			Session session = Session.CurrentSession;
			using ( new Log4NetRuntimeContextScope("CreateLcc2") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateLcc2 = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// The loop exits only on a successful call or when the shared retry budget
						// is used up.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateLcc2 = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateLcc2();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						// When no data came back, the method returns whatever the LCC2 rule check
						// makes of null.
						if ( dataCreateLcc2 != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateLcc2;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						ts.Commit();
					} // end using TransactionScope()

					returnValue = OnCreateLcc2BusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateLcc2(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateLcc2()


		/// <summary>
		/// Creates an LCC2 ComponentShape.
		/// LCC2 uses the fields
		/// <ul>
		/// 	<li>PAD_LENGTH</li>
		/// 	<li>PAD_WIDTH</li>
		/// 	<li>PAD_PITCH</li>
		/// </ul>
		/// whereas the PAD_PITCH is optional and defines the middle distance between the pads.
		/// </summary>
		/// <param name="session">The session for the object to be created.</param>
		/// <returns>New created object.</returns>
        public static ComponentShape CreateLcc2( Session session )
        {
			using ( new Log4NetRuntimeContextScope("CreateLcc2") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateLcc2 = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// The same retry contract applies as above: each probe and each transport
						// failure counts against one limit.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateLcc2 = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateLcc2();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						if ( dataCreateLcc2 != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateLcc2;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						ts.Commit();
					} // end using TransactionScope()

					// The rule check runs only after the transaction has already committed.
					returnValue = OnCreateLcc2BusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateLcc2(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateLcc2( Session session )

        /// <summary>
        /// The session comes from Session.CurrentSession and is meaningful only with one adapter
        /// connection.
        /// </summary>
        [Obsolete( "This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreatePlcc4( Session session)' if you are connecting to more than one adapter." )]
		/// <summary>
		/// Description: 
		/// The form-factor description PLCC is a SIMT-package with pins on four sides directed towards the body, also known as J-leaded.
		/// The PLCC4 family has 
		/// <ul>
		/// 	<li>a standard outline for 0.050 inch (1.27 Tentative mm) lead spacing</li>
		/// 	<li>a lead count ranging from 20 to 108</li>
		/// </ul>
		/// </summary>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreatePlcc4()
        {
			Session session = Session.CurrentSession;
			using ( new Log4NetRuntimeContextScope("CreatePlcc4") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreatePlcc4 = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// Transport failures are retried, and any other exception type ends the
						// method through the outer catch.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreatePlcc4 = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreatePlcc4();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						// A null result is possible after all retries fail, and it flows on to the
						// PLCC4 rule check.
						if ( dataCreatePlcc4 != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreatePlcc4;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						ts.Commit();
					} // end using TransactionScope()

					returnValue = OnCreatePlcc4BusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreatePlcc4(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreatePlcc4()


		/// <summary>
		/// Description: 
		/// The form-factor description PLCC is a SIMT-package with pins on four sides directed towards the body, also known as J-leaded.
		/// The PLCC4 family has 
		/// <ul>
		/// 	<li>a standard outline for 0.050 inch (1.27 Tentative mm) lead spacing</li>
		/// 	<li>a lead count ranging from 20 to 108</li>
		/// </ul>
		/// </summary>
		/// <param name="session">The session for the object to be created.</param>
		/// <returns>The created object. If any error happens, a SpiException is thrown.</returns>
        public static ComponentShape CreatePlcc4( Session session )
        {
			using ( new Log4NetRuntimeContextScope("CreatePlcc4") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreatePlcc4 = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// Connection probes consume attempts here just as failed calls do.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreatePlcc4 = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreatePlcc4();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						if ( dataCreatePlcc4 != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreatePlcc4;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						// The commit happens even when dataCreatePlcc4 is null.
						ts.Commit();
					} // end using TransactionScope()

					returnValue = OnCreatePlcc4BusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreatePlcc4(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreatePlcc4( Session session )

        /// <summary>
        /// This obsolete overload uses Session.CurrentSession and follows the same retry and commit
        /// order as the others.
        /// </summary>
        [Obsolete( "This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateLcc4( Session session)' if you are connecting to more than one adapter." )]
		/// <summary>
		/// LCC 4
		/// </summary>
		/// <returns></returns>
        public static ComponentShape CreateLcc4()
        {
			Session session = Session.CurrentSession;
			using ( new Log4NetRuntimeContextScope("CreateLcc4") )
			{
				try
				{
					ComponentShape returnValue = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataCreateLcc4 = null;

					using ( TransactionScope ts = new TransactionScope( session ) ) // Checks if a transaction must be begun for multi calls
					{
						Int32 retryAttempts = 0;
						// The loop exits early only through the break after a successful call.
						// Otherwise the helper calls end it by raising retryAttempts.
						while ( retryAttempts < session.MaxNumberOfRetryAttempts ) 
						{
							try 
							{
							    if ( !session.IsServiceAlive && !session.IsInitializing )
							    {
								    ReliableChannelHelper.ForceCheckAlive( session, ref retryAttempts );
							    }
							    else
							    {
                                    dataCreateLcc4 = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentShape>( 
                                                    "IComponentShape", session ).CreateLcc4();
								    session.IsServiceAlive = true;
								    break;
							    }
							}
							catch ( System.ServiceModel.CommunicationException comEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, comEx, session );
							}
							catch ( System.Net.Sockets.SocketException socEx ) 
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryAttempts, socEx, session );
							}
						}

						if ( dataCreateLcc4 != null )
						{
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tempValue = dataCreateLcc4;

						    returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape,ComponentShape>( session, tempValue );
						}

						// Commit happens before OnCreateLcc4BusinessRuleCheck, so the check cannot
						// roll back the server-side creation.
						ts.Commit();
					} // end using TransactionScope()

					returnValue = OnCreateLcc4BusinessRuleCheck( returnValue );

					return returnValue;
				}
				catch ( Exception ex )
				{
					Logger.DoLog( "ComponentShape.CreateLcc4(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
        } // CreateLcc4()
    } // end class ComponentShape
}
