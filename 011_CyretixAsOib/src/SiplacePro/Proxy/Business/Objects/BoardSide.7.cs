/*
 * Client-side proxy members for a board side that forward each read, write and operation to a
 * remote service channel, identified by this object's OID, ParentId and ServerObjectId. Every
 * service call runs in the same retry loop. When the session has marked the service as not alive,
 * that pass runs a liveness check instead of the call. Communication and socket errors go to a
 * helper along with a shared attempt counter. Writes and operations run inside a TransactionScope
 * that is committed after the loop. Operations that create child objects reload this board side
 * and wrap the returned contract data as proxy objects, and several results pass through a
 * business rule hook before being returned.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
	{
		#region Foreign Identifiers

		/// <summary>
		/// A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList PlacementList
		{
			// The getter resolves the linked placement list lazily. It returns the cached object
			// if there is one; otherwise it builds the object from the stored identifier, but only
			// when that identifier is loaded, and returns null when it is not.
			get
			{
				try
				{
					if (_fieldPlacementList == null)
					{
						if (_fieldPlacementListId.IsLoaded)
						{
							// The created proxy is cached in the field, so later reads skip the
							// helper until the setter replaces or clears the cache.
							_fieldPlacementList = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(this.SessionInstance, _fieldPlacementListId);
						}
					}
					return _fieldPlacementList;
				}
				catch ( System.Exception ex_89E )
				{
					// Failures while resolving are logged and rethrown unchanged, so callers see
					// the original exception.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex_89E);
					throw ;
				}
			}
			// The setter sends the new link to the service first. Only then does it update the
			// local identifier, the rollback record and the cache, all inside one transaction
			// scope.
			set
			{
				// Two cases return before any service call: assigning the object that is already
				// cached, or assigning null when no identifier is loaded and there is nothing to
				// clear.
				if ((_fieldPlacementList != null && _fieldPlacementList.Equals(value)) || (!_fieldPlacementListId.IsLoaded && value == null))
				{
					return;
				}

				// Checked before the scope opens, so a value from another session is rejected
				// before any server work is attempted.
				this.ValidateObjectSessionInstances(value);

				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					// Attempt counter passed by ref to the helper calls below. The loop ends when
					// the counter reaches the session's retry limit or after one successful write.
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// When the service is flagged not alive and the session is not
							// initializing, this pass runs a liveness check instead of the write,
							// and the loop comes round again.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								if ( value != null )
								{
									// Local state changes only after this service call returns, so
									// a communication failure leaves the identifier and cache as
									// they were for the next attempt.
									GetChannel().set_PlacementListRef(this.OID, this.ParentId, this.ServerObjectId, value.OID);
									_fieldPlacementListId.SetOID( value.OID, this.SessionInstance);
									// The previously cached object, not the new value, goes to the
									// rollback manager, so the replaced link is what can be
									// restored.
									this.RollbackManager.Set( _fieldPlacementList, Types.PropertyId.BoardSide_PlacementListRef, this );
									_fieldPlacementList = value;
								}
								else
								{
									// Clearing uses a different service operation, given a null
									// identifier, and the local identifier is reset to 0.
									GetChannel().set_PlacementList(this.OID, this.ParentId, this.ServerObjectId, default(Nullable<int>));
									_fieldPlacementListId.SetOID( 0, this.SessionInstance);
									this.RollbackManager.Set( _fieldPlacementList, Types.PropertyId.BoardSide_PlacementListRef, this );
									_fieldPlacementList = null;
								}

								// A successful call marks the service alive again, so later calls
								// skip the liveness check.
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							// Communication and socket errors go to the helper with the counter
							// instead of being thrown, which lets the loop try again.
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
						catch ( System.Exception ex89E )
						{
							// Any other exception is logged and rethrown, leaving the scope
							// without reaching Commit.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
							throw ;
						}
					}

					// Reached after a successful write or when the loop ends without one; in the
					// second case the identifier and cache are unchanged.
					scope89E.Commit();
				}
			}
		}



		#endregion

		#region Properties

		/// <summary>
		/// Each read asks the service; nothing is cached locally. Unlike the setter, the getter
		/// runs outside any transaction scope.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public System.Boolean IsBoardSideHeavy
		{
			get
			{
				// Starts as false, which is what the getter returns if the loop ends without a
				// successful read.
				System.Boolean boolval_get89E = System.Boolean.Parse( System.Boolean.FalseString );

                    int cnt89E = 0;

                    while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// On success the service value is taken and the loop exits. A
								// failed attempt leaves the previous value in place.
								boolval_get89E = GetChannel().get_IsBoardSideHeavy(this.OID, this.ParentId, this.ServerObjectId);

								this.SessionInstance.IsServiceAlive = true;
								break;
							}
                        }
                        catch ( System.ServiceModel.CommunicationException cex89E )
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
                        }
                        catch ( System.Net.Sockets.SocketException sex89E )
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
                        }
                        catch ( System.Exception ex89E )
                        {
					        // Exceptions other than communication or socket errors are logged with
					        // the property name and rethrown from inside the loop.
					        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
							throw;
                        }
                    }

                return boolval_get89E;
			}
			// The value goes straight to the service with no local copy and no rollback record,
			// inside a scope that is committed after the retry loop.
			set
			{
				
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// Only after this call returns is the service marked alive and the
								// loop left; a caught communication error repeats the attempt.
								GetChannel().set_IsBoardSideHeavy(this.OID, this.ParentId, this.ServerObjectId, value);

								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
						catch ( System.Exception ex89E )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
							throw ;
						}
					}

					// Commit is reached after success or after the retry loop runs out; other
					// exceptions skip it.
					scope89E.Commit();
				}
			}
		}

		#endregion
	
		#region Business Objects Methods

		/// <summary>
		/// Creates a fiducial placement on the service for this board side, reloads this object,
		/// wraps the returned data as a proxy, then applies the business rule hook.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewFiducial( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType, string strKeyRef )
		{
			try
			{
				
					// A null fiducial type is not rejected here; it is sent as a null identifier.
					// Otherwise its OID is sent.
					System.Nullable<int> fiducialTypevar89E = ( fiducialType == null ) ?
						(System.Nullable<int>)null :
						new System.Nullable<int>(fiducialType.OID);

						
					string strKeyRefvar89E = strKeyRef;

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement resultvar89E = null;

				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement internalResultvar89E = null;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// Only communication and socket errors are caught in this loop.
								// Any other exception leaves the scope uncommitted and is logged
								// by the outer handler.
								internalResultvar89E = GetChannel().AddNewFiducial(this.OID, this.ParentId, this.ServerObjectId, fiducialTypevar89E , strKeyRefvar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					
						// Runs whether or not the call succeeded, so this board side's local state
						// is read again after the service may have added a child to it.
						this.Reload();

					if ( internalResultvar89E != null )
					{
						// The contract object becomes the proxy type with this board side passed
						// as its owner; if the service returned null, the result stays null.
						resultvar89E = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, internalResultvar89E, this, true);
					}

					// Commit comes after the reload and wrapping, so they share the scope of the
					// service call.
					scope89E.Commit();
				}
			
							// Invokes business rule
							resultvar89E = OnAddNewFiducialBusinessRuleCheck( resultvar89E, fiducialType, strKeyRef );

				// The returned value comes from the hook, which runs after the scope is committed
				// and gets the original arguments along with the wrapped result, so it may replace
				// it.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				// Any failure, including one from the hook, is logged under the method name and
				// rethrown.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.AddNewFiducial(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Same flow as AddNewFiducial, but it calls the inkspot operation and its own hook; a null
		/// fiducial type is again sent as a null identifier.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewInkspot( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType, string strKeyRef )
		{
			try
			{
				
					System.Nullable<int> fiducialTypevar89E = ( fiducialType == null ) ?
						(System.Nullable<int>)null :
						new System.Nullable<int>(fiducialType.OID);

						
					string strKeyRefvar89E = strKeyRef;

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement resultvar89E = null;

				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement internalResultvar89E = null;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// The key reference string is passed through as given, null
								// included.
								internalResultvar89E = GetChannel().AddNewInkspot(this.OID, this.ParentId, this.ServerObjectId, fiducialTypevar89E , strKeyRefvar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					
						// Reloads this board side after the call, whether the call succeeded or
						// not, before the result is wrapped.
						this.Reload();

					if ( internalResultvar89E != null )
					{
						// Wrapped only when the service returned data; otherwise null reaches the
						// hook.
						resultvar89E = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, internalResultvar89E, this, true);
					}

					scope89E.Commit();
				}
			
							// Invokes business rule
							resultvar89E = OnAddNewInkspotBusinessRuleCheck( resultvar89E, fiducialType, strKeyRef );

				// The hook's output is returned, so it decides the final value after commit.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.AddNewInkspot(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Same creation flow as the other inkspot operations, but with no key reference; only the
		/// fiducial type identifier is sent.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewGlobalInkspot( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType )
		{
			try
			{
				
					System.Nullable<int> fiducialTypevar89E = ( fiducialType == null ) ?
						(System.Nullable<int>)null :
						new System.Nullable<int>(fiducialType.OID);

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement resultvar89E = null;

				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement internalResultvar89E = null;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// On success the result is kept and the loop exits; a failed
								// attempt leaves it null.
								internalResultvar89E = GetChannel().AddNewGlobalInkspot(this.OID, this.ParentId, this.ServerObjectId, fiducialTypevar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					
						// Refreshes this object after the service may have added the global
						// inkspot to it.
						this.Reload();

					if ( internalResultvar89E != null )
					{
						// This board side is passed as the owner of the new proxy.
						resultvar89E = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, internalResultvar89E, this, true);
					}

					scope89E.Commit();
				}
			
							// Invokes business rule
							resultvar89E = OnAddNewGlobalInkspotBusinessRuleCheck( resultvar89E, fiducialType );

				// Returns what the hook produced after commit.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.AddNewGlobalInkspot(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Read-only query with no Reload, though it still runs inside a transaction scope. Its
		/// answer passes through a business rule hook.
		/// </summary>
		public System.Boolean IsBoardSideEmpty()
		{
			try
			{
				

				// Both values start as false, so false is returned if the loop ends without a
				// successful call and the hook keeps it.
				System.Boolean resultvar89E = System.Boolean.Parse( System.Boolean.FalseString );

                System.Boolean internalResultvar89E = System.Boolean.Parse( System.Boolean.FalseString );


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// The only place the service answer is taken; it is kept when the
								// loop exits after success.
								internalResultvar89E = GetChannel().IsBoardSideEmpty(this.OID, this.ParentId, this.ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					// Copied after the loop, so a run without a successful call gives false here.
					resultvar89E = internalResultvar89E;

					scope89E.Commit();
				}
			
							// Invokes business rule
							resultvar89E = OnIsBoardSideEmptyBusinessRuleCheck( resultvar89E );

				// The hook's value is returned in place of the raw service answer.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.IsBoardSideEmpty(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Same query pattern as IsBoardSideEmpty, but with no business rule hook, so the service
		/// answer is returned as it is.
		/// </summary>
		public System.Boolean IsLeftCoordSys()
		{
			try
			{
				

				System.Boolean resultvar89E = System.Boolean.Parse( System.Boolean.FalseString );

                System.Boolean internalResultvar89E = System.Boolean.Parse( System.Boolean.FalseString );


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// A successful answer ends the loop; caught communication errors
								// repeat the attempt.
								internalResultvar89E = GetChannel().IsLeftCoordSys(this.OID, this.ParentId, this.ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					// False remains if no attempt succeeded.
					resultvar89E = internalResultvar89E;

					scope89E.Commit();
				}
			

				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.IsLeftCoordSys(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Creates a detection inkspot through the same flow as AddNewGlobalInkspot, ending in its
		/// own hook.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewDetectionInkspot( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType )
		{
			try
			{
				
					System.Nullable<int> fiducialTypevar89E = ( fiducialType == null ) ?
						(System.Nullable<int>)null :
						new System.Nullable<int>(fiducialType.OID);

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement resultvar89E = null;

				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement internalResultvar89E = null;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// Only the board side identifiers and the optional fiducial type
								// identifier are sent.
								internalResultvar89E = GetChannel().AddNewDetectionInkspot(this.OID, this.ParentId, this.ServerObjectId, fiducialTypevar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					
						// Reload runs before wrapping so the refreshed board side is the owner
						// passed to the helper.
						this.Reload();

					if ( internalResultvar89E != null )
					{
						// A null contract result stays null and is still handed to the hook.
						resultvar89E = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, internalResultvar89E, this, true);
					}

					scope89E.Commit();
				}
			
							// Invokes business rule
							resultvar89E = OnAddNewDetectionInkspotBusinessRuleCheck( resultvar89E, fiducialType );

				// Returns the hook's result.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.AddNewDetectionInkspot(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Integer query with no reload and no hook; returns 0 if the loop ends without a
		/// successful call.
		/// </summary>
		public System.Int32 CalculateCountOfRepresentativePanels()
		{
			try
			{
				

				System.Int32 resultvar89E = 0;

                System.Int32 internalResultvar89E = 0;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// The count comes directly from the service; no local calculation
								// is done.
								internalResultvar89E = GetChannel().CalculateCountOfRepresentativePanels(this.OID, this.ParentId, this.ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					// Copied after the loop, still 0 if every attempt failed.
					resultvar89E = internalResultvar89E;

					scope89E.Commit();
				}
			

				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.CalculateCountOfRepresentativePanels(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Asks the service to create a sub panel with the given sizes and offsets, then returns it
		/// as a PanelMatrix proxy owned by this board side after the hook runs.
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix CreateSubPanel( System.Double dSizeX, System.Double dSizeY, System.Double dOffsetX, System.Double dOffsetY )
		{
			try
			{
				
					System.Double dSizeXvar89E = Convert.ToDouble( dSizeX );
					System.Double dSizeYvar89E = Convert.ToDouble( dSizeY );
					System.Double dOffsetXvar89E = Convert.ToDouble( dOffsetX );
					System.Double dOffsetYvar89E = Convert.ToDouble( dOffsetY );

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix resultvar89E = null;

				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix internalResultvar89E = null;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// Sizes come before offsets, X before Y, the same order as the
								// method parameters.
								internalResultvar89E = GetChannel().CreateSubPanel(this.OID, this.ParentId, this.ServerObjectId, dSizeXvar89E , dSizeYvar89E , dOffsetXvar89E , dOffsetYvar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					
						// Reloads this board side, since the service may have changed its panel
						// layout.
						this.Reload();

					if ( internalResultvar89E != null )
					{
						// Wrapped as a PanelMatrix proxy only when data came back.
						resultvar89E = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PanelMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(this.SessionInstance, internalResultvar89E, this, true);
					}

					scope89E.Commit();
				}
			
							// Invokes business rule
							resultvar89E = OnCreateSubPanelBusinessRuleCheck( resultvar89E, dSizeX, dSizeY, dOffsetX, dOffsetY );

				// The hook gets the original sizes and offsets along with the result and may
				// replace it.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.CreateSubPanel(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Asks the service whether the given reference designator names a panel inkspot; the
		/// string is forwarded as given, null included.
		/// </summary>
		public System.Boolean IsPanelInkSpot( System.String strRefDes )
		{
			try
			{
				
					System.String strRefDesvar89E = strRefDes;

				System.Boolean resultvar89E = System.Boolean.Parse( System.Boolean.FalseString );

                System.Boolean internalResultvar89E = false;


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// The service answer ends the loop; a caught communication error
								// tries again.
								internalResultvar89E = GetChannel().IsPanelInkSpot(this.OID, this.ParentId, this.ServerObjectId, strRefDesvar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					// False if no attempt succeeded.
					resultvar89E = internalResultvar89E;

					scope89E.Commit();
				}
			

				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.IsPanelInkSpot(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		/// <summary>
		/// Asks the service whether the given component placement belongs to this side; a null
		/// placement is sent as a null identifier.
		/// </summary>
		public System.Boolean IsComponentPlacementOnSide( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentPlacement cp )
		{
			try
			{
				
					System.Nullable<int> cpvar89E = ( cp == null ) ?
						(System.Nullable<int>)null :
						new System.Nullable<int>(cp.OID);

				System.Boolean resultvar89E = System.Boolean.Parse( System.Boolean.FalseString );

                System.Boolean internalResultvar89E = System.Boolean.Parse( System.Boolean.FalseString );


			// Invokes service operation
				using ( Architecture.Objects.TransactionScope scope89E = new Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					int cnt89E = 0;

					while ( cnt89E < this.SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref cnt89E);
							}
							else
							{
								// Only the placement's OID is sent, not the object.
								internalResultvar89E = GetChannel().IsComponentPlacementOnSide(this.OID, this.ParentId, this.ServerObjectId, cpvar89E );
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch ( System.ServiceModel.CommunicationException cex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, cex89E, this.SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException sex89E )
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt89E, sex89E, this.SessionInstance);
						}
					}
					// Copied after the loop; stays false when no call succeeded.
					resultvar89E = internalResultvar89E;

					scope89E.Commit();
				}
			

				// Returned directly; this query has no business rule hook.
				return resultvar89E;
			}
			catch ( System.Exception ex89E )
			{
				// Logged under the method name and rethrown.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.IsComponentPlacementOnSide(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex89E);
				throw;
			}
		}

		

		#endregion
	}
}
