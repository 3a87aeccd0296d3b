/*
 * Client-side proxy for a panel matrix held by a remote service: commands, queries and setters go
 * over the channel returned by GetChannel, while row and column counts, original panel position,
 * duplicate id and offsets are also cached in fields. Almost every remote call takes LockObject
 * and retries on communication or socket errors, and writes run inside a TransactionScope
 * committed after that loop. LoadData and OnLoadData fill the cached state, the nested Panel and
 * the keyed dictionaries from a data contract. Dictionary edits reach the server through the
 * Adding, Removing and Clearing handlers, and server changes return through the
 * Process*Notification methods.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Log4NetRuntimeContextScope = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy class for PanelMatrix.
	/// </summary>
	[Serializable]
	public sealed class PanelMatrix : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Cached row count; it starts at 1, so Rows reads 1 until LoadData runs, and it is later
		/// written by LoadData, by the Rows setter after a successful server call, by update
		/// notifications and by IUndo.Undo.
		/// </summary>
		private int _fieldRows = 1;
		/// <summary>
		/// Cached column count; it follows the same rules as _fieldRows and also starts at 1.
		/// </summary>
		private int _fieldColumns = 1;
		/// <summary>
		/// Cached X of the original panel, starting at 1; it is written by LoadData, its setter,
		/// update notifications and Undo.
		/// </summary>
		private int _fieldOriginalPanelPosX = 1;
		/// <summary>
		/// Cached Y of the original panel, starting at 1; it is written by the same paths as the X
		/// value above.
		/// </summary>
		private int _fieldOriginalPanelPosY = 1;
		/// <summary>
		/// Dictionary keyed by a pair of ints with string values; of the code shown, only
		/// OnLoadData creates it, so it stays null until that method first receives PanelMatrix
		/// data.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelBarcodeFiducialReferences = null;
		/// <summary>
		/// Composite Panel sub-object. LoadData reuses or replaces it, a create notification sets
		/// it only while it is null or has OID 0, and LoadData (when the data has no Panel) or a
		/// delete notification for its OID clears it.
		/// </summary>
		private Panel _fieldPanel;
		/// <summary>
		/// Keyed by a pair of ints with string values; it is created either by the notification and
		/// empty-instance constructors or by the first LoadData, and the Find and GetChild methods
		/// skip it while it is still null.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelInkSpotReferences = null;
		/// <summary>
		/// Same life cycle as the ink-spot dictionary, but each entry holds a bool.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool> _fieldOmittedPanels = null;
		/// <summary>
		/// Same life cycle as the ink-spot dictionary, with string values.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelNames = null;
		/// <summary>
		/// Cached duplicate id; the default is 0 until LoadData, the setter, an update notification
		/// or Undo writes it.
		/// </summary>
		private int _fieldDuplicateId;
		/// <summary>
		/// Cached offsets default to 0.0. SetOffset's business rule writes them directly, not
		/// through the property setters.
		/// </summary>
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		#endregion
		
		#region CreateInstanceMethods

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.  Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PanelMatrix()
			: base()
		{
			// The scope names this constructor in the logging context until the using block ends,
			// so the log lines written inside are tagged with it.
			using ( new Log4NetRuntimeContextScope("PanelMatrix()") )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix()");
				}
				// nCount counts attempts. Only the ReliableChannelHelper calls change it, through
				// their ref parameter, so the loop ends either when a call succeeds and returns or
				// when the helpers have raised it to SessionInstance.MaxNumberOfRetryAttempts. If
				// the attempts run out without success, the constructor returns with the field
				// defaults above and no server data loaded.
				int nCount = 0;
				// LockObject keeps channel calls and LoadData for this proxy from running at the
				// same time as other members that take the same lock; C# locks are re-entrant, so
				// LoadData can take it again on this thread.
				lock ( LockObject )
				{
					while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// If the inner service is not alive, try reinitializing session
							// before continuing
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								// ForceCheckAlive gets nCount by ref, so a failed liveness check
								// can use up an attempt; continue goes back to the loop test
								// without calling Create on a service that is known to be down.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
								continue;
							}

							// Create returns a fresh data object from the server. IsServiceAlive
							// is set only after both Create and LoadData have finished without an
							// exception, and return then leaves the loop and the lock.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;

						}
						catch ( CommunicationException ex )
						{
							// CommunicationException and SocketException are treated as retryable:
							// the helper handles the error and can raise nCount, and the loop
							// tries again.
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Exception ex )
						{
							// Any other exception is not retried: it is logged with the
							// constructor's signature and rethrown, so the caller never receives a
							// half-built proxy.
							Logger.DoLog("PanelMatrix(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the server object from initial values. Only arguments that have a value are
		/// copied into the data contract: for example, PanelMatrix(2, 3, null, null, null, null,
		/// null) sends Rows 2 and Columns 3 and leaves every other property at the value a newly
		/// constructed data contract holds.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PanelMatrix(Nullable<int> nRows, Nullable<int> nColumns, Nullable<int> nOriginalPanelPosX, Nullable<int> nOriginalPanelPosY, Nullable<int> nDuplicateId, Nullable<double> dOffsetX, Nullable<double> dOffsetY)
			: base()
		{
			using ( new Log4NetRuntimeContextScope("PanelMatrix") )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)");
				}
				// The create runs inside a transaction scope. The loop exits with break rather
				// than return so that Commit below is still reached; a rethrown exception skips
				// Commit, and the scope is disposed uncommitted.
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				int nCount = 0;
				lock ( LockObject )
				{
					while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// If the inner service is not alive, try reinitializing session
							// before continuing
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
								continue;
							}

							{
								// The data contract is rebuilt on every attempt, so a retry after
								// a communication error sends the same values again from scratch.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix();
								if ( nRows.HasValue )
								{
									data.Rows = nRows.Value;
								}
								if ( nColumns.HasValue )
								{
									data.Columns = nColumns.Value;
								}
								if ( nOriginalPanelPosX.HasValue )
								{
									data.OriginalPanelPosX = nOriginalPanelPosX.Value;
								}
								if ( nOriginalPanelPosY.HasValue )
								{
									data.OriginalPanelPosY = nOriginalPanelPosY.Value;
								}
								if ( nDuplicateId.HasValue )
								{
									data.DuplicateId = nDuplicateId.Value;
								}
								if ( dOffsetX.HasValue )
								{
									data.OffsetX = dOffsetX.Value;
								}
								if ( dOffsetY.HasValue )
								{
									data.OffsetY = dOffsetY.Value;
								}
								// CreateWithInitialData returns the created object's data, and
								// LoadData copies it into the cached fields, so the proxy holds
								// what the server stored, not just the arguments.
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}


						}
						catch ( CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Exception ex )
						{
							Logger.DoLog("PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
					// This is reached after a successful create or after the attempts run out; if
					// the loop was left by an exception, it is skipped.
					myTransaction.Commit();
				}
			}
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="session">The session.</param>
		public PanelMatrix(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Follows the same flow as the parameterless constructor, but base(session) binds the
			// proxy to the session that is passed in, so SessionInstance, the channel and the
			// retry limit all come from that session rather than a default one.
			using ( new Log4NetRuntimeContextScope("PanelMatrix(ProxyArch.Session session)") )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix()");
				}
				int nCount = 0;
				lock ( LockObject )
				{
					while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// If the inner service is not alive, try reinitializing session
							// before continuing
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
								continue;
							}

							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;

						}
						catch ( CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Exception ex )
						{
							Logger.DoLog("PanelMatrix(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same initial-value logic as the obsolete overload: null arguments are left out of the
		/// data contract. The session argument goes to base(session), so the transaction scope and
		/// channel belong to that session.
		/// </summary>
		public PanelMatrix(Nullable<int> nRows, Nullable<int> nColumns, Nullable<int> nOriginalPanelPosX, Nullable<int> nOriginalPanelPosY, Nullable<int> nDuplicateId, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			using ( new Log4NetRuntimeContextScope("PanelMatrix") )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)");
				}
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				int nCount = 0;
				lock ( LockObject )
				{
					while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// If the inner service is not alive, try reinitializing session
							// before continuing
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
								continue;
							}

							{
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix();
								if ( nRows.HasValue )
								{
									data.Rows = nRows.Value;
								}
								if ( nColumns.HasValue )
								{
									data.Columns = nColumns.Value;
								}
								if ( nOriginalPanelPosX.HasValue )
								{
									data.OriginalPanelPosX = nOriginalPanelPosX.Value;
								}
								if ( nOriginalPanelPosY.HasValue )
								{
									data.OriginalPanelPosY = nOriginalPanelPosY.Value;
								}
								if ( nDuplicateId.HasValue )
								{
									data.DuplicateId = nDuplicateId.Value;
								}
								if ( dOffsetX.HasValue )
								{
									data.OffsetX = dOffsetX.Value;
								}
								if ( dOffsetY.HasValue )
								{
									data.OffsetY = dOffsetY.Value;
								}
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}


						}
						catch ( CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Exception ex )
						{
							Logger.DoLog("PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
					myTransaction.Commit();
				}
			}
		}

		#endregion
		#region BusinessRuleChecks

		/// <summary>
		/// Runs after SetMatrixSize has committed. Both arguments are ignored, and the only action
		/// is BusinessRuleReload.
		/// </summary>
		private void OnSetMatrixSizeBusinessRuleCheck(int lRows, int lColumns)
		{
			BusinessRuleReload();
		}
		/// <summary>
		/// Writes the offsets straight into the cached fields without RollbackManager.Set, unlike
		/// the OffsetX and OffsetY setters; instead the whole object is registered with the session
		/// to be reloaded if the transaction is rolled back.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
		{
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			SessionInstance.RequiresReloadOnRollback(this);
		}
		/// <summary>
		/// Runs after OmitAllPanels has committed and calls BusinessRuleReload.
		/// </summary>
		private void OnOmitAllPanelsBusinessRuleCheck()
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Returns the duplicate unchanged; Duplicate assigns its result back to ret, so a change
		/// here would alter what callers receive.
		/// </summary>
		private PanelMatrix OnDuplicateBusinessRuleCheck(PanelMatrix ret)
		{
			return ret;
		}
		/// <summary>
		/// After a name change, the grandparent is reloaded. Parent?.Parent protects against both a
		/// null parent and a null grandparent. A Panel grandparent is checked first, then a
		/// BoardSide; for any other type, nothing is reloaded.
		/// </summary>
		private void OnBusinessRuleCheckSetName()
		{
			if(Parent?.Parent != null)
			{
				Panel parentPanel = Parent.Parent as Panel;
				if(parentPanel != null)
				{
					// The grandparent is reloaded immediately and is also registered to be
					// reloaded again on rollback, so an undone rename does not leave it showing
					// the new names.
					parentPanel.Reload();
					SessionInstance.RequiresReloadOnRollback(parentPanel);
					return;
				}
				BoardSide parentBoardside = Parent.Parent as BoardSide;
				if(parentBoardside != null)
				{
					parentBoardside.Reload();
					SessionInstance.RequiresReloadOnRollback(parentBoardside);
					return;
				}
			}
		}

		#endregion

		/// <summary>
		/// Called when data object has been loaded.
		/// </summary>
		/// <param name="dataObjectBase">The data object.</param>
		protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{
			// The as cast gives null for any data object that is not a PanelMatrix contract, and
			// such data is then ignored. This method holds the barcode-fiducial dictionary: the
			// first time it creates the dictionary, and after that it reconciles the existing
			// dictionary against the server data.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
			if ( data != null )
			{
				// First load: the dictionary is created with its association id and the three
				// change handlers, so later edits through it reach the server; the entries from
				// the server are then inserted with AddInternal.
				if ( _fieldPanelBarcodeFiducialReferences == null )
				{
					List<bool> list = new List<bool>
					{
false, 
false, 
					};

					_fieldPanelBarcodeFiducialReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelBarcodeFiducialReferences, false, list);
					_fieldPanelBarcodeFiducialReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelBarcodeFiducialReferencesAdding);		
					_fieldPanelBarcodeFiducialReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelBarcodeFiducialReferencesRemoving);		
					_fieldPanelBarcodeFiducialReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelBarcodeFiducialReferencesClearing);		

					// If the server sends no collection on first load, the dictionary is left
					// empty but still created, so later loads take the reconcile branch.
					if ( data.PanelBarcodeFiducialReferences_CR_Long != null )
					{
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.PanelBarcodeFiducialReferences_CR_Long )
						{
							// Each server item maps a key pair to a pair of record OID
							// (item.Value.Key) and value (item.Value.Value); both are stored so
							// that later loads can compare record OIDs.
							_fieldPanelBarcodeFiducialReferences.AddInternal(new KeyValuePair<int, int>(item.Key.Key, item.Key.Value), item.Value.Value, item.Value.Key);
						}
					}
				}
				else
				{
					if ( data.PanelBarcodeFiducialReferences_CR_Long != null )
					{
						// Reconciliation example: local entries (1,1)→record 10 and (1,2)→record
						// 11; the server sends (1,1)→10, (1,2)→15 and (2,1)→16. (1,1) matches and
						// is left alone, (1,2) is removed and added again with record 15, (2,1) is
						// added, and any key still in itemsToRemove is removed after the loop.
						List<KeyValuePair<int, int>> itemsToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelBarcodeFiducialReferences, data.PanelBarcodeFiducialReferences_CR_Long);
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.PanelBarcodeFiducialReferences_CR_Long )
						{
							string newValue = item.Value.Value; 
							long OID = item.Value.Key; 
							KeyValuePair<int, int> key = new KeyValuePair<int, int>(item.Key.Key, item.Key.Value); 
							// The key and record OID are compared. A key whose record OID differs
							// is removed and added again with the server's value and record OID.
							if ( !_fieldPanelBarcodeFiducialReferences.ContainsCollectionRecord(key, OID) )
							{
								if ( _fieldPanelBarcodeFiducialReferences.ContainsKey(key) )
								{
									_fieldPanelBarcodeFiducialReferences.RemoveInternal(key);
									// The re-added key is taken out of the removal list; without
									// this, the final pass would delete the entry that was just
									// inserted.
									itemsToRemove.Remove(key);
								}
								_fieldPanelBarcodeFiducialReferences.AddInternal(key, newValue, OID);
							}
						}
						// Whatever the helper put in the list, minus the keys re-added above, is
						// removed last.
						foreach ( KeyValuePair<int, int> itemToRemove in itemsToRemove )
						{
							_fieldPanelBarcodeFiducialReferences.RemoveInternal(itemToRemove);
						};
					}
					else
					{
						// A null collection from the server clears every local entry.
						_fieldPanelBarcodeFiducialReferences.ClearInternal();
					}
				}
			}
		}

		/// <summary>
		/// Handler for DictionaryAdding. The key is unboxed as a KeyValuePair&lt;int, int&gt; and
		/// the value is cast to string, so values of other types throw InvalidCastException before
		/// any server call. The server's long result is returned to the DictionaryProxy. Unlike the
		/// property setters, there is no retry loop: any channel exception skips Commit and
		/// propagates.
		/// </summary>
		private long OnPanelBarcodeFiducialReferencesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelBarcodeFiducialReferencesAdding") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						ret = GetChannel().PanelBarcodeFiducialReferencesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value, (string)args.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}

		/// <summary>
		/// Handler for DictionaryRemoving; it sends the two key parts to the server inside a
		/// transaction and always returns -1, because there is no server result to report.
		/// </summary>
		private long OnPanelBarcodeFiducialReferencesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelBarcodeFiducialReferencesRemoving") )
			{
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						GetChannel().PanelBarcodeFiducialReferencesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value);
					}
					myTransaction.Commit();
				}
				return -1;
			}
		}

		/// <summary>
		/// Handler for DictionaryClearing; a single server call clears the whole collection, and -1
		/// is returned as with removal.
		/// </summary>
		private long OnPanelBarcodeFiducialReferencesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelBarcodeFiducialReferencesClearing") )
			{
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					lock ( LockObject )
					{
						GetChannel().PanelBarcodeFiducialReferencesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					myTransaction.Commit();
				}
				return -1;
			}
		}



		/// <summary>
		/// Runs after OmitPanel has committed; the row, column and flag are ignored, and
		/// BusinessRuleReload refreshes the object.
		/// </summary>
		private void OnOmitPanelBusinessRuleCheck(int nRow, int nColumn, bool bOmit)
		{
			BusinessRuleReload();
		}
		/// <summary>
		/// Runs after PlaceAllPanels has committed and calls BusinessRuleReload.
		/// </summary>
		private void OnPlaceAllPanelsBusinessRuleCheck()
		{
			BusinessRuleReload();
		}

		#region IDeserializationCallback

		/// <summary>
		/// Called when deserialized.
		/// </summary>
		/// <param name="sender">The sender.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// A deserialized instance has no live session, so the session that is currently
			// initializing for deserialization is attached first; the cache registration and the
			// parent links below both depend on it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if ( _session != null && IsResourceObject )
			{
				// Resource objects are registered under their OID as static non-server entries, as
				// LoadData does for them; the _session null check covers the case where no
				// initializing session was set.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		#endregion
		#region ConstructorsAndDestructors

		/// <summary>
		/// Constructor used while loading server objects.
		/// </summary>
		/// <param name="data">The data object.</param>
		/// <param name="parent">The parent <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>.</param>
		internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Used when a server object loads this matrix. SetParent runs before LoadData so that
			// the parent is already in place while data loads; the cache registration runs after
			// LoadData because it needs the OID that LoadData sets.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used while loading serverobjects.
		/// </summary>
		/// <param name="data">The data object.</param>
		/// <param name="parent">The parent <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>.</param>
		/// <param name="aid">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId"/>.</param>
		internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Same order as the constructor above, except that SetParent gets false as its first
			// flag and the association id is stored after loading, which OnUpdatedAssociation
			// later sends to the server.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}



		/// <summary>
		/// Constructor used while processing a create subobject notification.
		/// </summary>
		/// <param name="parent">The parent <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>.</param>
		/// <param name="notificationCreate">The create notification.</param>
		internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification instead of loaded data: LoadData is never called,
			// so only the scalar fields and Panel carried by an attached update notification are
			// filled, and the barcode-fiducial dictionary stays null.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.PanelMatrix);

			// The update packets are applied before the dictionaries exist;
			// ProcessUpdateNotification touches only the scalar fields, Panel and the custom hook,
			// so it does not depend on the dictionaries.
			if ( notificationCreate.NotificationUpdate != null )
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			{
				// Each dictionary is created empty, with its association id and change handlers,
				// so entries added later by the client reach the server; the two-entry flag list
				// is passed exactly as built.
				List<bool> list = new List<bool>();
				list.Add(false);
				list.Add(false);

				_fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, list);
				_fieldPanelInkSpotReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesAdding);
				_fieldPanelInkSpotReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesRemoving);
				_fieldPanelInkSpotReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesClearing);
			}

			{
				List<bool> list = new List<bool>();
				list.Add(false);
				list.Add(false);

				_fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels, false, list);
				_fieldOmittedPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsAdding);
				_fieldOmittedPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsRemoving);
				_fieldOmittedPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsClearing);
			}

			{
				List<bool> list = new List<bool>();
				list.Add(false);
				list.Add(false);

				_fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames, false, list);
				_fieldPanelNames.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesAdding);
				_fieldPanelNames.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesRemoving);
				_fieldPanelNames.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesClearing);
			}
			// IsLoaded is set without a LoadData call, so LoadData's early return for loaded
			// resource objects can apply to this instance as well.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used to create empty instance when adding to collection.
		/// </summary>
		/// <param name="parent">The parent <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>.</param>
		/// <param name="aid">The <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId"/>.</param>
		internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Creates an empty instance for adding to a collection. It has the same setup as the
			// notification constructor, with no update packets and an explicit association id.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.PanelMatrix);

			{
				List<bool> list = new List<bool>();
				list.Add(false);
				list.Add(false);

				_fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, list);
				_fieldPanelInkSpotReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesAdding);
				_fieldPanelInkSpotReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesRemoving);
				_fieldPanelInkSpotReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesClearing);
			}

			{
				List<bool> list = new List<bool>();
				list.Add(false);
				list.Add(false);

				_fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels, false, list);
				_fieldOmittedPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsAdding);
				_fieldOmittedPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsRemoving);
				_fieldOmittedPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsClearing);
			}

			{
				List<bool> list = new List<bool>();
				list.Add(false);
				list.Add(false);

				_fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames, false, list);
				_fieldPanelNames.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesAdding);
				_fieldPanelNames.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesRemoving);
				_fieldPanelNames.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesClearing);
			}
			// The association id is stored before IsLoaded and cache registration, so
			// OnUpdatedAssociation can send it as soon as the instance is used.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region Internal Methods

		/// <summary>
		/// Called when it is time to refresh data from off-line cached data.
		/// </summary>
		/// <param name="data">The data to use.</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type fails the cast and is ignored silently; only PanelMatrix data
			// reaches LoadData.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dataCast = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
			if ( dataCast != null )
			{
				LoadData(dataCast);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data)
		{
			// The whole load happens under LockObject, so a concurrent setter or channel call on
			// this proxy cannot see partly copied state.
			lock ( LockObject )
			{
				// A resource object that is already loaded is never reloaded: Reload,
				// LoadDataFromBase and the reuse path for Panel all stop here for such objects.
				if ( IsLoaded && IsResourceObject )
				{
					return;
				}
				Logger.DoLog("Loading PanelMatrix with OID: {0}", data.OID_Long);
				// IsLoaded is false while loading and is set back to true only at the end; if an
				// exception occurs midway, it stays false.
				IsLoaded = false;
				// A negative OID that the session has mapped is replaced before use: for example,
				// data with OID -5 and MapOids[-5] = 1234 is stored as 1234, and the data object
				// itself is also changed.
				if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) )
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				// Load all attributes
				base.LoadData(data);
				// These registrations use OID_Long, so they must come after SetOid and the base
				// load.
				SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// The scalar fields are overwritten directly from the data, without a
				// RollbackManager record, so a load is never undone by Undo.
				_fieldRows = data.Rows;
				_fieldColumns = data.Columns;
				_fieldOriginalPanelPosX = data.OriginalPanelPosX;
				_fieldOriginalPanelPosY = data.OriginalPanelPosY;
				_fieldDuplicateId = data.DuplicateId;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;

				if ( data.Panel != null )
				{
					// The existing Panel instance is reused only when both its OID and its object
					// type match the incoming data, which keeps references held elsewhere valid;
					// otherwise an instance is fetched or created.
					if ( _fieldPanel != null && _fieldPanel.OID_Long == data.Panel.OID_Long && (int)_fieldPanel.ObjectType == data.Panel.ObjectType_Int )
					{
						// Reuse instance
						_fieldPanel.LoadData(data.Panel);
					}
					else
					{
					
						// The Panel is obtained with this matrix as parent and the Panel
						// association id, and the false flag is passed as written.
						_fieldPanel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel, Panel>(SessionInstance, data.Panel, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanel, false);
					}
				}
				else
				{
					// Data without a Panel clears the cached reference.
					_fieldPanel = null;
				}

				if ( _fieldPanelInkSpotReferences == null )
				{
					List<bool> list = new List<bool>();
					list.Add(false);
					list.Add(false);

					// Resource objects get a dictionary with no association id and no change
					// handlers, so editing it sends nothing to the server.
					if ( IsResourceObject )
					{
						_fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, list);
					}
					else
					{
						_fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, list);
						_fieldPanelInkSpotReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesAdding);		
						_fieldPanelInkSpotReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesRemoving);		
						_fieldPanelInkSpotReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesClearing);		
					}

					// On first load, the server's entries are inserted with their record OIDs; a
					// null collection leaves the dictionary empty.
					if ( data.PanelInkSpotReferences_CR_Long != null )
					{
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.PanelInkSpotReferences_CR_Long )
						{
							_fieldPanelInkSpotReferences.AddInternal(new KeyValuePair<int, int>(item.Key.Key, item.Key.Value), item.Value.Value, item.Value.Key);
						}
					}
				}
				else
				{
					if ( data.PanelInkSpotReferences_CR_Long != null )
					{
						// Same reconciliation as in OnLoadData: unchanged key/record pairs are
						// kept, changed records are replaced, and keys in the removal list are
						// removed at the end.
						List<KeyValuePair<int, int>> itemsToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelInkSpotReferences, data.PanelInkSpotReferences_CR_Long);
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.PanelInkSpotReferences_CR_Long )
						{
							KeyValuePair<int, int> key = new KeyValuePair<int, int>(item.Key.Key, item.Key.Value); 
							long OID = item.Value.Key; 
							string newValue = item.Value.Value; 
							if ( !_fieldPanelInkSpotReferences.ContainsCollectionRecord(key, OID) )
							{
								if ( _fieldPanelInkSpotReferences.ContainsKey(key) )
								{
									_fieldPanelInkSpotReferences.RemoveInternal(key);
									// The key is taken out of the removal list so that the final
									// pass does not delete the entry that was just re-added.
									itemsToRemove.Remove(key);
								}
								_fieldPanelInkSpotReferences.AddInternal(key, newValue, OID);
							}
						}
						foreach ( KeyValuePair<int, int> itemToRemove in itemsToRemove )
						{
							_fieldPanelInkSpotReferences.RemoveInternal(itemToRemove);
						};
					}
					else
					{
						// A null collection from the server clears the local dictionary.
						_fieldPanelInkSpotReferences.ClearInternal();
					}
				}

				// Omitted-panel dictionary; it follows the same create-or-reconcile logic as the
				// ink spots, but its values are bools.
				if ( _fieldOmittedPanels == null )
				{
					List<bool> list = new List<bool>();
					list.Add(false);
					list.Add(false);

					if ( IsResourceObject )
					{
						_fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, false, list);
					}
					else
					{
						_fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels, false, list);
						_fieldOmittedPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsAdding);		
						_fieldOmittedPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsRemoving);		
						_fieldOmittedPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsClearing);		
					}

					if ( data.OmittedPanels_CR_Long != null )
					{
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, bool>> item in data.OmittedPanels_CR_Long )
						{
							// Values from the server are stored as given; the value itself is a
							// bool, so an omitted panel can appear with either flag.
							_fieldOmittedPanels.AddInternal(new KeyValuePair<int, int>(item.Key.Key, item.Key.Value), item.Value.Value, item.Value.Key);
						}
					}
				}
				else
				{
					if ( data.OmittedPanels_CR_Long != null )
					{
						// Same reconciliation as the ink spots: a key is replaced only when its
						// record OID changes, so a value change under the same record OID is not
						// applied here.
						List<KeyValuePair<int, int>> itemsToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldOmittedPanels, data.OmittedPanels_CR_Long);
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, bool>> item in data.OmittedPanels_CR_Long )
						{
							KeyValuePair<int, int> key = new KeyValuePair<int, int>(item.Key.Key, item.Key.Value); 
							long OID = item.Value.Key; 
							bool newValue = item.Value.Value; 
							if ( !_fieldOmittedPanels.ContainsCollectionRecord(key, OID) )
							{
								if ( _fieldOmittedPanels.ContainsKey(key) )
								{
									_fieldOmittedPanels.RemoveInternal(key);
									itemsToRemove.Remove(key);
								}
								_fieldOmittedPanels.AddInternal(key, newValue, OID);
							}
						}
						foreach ( KeyValuePair<int, int> itemToRemove in itemsToRemove )
						{
							_fieldOmittedPanels.RemoveInternal(itemToRemove);
						};
					}
					else
					{
						_fieldOmittedPanels.ClearInternal();
					}
				}

				// Panel names dictionary; it follows the same create-or-reconcile logic as the ink
				// spots.
				if ( _fieldPanelNames == null )
				{
					List<bool> list = new List<bool>();
					list.Add(false);
					list.Add(false);

					if ( IsResourceObject )
					{
						_fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, list);
					}
					else
					{
						_fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames, false, list);
						_fieldPanelNames.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesAdding);		
						_fieldPanelNames.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesRemoving);		
						_fieldPanelNames.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesClearing);		
					}

					if ( data.PanelNames_CR_Long != null )
					{
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.PanelNames_CR_Long )
						{
							_fieldPanelNames.AddInternal(new KeyValuePair<int, int>(item.Key.Key, item.Key.Value), item.Value.Value, item.Value.Key);
						}
					}
				}
				else
				{
					if ( data.PanelNames_CR_Long != null )
					{
						// Same reconciliation: a key that is present with a different record OID
						// is removed, taken out of the removal list and added again with the
						// server's name.
						List<KeyValuePair<int, int>> itemsToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelNames, data.PanelNames_CR_Long);
						foreach ( KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.PanelNames_CR_Long )
						{
							KeyValuePair<int, int> key = new KeyValuePair<int, int>(item.Key.Key, item.Key.Value); 
							long OID = item.Value.Key; 
							string newValue = item.Value.Value; 
							if ( !_fieldPanelNames.ContainsCollectionRecord(key, OID) )
							{
								if ( _fieldPanelNames.ContainsKey(key) )
								{
									_fieldPanelNames.RemoveInternal(key);
									itemsToRemove.Remove(key);
								}
								_fieldPanelNames.AddInternal(key, newValue, OID);
							}
						}
						foreach ( KeyValuePair<int, int> itemToRemove in itemsToRemove )
						{
							_fieldPanelNames.RemoveInternal(itemToRemove);
						};
					}
					else
					{
						_fieldPanelNames.ClearInternal();
					}
				}

				// Resource objects are also registered as static non-server entries, which
				// deserialization repeats for them.
				if ( IsResourceObject )
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// Update object type to what actual data object describes.
				// This enables the modeling of subclasses while client is unaware of them.
				UpdateObjectType(Types.ObjectType.PanelMatrix);

				// OnLoadDataComplete runs while IsLoaded is still false, so code that runs from it
				// sees the object as still loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Refresh this Object.
		/// </summary>
		public override void Reload()
		{
			// Fetches fresh data for this OID and loads it through LoadData; for a resource object
			// that is already loaded, LoadData returns at once, so Reload changes nothing.
			using ( new Log4NetRuntimeContextScope("Reload") )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix.Reload()");
				}
				int nCount = 0;
				lock ( LockObject )
				{
					while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// If the inner service is not alive, try reinitializing session
							// before continuing
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
								continue;
							}

							// The server is addressed by OID, parent id and server object id, the
							// same three identifiers every channel call here passes.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return;

						}
						catch ( CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Exception ex )
						{
							Logger.DoLog("PanelMatrix.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion
		#region Non Bound Collection Methods

		/// <summary>
		/// Handler for DictionaryAdding on the ink-spot dictionary. The key must be a
		/// KeyValuePair&lt;int, int&gt; and the value a string, otherwise the casts throw before
		/// the server call. The server's long result is returned. There is no retry loop, so a
		/// channel error skips Commit.
		/// </summary>
		private long OnPanelInkSpotReferencesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelInkSpotReferencesAdding") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						ret = GetChannel().PanelInkSpotReferencesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value, (string)args.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Handler for removing an ink-spot entry; ret stays -1 because the server call returns
		/// nothing, and -1 is what goes back to the dictionary.
		/// </summary>
		private long OnPanelInkSpotReferencesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelInkSpotReferencesRemoving") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						GetChannel().PanelInkSpotReferencesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Handler for clearing the ink-spot dictionary; it makes one server call for the whole
		/// collection and returns -1.
		/// </summary>
		private long OnPanelInkSpotReferencesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelInkSpotReferencesClearing") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					lock ( LockObject )
					{
						GetChannel().PanelInkSpotReferencesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}

		/// <summary>
		/// Handler for adding an omitted-panel entry; the value is cast to bool, so a non-bool
		/// value throws InvalidCastException before the server is called. The server's long result
		/// is returned.
		/// </summary>
		private long OnOmittedPanelsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnOmittedPanelsAdding") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						ret = GetChannel().OmittedPanelsAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value, (bool)args.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Handler for removing an omitted-panel entry; only the two key parts are sent, and -1 is
		/// returned.
		/// </summary>
		private long OnOmittedPanelsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnOmittedPanelsRemoving") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						GetChannel().OmittedPanelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Handler for clearing the omitted-panel dictionary; it makes one server call and returns
		/// -1.
		/// </summary>
		private long OnOmittedPanelsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnOmittedPanelsClearing") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					lock ( LockObject )
					{
						GetChannel().OmittedPanelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}

		/// <summary>
		/// Handler for adding a panel name; the value is cast to string, and the server's long
		/// result is returned to the dictionary.
		/// </summary>
		private long OnPanelNamesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelNamesAdding") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						ret = GetChannel().PanelNamesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value, (string)args.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Handler for removing a panel name by its key pair; it returns -1.
		/// </summary>
		private long OnPanelNamesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelNamesRemoving") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
				KeyValuePair<int, int> key = (KeyValuePair<int, int>)args.Key;

					lock ( LockObject )
					{
						GetChannel().PanelNamesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key, key.Value);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Handler for clearing all panel names; it makes one server call and returns -1.
		/// </summary>
		private long OnPanelNamesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using ( new Log4NetRuntimeContextScope("OnPanelNamesClearing") )
			{
				long ret = -1;
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
				{
					lock ( LockObject )
					{
						GetChannel().PanelNamesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					myTransaction.Commit();
				}
				return ret;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Link to all associated panels.
		/// 
		/// Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to all associated panels.Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public Panel Panel
		{
			// Read-only from outside: Panel changes only through LoadData, create and delete
			// notifications, and update packets.
			get
			{
				return _fieldPanel;
			}
		}

		/// <summary>
		/// Assign the number of rows in the matrix.  Rows in a matrix represent Panels with respect to the y-Axis.
		/// 
		/// Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int Rows
		{
			get
			{
				return _fieldRows;
			}
			// The write goes to the server first; the rollback record and the cached field follow
			// only after the call succeeds. The RangeValue bounds are not checked here, so the
			// value is sent as given.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int Rows") )
				{
					// Setting the current value returns at once: no transaction, no server call
					// and no rollback record.
					if ( _fieldRows.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// Order matters: if the server call throws, neither the
									// rollback record nor the cached field has changed. Example:
									// with Rows at 2, setting 4 sends 4, records 2 with
									// RollbackManager, and then caches 4; an undo writes 2 back.
									GetChannel().set_Rows_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldRows, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows, this);
									_fieldRows = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int Rows: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// The commit runs after the loop. If the attempts run out, it also commits
						// with the cached value unchanged.
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Assign the number of columns in the matrix.  Columns in a matrix represent Panels/Receptacles with respect to the x-Axis.
		/// 
		/// Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int Columns
		{
			get
			{
				return _fieldColumns;
			}
			// Same pattern as Rows: an equal value is skipped, then the server call, then the
			// rollback record of the old value, then the cached field.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int Columns") )
				{
					if ( _fieldColumns.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// If this throws a non-retryable exception, _fieldColumns
									// keeps its old value and the transaction is not committed.
									GetChannel().set_Columns_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldColumns, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns, this);
									_fieldColumns = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int Columns: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Original X position of the panel from which matrix is created.  Default 1
		/// 
		/// X coordinate of the original panel from which matrix is created.  Default: 1
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"X coordinate of the original panel from which matrix is created.  Default: 1")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int OriginalPanelPosX
		{
			get
			{
				return _fieldOriginalPanelPosX;
			}
			// Same pattern as Rows for the original X position; no range attribute is declared
			// here, so any int is sent.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int OriginalPanelPosX") )
				{
					if ( _fieldOriginalPanelPosX.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// The value is sent first, and the old value is recorded for
									// Undo only once the server has accepted it.
									GetChannel().set_OriginalPanelPosX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOriginalPanelPosX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX, this);
									_fieldOriginalPanelPosX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int OriginalPanelPosX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Original Y position of the panel from which matrix is created.  Default 1
		/// 
		/// Y coordinate of the original panel from which matrix is created.  Default: 1
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Y coordinate of the original panel from which matrix is created.  Default: 1")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int OriginalPanelPosY
		{
			get
			{
				return _fieldOriginalPanelPosY;
			}
			// Same pattern as Rows for the original Y position.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int OriginalPanelPosY") )
				{
					if ( _fieldOriginalPanelPosY.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// Server first, then the rollback record of the old value,
									// then the cached field.
									GetChannel().set_OriginalPanelPosY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOriginalPanelPosY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY, this);
									_fieldOriginalPanelPosY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int OriginalPanelPosY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Link to different inkspots on the current panel matrix.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to different inkspots on the current panel matrix.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelInkSpotReferenceCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelInkSpotReferenceCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelInkSpotReferenceCollection_Token3)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> PanelInkSpotReferences
		{
			// Returns the live dictionary, not a copy; it is null only before a constructor or
			// LoadData has created it.
			get
			{
				return _fieldPanelInkSpotReferences;
			}
		}

		/// <summary>
		/// A Link to a list of excluded panels in a panelmatrix by column and row.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A Link to a list of excluded panels in a panelmatrix by column and row.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OmittedPanelCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OmittedPanelCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("bool", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Bool, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OmittedPanelCollection_Token3)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool> OmittedPanels
		{
			// Returns the live omitted-panel dictionary; it is null only before it has been
			// created.
			get
			{
				return _fieldOmittedPanels;
			}
		}

		/// <summary>
		/// Links to a list of uniquely-named panels on a board side or panel (for traceability purposes) .  Note: Not to be confused with IPanel's Name property, which is obsolete.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Links to a list of uniquely-named panels on a board side or panel (for traceability purposes).  Note: Not to be confused with IPanel's Name property, which is obsolete.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelNameCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelNameCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelNameCollection_Token3)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> PanelNames
		{
			// Returns the live panel-names dictionary; it is null only before it has been created.
			get
			{
				return _fieldPanelNames;
			}
		}

		/// <summary>
		/// Duplicate ID
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Duplicate ID")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int DuplicateId
		{
			get
			{
				return _fieldDuplicateId;
			}
			// Same pattern as Rows: an equal value is skipped, then the server write, then the
			// rollback record, then the cached field.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int DuplicateId") )
				{
					if ( _fieldDuplicateId.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// Once the server call succeeds, the old value is handed to
									// RollbackManager so that IUndo.Undo can restore it.
									GetChannel().set_DuplicateId_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDuplicateId, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId, this);
									_fieldDuplicateId = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int DuplicateId: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Assign the number of rows in the panel matrix and assign default names to all panels
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the number of rows in the panel matrix and assign default names to all panels")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int RowsWithNameUpdate
		{
			// Not cached: every read is a server call. The result is 0 when there is no session or
			// when the attempts run out before a successful call.
			get
			{
				using ( new Log4NetRuntimeContextScope("get_int RowsWithNameUpdate") )
				{
					int value = 0;
					int nCount = 0;
					if ( SessionInstance != null )
					{
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									value = GetChannel().get_RowsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int RowsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return value;
				}
			}
			// Sends the value on every call, with no equality check, no rollback record and no
			// write to _fieldRows, so the cached Rows changes only when data returns through
			// LoadData or update notifications.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int RowsWithNameUpdate") )
				{
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									GetChannel().set_RowsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int RowsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Assign the number of columns in the panel matrix and assign default names to all panels
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the number of columns in the panel matrix and assign default names to all panels")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int ColumnsWithNameUpdate
		{
			// Not cached: every read asks the server and gives 0 when there is no session or the
			// attempts run out.
			get
			{
				using ( new Log4NetRuntimeContextScope("get_int ColumnsWithNameUpdate") )
				{
					int value = 0;
					int nCount = 0;
					if ( SessionInstance != null )
					{
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									value = GetChannel().get_ColumnsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int ColumnsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return value;
				}
			}
			// Always sends the value and leaves _fieldColumns unchanged; there is no equality
			// check and no rollback record.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_int ColumnsWithNameUpdate") )
				{
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									GetChannel().set_ColumnsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:int ColumnsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Assign the panel matrix name.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public string Name
		{
			// The name is not cached; each read is a server call, and null is returned when there
			// is no session or no attempt succeeded.
			get
			{
				using ( new Log4NetRuntimeContextScope("get_string Name") )
				{
					string value = null;
					int nCount = 0;
					if ( SessionInstance != null )
					{
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									value = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:string Name: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
					}
					return value;
				}
			}
			// There is no equality check and no cached field, so every assignment is sent to the
			// server.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_string Name") )
				{
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:string Name: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
					// The grandparent reload runs after the commit and outside the transaction
					// scope, so it sees the committed name.
					OnBusinessRuleCheckSetName();
				}
			}
		}
		/// <summary>
		/// Offset X vector relative to the parent object in mm's.
		/// 
		/// The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// 
		/// Default = 0.0 mm.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1.7976931348623157E+308, 1.7976931348623157E+308)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
			// either of those pairs returns early without a server call.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_double OffsetX") )
				{
					if ( _fieldOffsetX.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// Server first, then the rollback record, then the cached
									// field, as in the other scalar setters.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Y vector relative to the parent object in mm's.
		/// 
		/// The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// 
		/// Default = 0.0 mm.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-1.7976931348623157E+308, 1.7976931348623157E+308)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			// Same comparison and ordering as OffsetX.
			set
			{
				using ( new Log4NetRuntimeContextScope("set_double OffsetY") )
				{
					if ( _fieldOffsetY.Equals(value) )
					{
						return;
					}
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// The old Y value is recorded only after the server has
									// accepted the new one.
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Exception ex )
								{
									Logger.DoLog("PanelMatrix:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						myTransaction.Commit();
					}
				}
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Lets you know how many board rows and columns a panel will hold..
		/// </summary>
		/// <param name="plRows">The number of rows in the matrix.</param>
		/// <param name="plColumns">The number of columns in the matrix.</param>
		public void GetMatrixSize(
			out int plRows,
			out int plColumns)
		{
			// Reads the size from the server, not from _fieldRows and _fieldColumns; the out
			// parameters are set to 0 first because C# requires them to be assigned on every path.
			using ( new Log4NetRuntimeContextScope("GetMatrixSize_Long") )
			{
				try
				{
					int lRows = 0;
					int lColumns = 0;
					plRows = 0;
					plColumns = 0;
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// Only communication and socket errors are caught inside the loop;
								// any other exception reaches the outer catch, which logs it and
								// rethrows.
								GetChannel().GetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, out lRows, out lColumns);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
					// If no attempt succeeded, these copy the zeros set above, so a 0 by 0 result
					// can mean the call never reached the server.
					plRows = lRows;
					plColumns = lColumns;
					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.GetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Set the size of the matrix
		/// </summary>
		/// <param name="lRows">Matrix rows</param>
		/// <param name="lColumns">Matrix columns</param>
		public void SetMatrixSize(
			int lRows,
			int lColumns)
		{
			// Sends the new size inside a transaction and runs the business rule only after the
			// commit; _fieldRows and _fieldColumns are not written here.
			using ( new Log4NetRuntimeContextScope("SetMatrixSize_Long") )
			{
				try
				{
					int lRows2 = lRows;
					int lColumns2 = lColumns;
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// The local copies are what go to the server; the original
								// arguments are passed to the business rule after the commit.
								GetChannel().SetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, lRows2, lColumns2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
						myTransaction.Commit();
					}
					// Runs outside the transaction scope, after Commit, so the reload reads the
					// committed size.
					OnSetMatrixSizeBusinessRuleCheck(lRows, lColumns);

					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.SetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// : Method obsolete
		/// </summary>
		public void GetOffset(
			out double pdX,
			out double pdY)
		{
			// Reads the offsets from the server, not from the cached fields; both outputs stay 0.0
			// if no attempt succeeds.
			using ( new Log4NetRuntimeContextScope("GetOffset_Long") )
			{
				try
				{
					double dX = 0.0;
					double dY = 0.0;
					pdX = 0.0;
					pdY = 0.0;
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// Any exception other than a communication or socket error is
								// logged and rethrown by the outer catch.
								GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
					pdX = dX;
					pdY = dY;

					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// : SetOffset method obsolete
		/// </summary>
		public void SetOffset(
			double dX,
			double dY)
		{
			// Sends both offsets in one call; the cached fields are updated afterwards by the
			// business rule, not by this method.
			using ( new Log4NetRuntimeContextScope("SetOffset_Long") )
			{
				try
				{
					double dX2 = dX;
					double dY2 = dY;
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// A successful call marks the service alive; a non-retryable
								// exception leaves the cached offsets unchanged.
								GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dX2, dY2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
						myTransaction.Commit();
					}
					// Runs after the commit. It writes dX and dY into the cached fields and marks
					// this object for reload on rollback.
					OnSetOffsetBusinessRuleCheck(dX, dY);

					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Get the offsets for a specific panel.
		/// </summary>
		/// <remarks>
		/// :Get the offsets for a specific panel.Returns X and Y coordinates
		/// </remarks>
		/// <param name="lrow">1 based row number from top of the board or panel</param>
		/// <param name="lcol">1 based column number from left to right on the board or panel</param>
		public Position GetMatrixPanelOffsets(
			int lrow,
			int lcol)
		{
			// Asks the server for the offsets of one panel; the documentation says the row and
			// column are 1-based, but no range check is made here.
			using ( new Log4NetRuntimeContextScope("GetMatrixPanelOffsets_Long") )
			{
				try
				{
					int lrow2 = lrow;
					int lcol2 = lcol;
					Position ret = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position data = null;
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// data stays null if no attempt succeeds, and then the method
								// returns null.
								data = GetChannel().GetMatrixPanelOffsets_Long(OID_Long, ParentId_Long, ServerObjectId, lrow2, lcol2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
					if ( data != null )
					{
						// The returned Position is wrapped with this matrix as its parent, and the
						// true flag is passed as written.
						ret = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position, Position>(SessionInstance, data, this, true);
					}

					return ret;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.GetMatrixPanelOffsets(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Returns the server's name for the panel at the given row and column, or null when there
		/// is no successful attempt; nothing is cached.
		/// </summary>
		public string GetName(
			int lrow,
			int lcol)
		{
			using ( new Log4NetRuntimeContextScope("GetName_Long") )
			{
				try
				{
					int lRow2 = lrow;
					int lCol2 = lcol;
					string ret = null;
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// The row and column are sent as given; validation, if any,
								// happens on the server.
								ret = GetChannel().GetName_Long(OID_Long, ParentId_Long, ServerObjectId, lRow2, lCol2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
					return ret;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.GetName(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// : Omit all panels.
		/// </summary>
		public void OmitAllPanels()
		{
			// Omits every panel on the server inside a transaction, then refreshes this proxy
			// through the business rule after the commit.
			using ( new Log4NetRuntimeContextScope("OmitAllPanels_Long") )
			{
				try
				{
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// The local omitted-panel dictionary is not changed here; it
								// reflects the server only after a reload or notifications.
								GetChannel().OmitAllPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
						myTransaction.Commit();
					}
					OnOmitAllPanelsBusinessRuleCheck();

					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.OmitAllPanels(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// : Omitting or not omitting a single specified panel or receptacle
		/// </summary>
		/// <param name="nRow">Location of row where panel will be omitted. Each panel has its row and column index: 1..n, because row numbering starts with 1.</param>
		/// <param name="nColumn">Location of column where panel will be omitted. Each panel has its row and column index: 1..n, because row numbering starts with 1.</param>
		/// <param name="bOmit">False if the panel should stay on the panel matrix, true if the panel should be removed</param>
		public void OmitPanel(
			int nRow,
			int nColumn,
			bool bOmit)
		{
			// Sets the omit flag for one panel on the server; the reload after the commit brings
			// the cached state up to date.
			using ( new Log4NetRuntimeContextScope("OmitPanel_Long") )
			{
				try
				{
					int lRow2 = nRow;
					int lCol2 = nColumn;
					bool b2 = bOmit;
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								// The row, column and flag are sent exactly as given, with no
								// local check against Rows or Columns.
								GetChannel().OmitPanel_Long(OID_Long, ParentId_Long, ServerObjectId, lRow2, lCol2, b2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
						myTransaction.Commit();
					}
					OnOmitPanelBusinessRuleCheck(nRow, nColumn, bOmit);

					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.OmitPanel(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Place all panels (all panels are rendered non-omitted, if there were previously omitted ones)
		/// </summary>
		public void PlaceAllPanels()
		{
			// Clears every omission on the server, then reloads after the commit, as OmitAllPanels
			// does.
			using ( new Log4NetRuntimeContextScope("PlaceAllPanels_Long") )
			{
				try
				{
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
					int nCount = 0;
					lock ( LockObject )
					{
						while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// If the inner service is not alive, try reinitializing session
								// before continuing
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
									continue;
								}

								GetChannel().PlaceAllPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch ( CommunicationException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
							}
						}
					}
						myTransaction.Commit();
					}
					OnPlaceAllPanelsBusinessRuleCheck();


					return;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.PlaceAllPanels(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// : returns PanelMatrix
		/// </summary>
		public PanelMatrix Duplicate()
		{
			// Asks the server to duplicate this matrix, reloads this matrix, and wraps the
			// returned data in a proxy with this matrix as parent.
			using ( new Log4NetRuntimeContextScope("Duplicate_Long") )
			{
				try
				{
					PanelMatrix ret = null;
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dataRet = null;
					using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope myTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance) )
					{
						int nCount = 0;
						lock ( LockObject )
						{
							while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
							{
								try
								{
									// If the inner service is not alive, try reinitializing session
									// before continuing
									if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
										continue;
									}

									// dataRet stays null if no attempt succeeds; Reload still
									// runs, and the method then returns null.
									dataRet = GetChannel().Duplicate_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch ( CommunicationException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
								catch ( System.Net.Sockets.SocketException ex )
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
								}
							}
							// Reload takes LockObject again on the same thread, which C# locks
							// allow. It runs inside the transaction, so the refreshed state
							// belongs to the same commit.
							Reload();
							if ( dataRet != null )
							{
								ret = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, dataRet, this, true);
							}
						}
						myTransaction.Commit();
					}
					// The business rule hook gets the last word on the result and currently
					// returns it unchanged.
					ret = OnDuplicateBusinessRuleCheck(ret);
					return ret;
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.Duplicate(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region Internal

		/// <summary>
		/// Tells server about a change in association.
		/// Only works for one to one relationships.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that the association recorded in _aid has changed. There is no
			// transaction scope, and on success, return leaves the loop.
			using ( new Log4NetRuntimeContextScope("OnUpdatedAssociation") )
			{
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix.OnUpdatedAssociation()");
				}
				int nCount = 0;
				lock ( LockObject )
				{
					while ( nCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// If the inner service is not alive, try reinitializing session
							// before continuing
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
								continue;
							}

							// Unlike the other channel calls, the first argument here is
							// ServerObjectId rather than OID_Long; the association id is sent as
							// its int value.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							return;

						}
						catch ( CommunicationException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCount, ex, SessionInstance);
						}
						catch ( System.Exception ex )
						{
							Logger.DoLog("PanelMatrix.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Helper method for getting WCF proxy to processing instruction server.
		/// </summary>
		/// <returns></returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix GetChannel()
		{
			// The channel is looked up by contract name for this proxy's session, so proxies bound
			// to different sessions reach different services.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix>("IPanelMatrix", SessionInstance);
		}


		/// <summary>
		/// The IProxy member returns the same service channel that every remote call here uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{			
					// Dispatches on the association id of the created sub-object; unknown ids go
					// to the custom hook.
					switch ( (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int )
					{
						case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanel:
							// An existing Panel with a real OID is kept; a new instance is made
							// only when there is none or its OID is 0.
							if ( _fieldPanel == null || _fieldPanel.OID_Long == 0 )
							{
								_fieldPanel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Panel>(SessionInstance, notificationCreate, this);
							}
							break;

						case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences:
							// Dictionary notifications are forwarded to the dictionary itself,
							// which must already exist at this point, or a NullReferenceException
							// results.
							_fieldPanelInkSpotReferences.ProcessCreateNotification(notificationCreate);
							break;

						case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels:
							_fieldOmittedPanels.ProcessCreateNotification(notificationCreate);
							break;

						case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames:
							_fieldPanelNames.ProcessCreateNotification(notificationCreate);
							break;

				
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}

		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
				// Checks Panel first, then each dictionary in turn; the first match handles the
				// delete and returns true, and the rest are not asked.
				if ( _fieldPanel != null && _fieldPanel.OID_Long == nDeleteSubObjectOid )
				{
					// The Panel is detached from the named server parent when there is one before
					// the reference is cleared.
					if ( ServerParentNamed != null )
					{
						ServerParentNamed.RemoveSubObject(_fieldPanel);
					}
					_fieldPanel = null;
					return true;
				}
			if ( _fieldPanelInkSpotReferences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
			{
				return true;
			}
			if ( _fieldOmittedPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
			{
				return true;
			}
			if ( _fieldPanelNames.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
			{
				return true;
			}


			// When no shown member owns the OID, the custom hook decides, and its result is
			// returned.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{

			// Each packet is applied on its own; its version goes with the target field, which is
			// passed by ref, so SetVersionAndUpdate writes the field directly.
			foreach ( NotificationUpdatePacket item in notificationUpdate.Packets)
			{
				int nVersion = item.Version;

				switch ( (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)item.PropertyId_Int )
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Panel:
						// NewValue is cast to the field's type. A packet whose value has the wrong
						// type throws InvalidCastException, and later packets are then not
						// applied.
						SetVersionAndUpdate<Panel>(Types.PropertyId.PanelMatrix_Panel, nVersion, ref _fieldPanel, (Panel)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows:
						SetVersionAndUpdate<int>(Types.PropertyId.PanelMatrix_Rows, nVersion, ref _fieldRows, (int)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns:
						SetVersionAndUpdate<int>(Types.PropertyId.PanelMatrix_Columns, nVersion, ref _fieldColumns, (int)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX:
						SetVersionAndUpdate<int>(Types.PropertyId.PanelMatrix_OriginalPanelPosX, nVersion, ref _fieldOriginalPanelPosX, (int)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY:
						SetVersionAndUpdate<int>(Types.PropertyId.PanelMatrix_OriginalPanelPosY, nVersion, ref _fieldOriginalPanelPosY, (int)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId:
						SetVersionAndUpdate<int>(Types.PropertyId.PanelMatrix_DuplicateId, nVersion, ref _fieldDuplicateId, (int)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX:
						SetVersionAndUpdate<double>(Types.PropertyId.PanelMatrix_OffsetX, nVersion, ref _fieldOffsetX, (double)item.NewValue);
						break;

					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY:
						SetVersionAndUpdate<double>(Types.PropertyId.PanelMatrix_OffsetY, nVersion, ref _fieldOffsetY, (double)item.NewValue);
						break;

					default:
						OnCustomProcessUpdateNotification(item);
						break;
				}
			}
		}

		/// <summary>
		/// Attempts to find an object with the given OID.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int overload only widens the OID to long and defers to the long version.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Attempts to find an object with the given OID.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			// The search is done by InternalFindObject. The finally block always logs the outcome;
			// if the search throws, ret is still null, so it logs "did not find" before the
			// exception is rethrown.
			IObject ret = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting PanelMatrix[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				ret = InternalFindObject(nOid);
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ( ret != null )
				{
						Logger.DoLog("PanelMatrix[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
				}
				else
				{
						Logger.DoLog("PanelMatrix[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return ret;
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// The int overload widens to long and defers.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Wraps InternalFindObjectDeep with logging; as in FindObject, an exception is logged
			// as not found in finally and then rethrown.
			using ( new Log4NetRuntimeContextScope("FindObjectDeep") )
			{
				IObject ret = null;
					if ( Logger.IsDebugEnabled )
					{
					Logger.DoLog("Starting PanelMatrix[{1}]:FindObjectDeep({0})", nOid, OID_Long);
					}
				try
				{
					ret = InternalFindObjectDeep(nOid);
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if ( ret != null )
					{
							Logger.DoLog("PanelMatrix[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
					}
					else
					{
							Logger.DoLog("PanelMatrix[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Gets all Child Server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Should we only include those currently loaded?</param>
		/// <param name="nHierarchyLevel">The current hierarchy level (starting at 0 for the Object that has been asked to get its child Server objects).</param>
		/// <param name="dictServerObjects">A dictionary of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase"/> and its associated nHierarchyLevel.</param>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using ( new Log4NetRuntimeContextScope("GetChildServerObjects") )
			{
				// A null dictionary is rejected before anything is logged or walked.
				if ( dictServerObjects == null )
				{
					throw new System.ArgumentNullException("dictServerObjects");
				}
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					// The walk starts at the given level; InternalGetChildServerObjects adds one
					// before visiting children.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The final log runs even after an exception and reports how many entries the
					// dictionary holds at that moment, including those added by earlier callers.
					Logger.DoLog("PanelMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Fills in childObjects with a list of all child SubObjects (recursively).
		/// </summary>
		/// <param name="childObjects">A list of SubObjects that will be filled in with the complete list of child SubObjects.</param>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected up front; otherwise this matrix and its eligible sub-objects
			// are appended to it.
			if ( childObjects == null )
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Attempts to find an object with the given OID.
		/// </summary>
		/// <param name="nServerObjectId">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// The int overload widens to long and defers.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Attempts to find an object with the given OID.
		/// </summary>
		/// <param name="nServerObjectId">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Wraps InternalFindServerObject with the same logging pattern as FindObject.
			IObject ret = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog("Starting PanelMatrix[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				ret = InternalFindServerObject(nServerObjectId);
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ( ret != null )
				{
						Logger.DoLog("PanelMatrix[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
				}
				else
				{
						Logger.DoLog("PanelMatrix[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns if the given OID exists.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>True if Object with given OID exists in the hierarchy.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// The int overload widens to long and defers.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns if the given OID exists.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>True if Object with given OID exists in the hierarchy.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// ret starts as false, so an exception logs false in finally before it is rethrown.
			using ( new Log4NetRuntimeContextScope("IsReferencedInHierarchy") )
			{
				bool ret = false;
				if ( Logger.IsDebugEnabled )
				{
					Logger.DoLog("Starting PanelMatrix[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					ret = InternalIsReferencedInHierarchy(nOid);
				}
				catch ( System.Exception ex )
				{
					Logger.DoLog("PanelMatrix.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("PanelMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
				}
				return ret;
			}
		}


		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read. Its recorded value is boxed, so
			// the cast in each case must match the field type exactly (int for counts and
			// positions, double for offsets), or InvalidCastException is thrown.
			UndoProperty undoProperty=operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = undoProperty.Id;
			object oValue = undoProperty.Value;
			switch (propId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldRows.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldRows;
						// The cached field is restored directly, with no server call, from the old
						// value that the Rows setter gave to RollbackManager.
						this._fieldRows = (int)oValue;
						oValue = oCurrentValue;
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldColumns.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldColumns;
						// Restores the column count recorded by the Columns setter.
						this._fieldColumns = (int)oValue;
						oValue = oCurrentValue;
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldOriginalPanelPosX.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldOriginalPanelPosX;
						// Restores the original X position recorded by its setter.
						this._fieldOriginalPanelPosX = (int)oValue;
						oValue = oCurrentValue;
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldOriginalPanelPosY.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldOriginalPanelPosY;
						// Restores the original Y position recorded by its setter.
						this._fieldOriginalPanelPosY = (int)oValue;
						oValue = oCurrentValue;
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldDuplicateId.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldDuplicateId;
						// Restores the duplicate id recorded by its setter.
						this._fieldDuplicateId = (int)oValue;
						oValue = oCurrentValue;
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldOffsetX;
						// Restores the X offset; the value is unboxed as double, matching what the
						// OffsetX setter recorded.
						this._fieldOffsetX = (double)oValue;
						oValue = oCurrentValue;
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY:
					{
						Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
						object oCurrentValue = this._fieldOffsetY;
						// Restores the Y offset recorded by the OffsetY setter.
						this._fieldOffsetY = (double)oValue;
						oValue = oCurrentValue;
					}
					break;

				default:
					// Property ids not listed above, such as those of the name-update properties,
					// which record no rollback, go to the custom undo hook.
					OnCustomUndo(propId, oValue);
					break;
			}
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// The int overload widens to long and defers.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order: this object, then Panel and its descendants, then the ink-spot,
				// omitted-panel and panel-name dictionaries, then the custom hook; the first match
				// wins.
				if ( this.OID_Long == nOid )
				{
					return this;
				}
				IObject retObj = null;


				if ( _fieldPanel != null )
				{
					if ( _fieldPanel.OID_Long == nOid )
					{
						return _fieldPanel;
					}
					// The Panel's own subtree is searched before any dictionary, so an OID found
					// under Panel is never looked up in the dictionaries.
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanel).InternalFindObject(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldPanelInkSpotReferences != null )
				{
					if ( _fieldPanelInkSpotReferences.OID_Long == nOid )
					{
						return _fieldPanelInkSpotReferences;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalFindObject(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldOmittedPanels != null )
				{
					if ( _fieldOmittedPanels.OID_Long == nOid )
					{
						return _fieldOmittedPanels;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOmittedPanels).InternalFindObject(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldPanelNames != null )
				{
					if ( _fieldPanelNames.OID_Long == nOid )
					{
						return _fieldPanelNames;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelNames).InternalFindObject(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				// Reached only when nothing shown matched; the hook's result, possibly null, is
				// returned.
				retObj = OnInternalFindObject(nOid);
				return retObj;
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// The int overload widens to long and defers.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nOid">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// Same order and rules as InternalFindObject, but each child is asked through its
				// deep variant.
				IObject retObj=null;
				if ( this.OID_Long == nOid )
				{
					return this;
				}


				if ( _fieldPanel != null )
				{
					if ( _fieldPanel.OID_Long == nOid )
					{
						return _fieldPanel;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanel).InternalFindObjectDeep(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldPanelInkSpotReferences != null )
				{
					if ( _fieldPanelInkSpotReferences.OID_Long == nOid )
					{
						return _fieldPanelInkSpotReferences;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalFindObjectDeep(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldOmittedPanels != null )
				{
					if ( _fieldOmittedPanels.OID_Long == nOid )
					{
						return _fieldOmittedPanels;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOmittedPanels).InternalFindObjectDeep(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldPanelNames != null )
				{
					if ( _fieldPanelNames.OID_Long == nOid )
					{
						return _fieldPanelNames;
					}
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelNames).InternalFindObjectDeep(nOid);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				// Falls back to the deep custom hook when no shown member matched.
				retObj = OnInternalFindObjectDeep(nOid);
				return retObj;
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nServerObjectId">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// The int overload widens to long and defers.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="nServerObjectId">OID to search for.</param>
		/// <returns>IObject if found otherwise null.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Unlike the other searches, no OID is compared here; each child is asked in turn,
				// and the first non-null result is returned.
				IObject retObj = null;


				if ( _fieldPanel != null )
				{
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanel).InternalFindServerObject(nServerObjectId);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldPanelInkSpotReferences != null )
				{
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalFindServerObject(nServerObjectId);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldOmittedPanels != null )
				{
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOmittedPanels).InternalFindServerObject(nServerObjectId);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				if ( _fieldPanelNames != null )
				{
					retObj = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelNames).InternalFindServerObject(nServerObjectId);
					if ( retObj != null )
					{
						return retObj;
					}
				}
				retObj = OnInternalFindServerObject(nServerObjectId);
				return retObj;
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Attempts to find an object with the given OID using the cached object.
		/// This method does not attempt to query the server.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Should we only include those currently loaded?</param>
		/// <param name="nHierarchyLevel">The current hierarchy level (starting at 0).</param>
		/// <param name="dictServerObjects">A dictionary of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase"/> and its associated nHierarchyLevel.</param>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are one level deeper than the level passed in: a call at level 0 passes
				// 1 to Panel and each dictionary.
				nHierarchyLevel = nHierarchyLevel + 1;
				// Resource objects are skipped, so their server objects are not collected through
				// this matrix.
				if ( _fieldPanel != null && !_fieldPanel.IsResourceObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanel).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ( _fieldPanelInkSpotReferences != null && !_fieldPanelInkSpotReferences.IsResourceObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ( _fieldOmittedPanels != null && !_fieldOmittedPanels.IsResourceObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOmittedPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ( _fieldPanelNames != null && !_fieldPanelNames.IsResourceObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelNames).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Fills in childObjects with a list of all child SubObjects (recursively).
		/// </summary>
		/// <param name="childObjects">A list of SubObjects that will be filled in with the complete list of child SubObjects.</param>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This matrix is added before its children, so the list runs parent first, depth
				// first; resource and named sub-objects are left out.
				childObjects.Add(this);
				if ( _fieldPanel != null && !_fieldPanel.IsResourceObject && !_fieldPanel.IsNamedObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanel).InternalGetChildSubObjects(childObjects);
				}
				if ( _fieldPanelInkSpotReferences != null && !_fieldPanelInkSpotReferences.IsResourceObject && !_fieldPanelInkSpotReferences.IsNamedObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildSubObjects(childObjects);
				}
				if ( _fieldOmittedPanels != null && !_fieldOmittedPanels.IsResourceObject && !_fieldOmittedPanels.IsNamedObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOmittedPanels).InternalGetChildSubObjects(childObjects);
				}
				if ( _fieldPanelNames != null && !_fieldPanelNames.IsResourceObject && !_fieldPanelNames.IsNamedObject )
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelNames).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns if the given OID exists.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>True if Object with given OID exists in the hierarchy.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns if the given OID exists.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>True if Object with given OID exists in the hierarchy.</returns>
		/// <remarks>This method is used for internal purpose only and could change without notification.</remarks>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Same order as InternalFindObject, but it answers true on the first match instead
				// of returning the object; if nothing matches, the custom hook decides.
				if ( this.OID_Long == nOid )
				{
					return true;
				}


				if ( _fieldPanel != null )
				{
					if ( _fieldPanel.OID_Long == nOid )
					{
						return true;
					}
					else if ( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanel).InternalIsReferencedInHierarchy(nOid) )
					{
						return true;
					}
				}
				if ( _fieldPanelInkSpotReferences != null )
				{
					if ( _fieldPanelInkSpotReferences.OID_Long == nOid )
					{
						return true;
					}
					else if ( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalIsReferencedInHierarchy(nOid) )
					{
						return true;
					}
				}
				if ( _fieldOmittedPanels != null )
				{
					if ( _fieldOmittedPanels.OID_Long == nOid )
					{
						return true;
					}
					else if ( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOmittedPanels).InternalIsReferencedInHierarchy(nOid) )
					{
						return true;
					}
				}
				if ( _fieldPanelNames != null )
				{
					if ( _fieldPanelNames.OID_Long == nOid )
					{
						return true;
					}
					else if ( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPanelNames).InternalIsReferencedInHierarchy(nOid) )
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch ( System.Exception ex )
			{
				Logger.DoLog("PanelMatrix.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
