/*
 * Exposes the editable settings of a CAD import format as proxy properties, each one mirroring a
 * value held by a server object identified by OID. Getters return the locally cached field and
 * make no remote call. Setters share one pattern: skip when the value is unchanged, open a
 * TransactionScope on SessionInstance, and retry the remote set through GetChannel() while the
 * counter stays below SessionInstance.MaxNumberOfRetryAttempts. Only after the server call returns
 * do they record the old value with RollbackManager and update the cache. Communication and socket
 * failures go to ReliableChannelHelper, which receives the retry counter by reference; any other
 * exception is logged and rethrown, leaving the scope uncommitted.
 */
#region Using Directives

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Properties

		/// <summary>
		/// DefaultValue is System.ComponentModel metadata only; it does not assign _fieldTopName,
		/// so the empty-string default holds only if the field itself starts that way.
		/// </summary>
		[Documentation( "Name of a placement list associated with the topside of a board from an imported CAD file." )]
		[RangeValue( 50 )]
		[Model( true )]
		[DefaultValue( "" )]
		[PropertyStereoType( PropertyType.Primitive )]
		public string TopName
		{
			get 
			{
				// Returns the cached copy with no server round trip, so it reflects only what has
				// been written into _fieldTopName.
				return _fieldTopName; 
			}
			set
			{
				// String.Equals is ordinal and case-sensitive, so replacing "Top" with "top" still
				// goes to the server; an identical string returns here before any transaction is
				// opened.
				if(_fieldTopName.Equals( value ))
				{
					return;
				}
				// The scope wraps both the remote set and the rollback record and is disposed on
				// every exit; Commit is reached only when the loop ends without an exception
				// escaping.
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					// Only the ReliableChannelHelper calls below change this counter, through ref,
					// so how many passes the loop makes depends on them.
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// While the session is marked dead and not initializing, this pass
							// makes no remote call; the helper probes the service instead and is
							// handed the counter so it can move it toward the limit.
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The server is updated first; if this call throws, the rollback
								// record and the cache stay untouched, so local state never runs
								// ahead of the server.
								GetChannel().set_TopName( OID, value );
								// Captures the previous value before the assignment below;
								// swapping these two lines would record the new value, and an undo
								// would then restore nothing.
								RollbackManager.Set( _fieldTopName, PropertyId.CadWizardFormat_TopName, this );
								_fieldTopName = value;
								// A call that just succeeded shows the channel works, so the flag
								// is set back to true and later setters skip the alive probe.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							// A communication fault does not leave the loop; the helper updates
							// retry and the loop tries again while the limit allows.
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							// Socket failures are treated exactly like communication faults,
							// keeping the same retry budget.
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							// Any other failure is logged with the property name and rethrown,
							// which disposes the scope without reaching Commit.
							Logger.DoLog("CadWizardFormat:string TopName: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// Runs after a successful break and also once the counter reaches the limit,
					// since both end the loop normally.
					scope.Commit();
				}
			}
		}

		[Documentation( "Name of a placement list associated with the bottom side of a Board from an imported CAD file (not all Boards have bottom sides)." )]
		[RangeValue( 50 )]
		[Model( true )]
		[DefaultValue( "" )]
		[PropertyStereoType( PropertyType.Primitive )]
		public string BottomName
		{
			get 
			{
				return _fieldBottomName; 
			}
			set
			{
				// Reassigning the current name returns here, so it neither opens a transaction nor
				// adds an undo entry.
				if(_fieldBottomName.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The same OID routes this call to the same server object that the
								// top-side setters address.
								GetChannel().set_BottomName( OID, value );
								// The BottomName property id keys the undo entry, so a rollback
								// restores this field and not TopName.
								RollbackManager.Set( _fieldBottomName, PropertyId.CadWizardFormat_BottomName, this );
								_fieldBottomName = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:string BottomName: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		[Documentation( "Corrective rotation required to translate placement list rotation values for the topside of a board imported via CAD file to SIPLACE Pro." )]
		[Model( true )]
		[DefaultValue( RotationDirection.Counterclockwise )]
		public RotationDirection TopRotateDirection
		{
			get 
			{
				return _fieldTopRotateDirection; 
			}
			set
			{
				// Enum equality compares the underlying values, so assigning the direction already
				// held is a no-op.
				if(_fieldTopRotateDirection.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The channel takes the direction as an int, so the cast sends the
								// enum's underlying number while the cache keeps the typed
								// RotationDirection.
								GetChannel().set_TopRotateDirection_Int( OID, (int)value );
								// The undo entry stores the old enum value, not the int sent to
								// the server.
								RollbackManager.Set( _fieldTopRotateDirection, PropertyId.CadWizardFormat_TopRotateDirection, this );
								_fieldTopRotateDirection = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection TopRotateDirection: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// This default is Clockwise while TopRotateDirection declares Counterclockwise; both are
		/// metadata and set neither field.
		/// </summary>
		[Documentation( "Corrective rotation required to translate placement list rotation values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides)." )]
		[Model( true )]
		[DefaultValue( RotationDirection.Clockwise )]
		public RotationDirection BottomRotateDirection
		{
			get 
			{
				return _fieldBottomRotateDirection; 
			}
			set
			{
				// Skipping unchanged values also keeps the undo history free of entries that would
				// restore the same direction.
				if(_fieldBottomRotateDirection.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// Cast to int for the channel, as in the top-side setter; any
								// value the enum variable holds, named or not, is sent as its
								// number.
								GetChannel().set_BottomRotateDirection_Int( OID, (int)value );
								RollbackManager.Set( _fieldBottomRotateDirection, PropertyId.CadWizardFormat_BottomRotateDirection, this );
								_fieldBottomRotateDirection = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:ProxyBizTypes.RotationDirection BottomRotateDirection: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The documented unit is radians, so a value of 90 means ninety radians, not a quarter
		/// turn.
		/// </summary>
		[Documentation( "Corrective angle in radians required to translate placement list data for the top side of a board imported via CAD file to SIPLACE Pro." )]
		[Model( true )]
		[DefaultValue( 0 )]
		[PropertyStereoType( PropertyType.Primitive )]
		public double TopAngleOffset
		{
			get 
			{
				return _fieldTopAngleOffset; 
			}
			set
			{
				// Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
				// NaN over NaN, or -0.0 over 0, returns without a server call.
				if(_fieldTopAngleOffset.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The double is sent as given, with no rounding or range check
								// here.
								GetChannel().set_TopAngleOffset( OID, value );
								RollbackManager.Set( _fieldTopAngleOffset, PropertyId.CadWizardFormat_TopAngleOffset, this );
								_fieldTopAngleOffset = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:double TopAngleOffset: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		[Documentation( "BottomAngleOffset Property (ICadWizardFormat) Corrective angle required to translate placement list data for the bottom side of a Board  imported via CAD file to SIPLACE Pro (not all Boards have bottom sides) ." )]
		[Model( true )]
		[DefaultValue( 0 )]
		[PropertyStereoType( PropertyType.Primitive )]
		public double BottomAngleOffset
		{
			get 
			{
				return _fieldBottomAngleOffset; 
			}
			set
			{
				// Equality is exact: 0.1 + 0.2 differs from 0.3 in binary floating point, so a
				// computed offset that prints the same still triggers a remote set and an undo
				// entry.
				if(_fieldBottomAngleOffset.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// Server first, then rollback record, then cache, so a failed call
								// leaves the cached offset as it was.
								GetChannel().set_BottomAngleOffset( OID, value );
								RollbackManager.Set( _fieldBottomAngleOffset, PropertyId.CadWizardFormat_BottomAngleOffset, this );
								// Updated only after the channel call returned, keeping the cache
								// in step with what the server accepted.
								_fieldBottomAngleOffset = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:double BottomAngleOffset: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		[Documentation( "Converts a placement list associated with the bottom side of a board imported via CAD file to SIPLACE Pro into one associated with the topside of a board.  Default = 0" )]
		[Model( true )]
		[DefaultValue( 0 )]
		[PropertyStereoType( PropertyType.Primitive )]
		public int TopSideOrient
		{
			get 
			{
				return _fieldTopSideOrient; 
			}
			set
			{
				// Plain integer comparison; any int, including negatives, reaches the server
				// unchecked.
				if(_fieldTopSideOrient.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The server receives the raw int; how each number is interpreted
								// is up to the server object.
								GetChannel().set_TopSideOrient( OID, value );
								RollbackManager.Set( _fieldTopSideOrient, PropertyId.CadWizardFormat_TopSideOrient, this );
								_fieldTopSideOrient = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							// Rethrowing keeps the caller informed; the cached value and undo
							// history are unchanged because the failure happened before they were
							// touched.
							Logger.DoLog("CadWizardFormat:int TopSideOrient: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		[Documentation( "Converts a placement list associated with the top side of a board imported via CAD file to SIPLACE Pro into one associated with the bottom side of a board. Default = 0" )]
		[Model( true )]
		[DefaultValue( 0 )]
		[PropertyStereoType( PropertyType.Primitive )]
		public int BottomSideOrient
		{
			get 
			{
				return _fieldBottomSideOrient; 
			}
			set
			{
				if(_fieldBottomSideOrient.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The same remote-first order applies, so a thrown call leaves
								// _fieldBottomSideOrient unchanged.
								GetChannel().set_BottomSideOrient( OID, value );
								// Recorded under its own property id, separate from TopSideOrient,
								// so undoing one side does not revert the other.
								RollbackManager.Set( _fieldBottomSideOrient, PropertyId.CadWizardFormat_BottomSideOrient, this );
								_fieldBottomSideOrient = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:int BottomSideOrient: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		[Documentation( "Treat Consecutive Delimter As One. Default : false" )]
		[Model( true )]
		[DefaultValue( false )]
		[PropertyStereoType( PropertyType.Primitive )]
		public bool TCDAO
		{
			get 
			{
				return _fieldTCDAO; 
			}
			set
			{
				// A bool has two values, so a remote set happens only when the new value flips the
				// stored flag.
				if(_fieldTCDAO.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// Sent as a bool; the TCDAO flag travels under the same name on
								// the channel.
								GetChannel().set_TCDAO( OID, value );
								RollbackManager.Set( _fieldTCDAO, PropertyId.CadWizardFormat_TCDAO, this );
								_fieldTCDAO = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:bool TCDAO: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The "\t" default is a single tab character, and like the other defaults it is metadata
		/// only.
		/// </summary>
		[Documentation( "Field delimiters are characters that enable parsing applications to separate data into necessary categories (e.g., fields).  Examine the CAD file to be imported before assigning a value.  Typically commas, semi-colons, and tabs are used for field-delimiting purposes." )]
		[RangeValue( 50 )]
		[Model( true )]
		[DefaultValue( "\t" )]
		[PropertyStereoType( PropertyType.Primitive )]
		public string FieldDelimiter
		{
			get 
			{
				return _fieldFieldDelimiter; 
			}
			set
			{
				// Comparison is exact and ordinal, so "," and ", " are different delimiters and
				// switching between them calls the server.
				if(_fieldFieldDelimiter.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The delimiter string is passed through as is; a multi-character
								// or empty value is not rejected here.
								GetChannel().set_FieldDelimiter( OID, value );
								RollbackManager.Set( _fieldFieldDelimiter, PropertyId.CadWizardFormat_FieldDelimiter, this );
								_fieldFieldDelimiter = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:string FieldDelimiter: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		[Documentation( "Folder for storing components created during CAD file import." )]
		[RangeValue( 1385 )]
		[Model( true )]
		[DefaultValue( "" )]
		[PropertyStereoType( PropertyType.Primitive )]
		public string ComponentFolder
		{
			get 
			{
				return _fieldComponentFolder; 
			}
			set
			{
				// Folder paths compare ordinally too, so a path differing only by letter case or a
				// trailing separator counts as a change.
				if(_fieldComponentFolder.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// The server object stores the folder value; this proxy only
								// caches the string it sent.
								GetChannel().set_ComponentFolder( OID, value );
								RollbackManager.Set( _fieldComponentFolder, PropertyId.CadWizardFormat_ComponentFolder, this );
								_fieldComponentFolder = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:string ComponentFolder: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// Without this Commit the disposed scope would not make the change permanent
					// in the session's transaction.
					scope.Commit();
				}
			}
		}

		[Documentation( "Folder for storing package forms (also called component shapes) created during CAD file import." )]
		[RangeValue( 1385 )]
		[Model( true )]
		[DefaultValue( "" )]
		[PropertyStereoType( PropertyType.Primitive )]
		public string PackageFormFolder
		{
			get 
			{
				return _fieldPackageFormFolder; 
			}
			set
			{
				// An equal path returns early, before SessionInstance is consulted at all.
				if(_fieldPackageFormFolder.Equals( value ))
				{
					return;
				}
				using ( TransactionScope scope = new TransactionScope( SessionInstance ))
				{
					int retry = 0;
               while( retry < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retry );
							}
							else
							{
								// Retried under the same budget as every other property, counting
								// failed probes and failed calls alike through the helpers.
								GetChannel().set_PackageFormFolder( OID, value );
								RollbackManager.Set( _fieldPackageFormFolder, PropertyId.CadWizardFormat_PackageFormFolder, this );
								_fieldPackageFormFolder = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch( System.ServiceModel.CommunicationException commEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, commEx, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException socketEx )
						{
							ReliableChannelHelper.HandleCommunicationError( ref retry, socketEx, SessionInstance );
						}
						catch( Exception exception )
						{
							Logger.DoLog("CadWizardFormat:string PackageFormFolder: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// Reached after success or after retries run out; an unexpected exception
					// skips it and the scope is disposed uncommitted.
					scope.Commit();
				}
			}
		}
		#endregion
	}
}
