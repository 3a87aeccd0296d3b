using System;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>This class holds all required information to provide and offer an interface to the Component Shape Wizard.</summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
	{

    #region Properties

		/// <summary>
		/// Set/get if reduce optical width is active or not.
		/// </summary>
		/// <remarks>Used to reduce the optical width of the component shape (for example: THT components) <para> See also: <see cref="IsCoplanarity"/>, <seealso cref="Types.LowerPicturePriority"/>. </para></remarks>
		/// <value><c>True</c> if optical width is reduced, otherwise False.</value>
		/// <stereotype name="Model">
		/// <condition name="False" />
		/// </stereotype>
		[Model( false )]
		public Boolean IsReduceOpticalWidth
		{
			// The value is fetched from the service on every read and never cached locally, so
			// each read costs a round trip under the lock.
			get
			{
				// Returned unchanged when there is no session or every retry fails, so a caller
				// cannot tell a real false from a failed read.
				bool result = false;
				var retryCount = 0;

				// Without a session there is no channel to ask, so the read falls through to the
				// default instead of throwing.
				if( SessionInstance != null )
				{
					// The lock is held across all retry attempts, so another thread using this
					// object waits until the whole retry sequence ends.
					lock( LockObject )
					{
						// Each pass either reaches the service and breaks, or advances retryCount
						// through one of the helpers, which is what bounds this loop.
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    // While the session is initializing the call goes straight to the
							    // service even if it is marked as not alive.
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        // This branch does not break; it updates retryCount by
							        // reference, and the loop then tries again with the refreshed
							        // alive state.
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        result = GetChannel().get_IsReduceOpticalWidth_Long( OID_Long );
							        // A successful call is the proof that the service is
							        // reachable, so the alive flag is restored here for later
							        // calls.
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch( System.ServiceModel.CommunicationException Ex )
							{
								// Communication and socket failures are counted as retries through
								// retryCount instead of reaching the caller.
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( System.Net.Sockets.SocketException Ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								// Any other exception is logged with the property name and
								// rethrown unchanged, which ends the retry loop at once.
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool IsReduceOpticalWidth" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// The write runs inside a session transaction; if an exception escapes before
				// Commit, the scope is disposed without committing.
				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					// The transaction is opened before the lock and committed after the lock is
					// released.
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    // Same alive check as the getter, so a write issued during
							    // initialization is sent without waiting for the alive state.
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        GetChannel().set_IsReduceOpticalWidth_Long( OID_Long, value );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch( System.ServiceModel.CommunicationException Ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( System.Net.Sockets.SocketException Ex )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool IsReduceOpticalWidth" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					// Reached only when the loop ends without an exception escaping.
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// This parameter describes how often a lead has to be assigned to a contact (with 3 leads and 2 lands, one lead has to be assigned to 2 lands). Typical values are 0 or 1.
		/// </summary>
		/// <remarks>Only needed for leads with drilled holes. <para> See also: <seealso cref="IsReduceOpticalWidth"/>. </para></remarks>
		/// <stereotype name="Model">
		/// <condition name="False" />
		/// </stereotype>
		[Model( false )]
		public Boolean IsCoplanarity
		{
			get
			{
				// Stays false when there is no session or every attempt fails.
				bool result = false;
				// Lock to handle multiple clients
				var retryCount = 0;

				if( SessionInstance != null )
				{
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // As with the other pass-through properties, nothing is
							        // cached; the service value is authoritative.
							        result = GetChannel().get_IsCoplanarity_Long(OID_Long);
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool IsCoplanarity" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// Unlike the getter, there is no check for a missing session before the
				// transaction and retry loop use it.
				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        GetChannel().set_IsCoplanarity_Long(OID_Long, value);
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
							    Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool IsCoplanarity" ), Logger.LogLevel.Error, Ex );
							    throw;
							}
						}

					}
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Sets/gets the last recently used number of the shape.
		/// </summary>
		/// <remarks> When no component has been placed the value will be 0. </remarks>
		/// <stereotype name="Model">
		/// <condition name="True" />
		/// </stereotype>
		[Model(true)]
		public Int32 LRUNumber
		{
			get
			{
				// Served from the local field without contacting the service; it reflects the last
				// value this proxy wrote or loaded.
				return _fieldLRUNumber;
			}
			set
			{
				// An unchanged value returns early, so no service call, no rollback entry and no
				// business rule check happen.
				if( _fieldLRUNumber.Equals( value ) )
				{
					return;
				}

				// Only a changed value opens a transaction, so repeated assignments of the same
				// number cost nothing.
				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // The service is written first; if this call throws, the
							        // rollback entry and the local field below are left untouched.
							        GetChannel().set_LRUNumber_Long( OID_Long, value );
							        // The old value is recorded before the field is overwritten,
							        // so a rollback can restore exactly what was held before this
							        // write.
							        RollbackManager.Set( _fieldLRUNumber, Proxy.Types.PropertyId.ComponentShape_LRUNumber, this );
							        // The local field changes only after the service accepted the
							        // value, which keeps the field and the service in step.
							        _fieldLRUNumber = value;
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "int LRUNumber" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					trans.Commit();
				}
				// Runs after the transaction has committed and outside the lock, and only for a
				// value that differed from the stored one.
				OnBusinessRuleCheckSetLRUNumber();
			}
		}

		/// <summary>
		/// Gets the total number of leads of this shape.
		/// </summary>
		/// <value>Total number of leads belonging to this shape.</value>
		/// <stereotype name="Documentation">
		/// <description>This property should only be use by the component shape wizard.</description>
		/// </stereotype>
		/// <stereotype name="Model">
		/// <condition name="False" />
		/// </stereotype>
		[Model( false )]
		[Documentation( "This property should only be use by the component shape wizard." )]
		public Int32 TotalNumberOfLeads
		{
			get
			{
				// Zero here can mean either no leads or a failed or skipped read.
				int result = 0;

				// Lock to handle multiple clients
				var retryCount = 0;

				if( SessionInstance != null )
				{
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // The count comes from the service on each read, so it follows
							        // changes made elsewhere in the shape.
							        result = GetChannel().get_TotalNumberOfLeads_Long( OID_Long );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "int TotalNumberOfLeads" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// The written count is not kept locally; the next read asks the service again.
				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        GetChannel().set_TotalNumberOfLeads_Long( OID_Long, value );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "int TotalNumberOfLeads" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Gets the total number of balls of this shape.
		/// </summary>
		/// <value>The total number of BGA balls belonging to shape.</value>
		/// <stereotype name="Documentation">
		/// <description>This property should only be use by the component shape wizard.</description>
		/// </stereotype>
		/// <stereotype name="Model">
		/// <condition name="False" />
		/// </stereotype>
		[Model( false )]
		[Documentation( "This property should only be use by the component shape wizard." )]
		public Int32 TotalNumberOfBalls
		{
			get
			{
				// Zero here can mean either no balls or a failed or skipped read.
				int result = 0;
				// Lock to handle multiple clients
				var retryCount = 0;

				if( SessionInstance != null )
				{
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // Read from the service on each access, with no local copy.
							        result = GetChannel().get_TotalNumberOfBalls_Long( OID_Long );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "int TotalNumberOfBalls" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// The written count is not kept locally and no rollback entry is recorded for it.
				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        GetChannel().set_TotalNumberOfBalls_Long( OID_Long, value );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "int TotalNumberOfBalls" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Gets a value that indicates whether this shape is to use 01005 (metric) nozzle on an option equipped Genesis placement machine.
		/// </summary>
		/// <value>True when shape should use 01005 nozzle, otherwise false.</value>
		/// <stereotype name="Model">
		/// <condition name="False" />
		/// </stereotype>
		[Model( false )]
		public Boolean Is01005
		{
			get
			{
				// Read-only; this property has no setter, so the flag can only be changed on the
				// service side.
				bool result = false;
				// Lock to handle multiple clients
				var retryCount = 0;

				if( SessionInstance != null )
				{
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // Fetched on every read, so the value follows server-side
							        // changes to the shape.
							        result = GetChannel().get_Is01005_Long( OID_Long );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool Is01005" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Gets/sets a value that indicates whether this shape is to use 0201 (metric) nozzle on an option equipped Genesis placement machine.
		/// </summary>
		/// <value>True when shape should use 0201 nozzle, otherwise false.</value>
		/// <stereotype name="Model">
		/// <condition name="False" />
		/// </stereotype>
		[Model( false )]
		public Boolean Is0201
		{
			get
			{
				// False is also what a caller sees when there is no session or every retry fails.
				bool result = false;
				// Lock to handle multiple clients
				var retryCount = 0;

				if( SessionInstance != null )
				{
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        result = GetChannel().get_Is0201_Long( OID_Long );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool Is0201" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
			set
			{
				// The flag is written straight through to the service with no local field and no
				// rollback entry.
				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        GetChannel().set_Is0201_Long( OID_Long, value );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "bool Is0201" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Gets the mass of the solder paste dependent on volume of this shape which should be applied to the PCB before every compaction.
		/// </summary>
		/// <value>Mass of solder paste which should be applied to the PCB. This value is NOT suited to setup a syringe with the appropriate distance for solder paste, as the syringe ejects solder paste not by mass, but by volume. See <see cref="Volume" /> for this purpose. This value measures mass in grams tenths.</value>
		[Model(false)]
		public Double CalculatedMass
		{
			get
			{
				// Zero is both the result of a failed or skipped read and a possible real mass.
				Double result = 0;
				var retryCount = 0;

				if( SessionInstance != null )
				{
					// Lock to handle multiple clients
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // Computed on the service side; nothing is calculated or
							        // cached in this proxy.
							        result = GetChannel().get_CalculatedMass_Long( OID_Long );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "double CalculatedMass" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the mass of solder paste which should be applied to the printed circuit board(PCB) at this shape.
		/// </summary>
		/// <value>Mass of solder paste in grams for this shape.</value>
		[Model(false)]
		public Double Mass
		{
		    get
		    {
		        // Zero is both the result of a failed or skipped read and a possible real mass.
		        Double result = 0;
		        var retryCount = 0;

		        if( SessionInstance != null )
		        {
		            // Lock to handle multiple clients
		            lock( LockObject )
		            {
		                while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
		                {
		                    try
		                    {
		                        if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
		                        {
		                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
		                        }
		                        else
		                        {
		                            // Read-only here; the value is supplied by the service on
		                            // every access.
		                            result = GetChannel().get_Mass_Long( OID_Long );
		                            SessionInstance.IsServiceAlive = true;
		                            break; //success
		                        }
		                    }
		                    catch (System.ServiceModel.CommunicationException Ex)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
		                    }
		                    catch (System.Net.Sockets.SocketException Ex)
		                    {
		                        ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
		                    }
		                    catch( Exception Ex )
		                    {
		                        Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "double Mass" ), Logger.LogLevel.Error, Ex );
		                        throw;
		                    }
		                }
		            }
		        }
		        return result;

		     }
		}

		/// <summary>
		/// Gets the volume of solder paste which should be applied to the printed circuit board(PCB) at this shape.
		/// </summary>
		/// <value>Volume of solder paste in cubicmillimeters for this shape.</value>
		[Model( false )]
		public Double Volume
		{
			get
			{
				// Zero is both the result of a failed or skipped read and a possible real volume.
				double result = 0;
				// Lock to handle multiple clients
				var retryCount = 0;

				if( SessionInstance != null )
				{
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // Read-only here; the value is supplied by the service on
							        // every access.
							        result = GetChannel().get_Volume_Long( OID_Long );
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "double Volume" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// This parameter describes the vacuum force to pick up a component from a feeder (for 0201 components).
		/// </summary>
		/// <value>This parameter describes the pick-up force of this component shape. With the default value of 2.0 N, if the LRU offset for this component shape is set to 0, the height of the nozzle is reduced by 0.35 mm. (0.1mm - 1mm)</value>
		/// <remarks> Acceptable values are floating point numbers between 0.5 and 15 N.</remarks>
		/// <remarks> The value is represented in Newtons.</remarks>
		/// <stereotype name="RangeValue">
		/// <description>0.5 N -15 N</description>
		/// </stereotype>
		/// <stereotype name="DefaultValue">
		/// <description>2</description>
		/// </stereotype>
		/// <stereotype name="Documentation">
		/// <description>Vacuum force to pick up a component from a feeder (for 0201 components).</description>
		/// </stereotype>
		/// <stereotype name="Model">
		/// <condition name="true" />
		/// </stereotype>
		/// <stereotype name="PropertyStereoType">
		/// <description>Primitive</description>
		/// </stereotype>
		[Model( true )]
		[RangeValue(0.5, 15)]
		[DefaultValue( 2 )]
		[Documentation( "Vacuum force to pick up a component from a feeder (for 0201 components)." )]
		[PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
		public Double PickupForce
		{
			get
			{
				// Served from the local field; the service is contacted only when the value is
				// set.
				return _fieldPickupForce;
			}
			set
			{
				// Double.Equals is an exact comparison, so 2.0 and 2.0000001 count as different
				// and trigger a write; two NaN values count as equal and skip it.
				if( _fieldPickupForce.Equals( value ) )
				{
					return;
				}

				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // The range attribute is not checked in this setter; the value
							        // is passed to the service as given.
							        GetChannel().set_PickupForce_Long( OID_Long, value );
							        // The old value is recorded only after the service accepted
							        // the new one, so a failed write leaves no rollback entry.
							        RollbackManager.Set( _fieldPickupForce, Proxy.Types.PropertyId.ComponentShape_PickupForce, this );
							        // The local field changes only after the service call and
							        // rollback record succeed, so a thrown exception keeps the old
							        // value.
							        _fieldPickupForce = value;
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "double PickupForce" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					// Unlike LRUNumber, no business rule check follows a changed pickup force.
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Force to place (press) a component at a shape on a board.
		/// </summary>
		/// <value>Force to place a components at this shape. Typical value is 2.0 N. Acceptable range: 0..100 N</value>
		/// <remarks> It can be considered a typical mounting operation force. The placement force depends on the following parameters: component's material and size, nozzle material and the composition (consistency) of the adhesive or solder paste used to place the component on board.</remarks>
		/// <remarks> Placement should be calibrated carefully, depending on the production needs. Placement force also embeds the feeding/preloading stroke which is constant and defined as 0.1 mm   (matters only for touch placement, i.e. no effect on spring based placement).</remarks>
		/// <remarks> In case PlacementForceSetting is set to Standard this property will return 2.0 N. In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N</remarks>
		/// <stereotype name="RangeValue">
		/// <description>0 - 100</description>
		/// </stereotype>
		/// <stereotype name="DefaultValue">
		/// <description>2</description>
		/// </stereotype>
		/// <stereotype name="Documentation">
		/// <description>Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N</description>
		/// </stereotype>
		/// <stereotype name="Model">
		/// <condition name="true" />
		/// </stereotype>
		[Model( true )]
		[RangeValue( 0, 100 )]
		[DefaultValue( 2 )]
		[Documentation( @"Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component." + "In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N" )]
		public Double Force
		{
			get
			{
				// Served from the local field; the service is contacted only when the value is
				// set.
				return _fieldForce;
			}
			set
			{
				// Exact Double comparison, so only a bit-identical value skips the service call.
				if( _fieldForce.Equals( value ) )
				{
					return;
				}

				using( var trans = new TransactionScope( SessionInstance ) )
				{
					var retryCount = 0;

					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
							    if (SessionInstance.IsServiceAlive == false && (SessionInstance.IsInitializing == false))
							    {
							        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							    }
							    else
							    {
							        // The 0 to 100 range in the attributes is not enforced here;
							        // the value goes to the service as given.
							        GetChannel().set_Force_Long( OID_Long, value );
							        // The old value is recorded before the field is overwritten so
							        // the rollback can restore it.
							        RollbackManager.Set( _fieldForce, Proxy.Types.PropertyId.ComponentShape_Force, this );
							        // Updated only after the service call succeeds, so an escaping
							        // exception leaves the old force in place.
							        _fieldForce = value;
							        SessionInstance.IsServiceAlive = true;
							        break; //success
							    }
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch (System.Net.Sockets.SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, Ex, SessionInstance );
							}
							catch( Exception Ex )
							{
								Logger.DoLog( string.Format( "ComponentShape:{0}: Got exception!", "double Force" ), Logger.LogLevel.Error, Ex );
								throw;
							}
						}
					}
					// No business rule check follows a changed force, unlike LRUNumber.
					trans.Commit();
				}
			}
		}

        #endregion

    }
}
