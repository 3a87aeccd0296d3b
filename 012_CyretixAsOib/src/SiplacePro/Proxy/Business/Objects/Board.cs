/*
 * Keeps a client-side proxy of a board in step with a remote service: the fields hold the board's
 * sizes, flags, two side objects, a comment dictionary and a list of external links. Data objects
 * returned by the service pass through LoadData, which copies primitives, reuses or creates side
 * and link proxies, and syncs both collections. Setters and collection-change handlers push each
 * edit over the channel inside a TransactionScope, and setters also record the prior value with
 * RollbackManager so IUndo.Undo can swap it back. Server notifications come back through the
 * Process*Notification methods and update the same fields. Most remote calls run inside one retry
 * loop that checks service liveness first and hands communication errors to ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This object represents a board. It defines the physical properties (height, width length) as
	/// well as the properties of the top and bottom panel.
	/// </summary>
	[System.Serializable]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor( "Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
		"Siemens.SiplacePro.Framework" )]
	public sealed class Board : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,
		Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject,
		System.Runtime.Serialization.IDeserializationCallback,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region AsNamedObjectBase
		/// <summary>
		/// Marked Model(false), so it is left out of the modelled property set; it exposes this
		/// board typed as its NamedObjectBase ancestor for code that needs that type.
		/// </summary>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false ) ]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase
		{
			// No conversion or copy takes place; callers get the same instance, so changes through
			// either reference affect one object.
			get { return this; }
		}
		#endregion

		#region Comment
		/// <summary>
		/// Gets the comment of the board.
		/// </summary>
		/// <value>
		/// The comment.
		/// </value>
		public string Comment
		{
			// The comment is not stored in this class; it is read from the Identity object's
			// UserText, so it changes whenever the identity is reloaded.
			get { return Identity.UserText; }
			// The setter writes straight into Identity.UserText with no retry loop,
			// TransactionScope or rollback record, unlike the other setters in this class.
			set { Identity.UserText = value; }
		}
		#endregion

		#region AllowReducedFiducialMeasurementSteps
		/// <summary>
		/// Starts true to match the DefaultValue attribute below; LoadData leaves it alone, and
		/// only OnLoadData, the update notification and undo overwrite it.
		/// </summary>
		bool _fieldAllowReducedFiducialMeasurementSteps = true;

		/// <summary>
		/// The property is flagged obsolete, so callers get a compiler warning; its undo and
		/// notification handling go through the OnCustom* hooks rather than the main switches.
		/// </summary>
		[System.ComponentModel.DefaultValue( true ) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Allows the optimizer to reduced the amount of measured fiducials from 3 to 2 in case one is not possible to be measured.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.So a new attribute is defined at the board, which allows the user to switch off this behavior. What means at least 3 fiducials have to be measured (if defined)." ) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		[ System.Obsolete( "This property not supported in all SIPLACE Pro Versions. It is only supported in version V10.0 and V11.0. For version 11.1 and above it has been removed." ) ]
		public bool AllowReducedFiducialMeasurementSteps
		{
			get
			{
				return _fieldAllowReducedFiducialMeasurementSteps;
			}
			set
			{
				// Assigning the value it already holds returns here, so no service call, rollback
				// record or transaction is made; setting true on a fresh board does nothing.
				if ( _fieldAllowReducedFiducialMeasurementSteps.Equals( value ) )
				{
					return;
				}

				// All work for this edit is grouped in one TransactionScope on the session; Commit
				// is reached only if the loop ends without a rethrown exception.
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					// Attempts counter shared with the helper methods, which take it by reference
					// and can advance it; the loop ends when it reaches MaxNumberOfRetryAttempts
					// or a successful call breaks out.
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							// When the session has marked the service as down and is not in its
							// start-up phase, no call is tried; the liveness check runs instead
							// and the loop goes round again.
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								// This path does not break, so the next pass tries again once the
								// helper has checked the service and updated the counter.
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// The service is told first; if this call throws, neither the
								// rollback record nor the local field is touched, so the proxy
								// keeps showing the old value. The OID is narrowed to int for this
								// call only.
								GetChannel().set_AllowReducedFiducialMeasurementSteps( (int)OID_Long, value );
								// The old value is recorded before the field is overwritten, under
								// the property id that OnCustomUndo later matches.
								RollbackManager.Set( _fieldAllowReducedFiducialMeasurementSteps, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_AllowReducedFiducialMeasurementSteps, this );
								_fieldAllowReducedFiducialMeasurementSteps = value;
								// A successful call proves the service reachable, so the flag is
								// set back to true for later calls on this session.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							// Communication and socket faults are passed to the helper with the
							// counter, and the loop continues unless the helper stops it.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							// Any other exception is logged at error level and rethrown unchanged,
							// which skips Commit and leaves the field and rollback state as they
							// were before the failed call.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool AllowReducedFiducialMeasurementSteps: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region GetBoardSide
		/// <summary>
		/// Maps the side enum onto the TopSide or BottomSide property; the result is null when
		/// LoadData found no data for that side.
		/// </summary>
		public BoardSide GetBoardSide( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide side )
		{
			switch ( side )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Top:
					return TopSide;
				case Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Bottom:
					return BottomSide;
				// Any value other than Top or Bottom, such as an undefined cast integer, throws
				// NotSupportedException naming the value.
				default:
					throw new System.NotSupportedException( "BoardSide type ["
															+ side
															+ "] is not supported." );
			}
		}
		#endregion


		#region OnLoadData
		/// <summary>
		/// Hook run during base loading; it picks up the one field LoadData in this class does not
		/// copy.
		/// </summary>
		protected override void OnLoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase )
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board data = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board;

			// An object of another data type makes the cast yield null, and the field then keeps
			// its current value.
			if ( data != null )
			{
				_fieldAllowReducedFiducialMeasurementSteps = data.AllowReducedFiducialMeasurementSteps;
			}
		}
		#endregion

		#region OnCustomProcessUpdateNotification
		/// <summary>
		/// Called from the default branch of ProcessUpdateNotification for ids that switch does not
		/// list; only AllowReducedFiducialMeasurementSteps is handled here and other ids are
		/// ignored.
		/// </summary>
		internal override void OnCustomProcessUpdateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet )
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int;

			if ( nPropertyId == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_AllowReducedFiducialMeasurementSteps )
			{
				// Unlike the listed properties, this value is written directly with no version
				// passed to SetVersionAndUpdate. A NewValue that is not a boxed bool throws
				// InvalidCastException.
				_fieldAllowReducedFiducialMeasurementSteps = (bool)packet.NewValue;
			}
		}
		#endregion

		#region OnCustomUndo
		/// <summary>
		/// Fallback for IUndo.Undo: for its own property id it swaps the field with the stored
		/// value and returns the old field value, otherwise returns the value untouched.
		/// </summary>
		internal override object OnCustomUndo( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value )
		{
			if ( propertyId == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_AllowReducedFiducialMeasurementSteps )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllowReducedFiducialMeasurementSteps.ToString() + "] Orig Value = [" + value + "].", "Undo" );


				// Swap example: field true, stored value false; after these three lines the field
				// is false and the method returns true, so the undo record can reverse the change
				// again.
				object valueTemp = _fieldAllowReducedFiducialMeasurementSteps;
				_fieldAllowReducedFiducialMeasurementSteps = (bool)value;
				value = valueTemp;
			}

			// For unknown ids the value comes back as it arrived, so Undo writes the same value
			// back into the undo record.
			return value;
		}
		#endregion

		#region IDeserializationCallback Members
		/// <summary>
		/// Runs after the formatter has rebuilt the object graph, so the board is rebound to a
		/// session before anything else touches it.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( object sender )
		{
			// A deserialized board is attached to the session the static
			// InitializingSessionForDeserialization returns, not to the session it was saved from.
			SetSessionInstance( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization );

			// Only resource objects are registered, and only when a session was actually attached,
			// so a null session skips registration rather than throwing.
			if ( _session != null && IsResourceObject )
			{
				// The board is cached under its OID as a static object, so later lookups by that
				// OID can find this instance.
				_session.ObjectCache.AddStaticObject( OID_Long, this );
			}

			// Parent links are rebuilt last, after the session and cache entry exist.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Attributes

		#region Length

		/// <summary>
		/// Starts at 50, matching DefaultValue; LoadData overwrites it with the service value as
		/// soon as the board is created or loaded.
		/// </summary>
		double _fieldLength = 50;

		/// <summary>
		/// Gets and sets the length of the board.
		/// </summary>
		/// <value>
		/// The length.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Board Length (X) in mm" ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue( 1, 2000 ) ]
		[System.ComponentModel.DefaultValue( 50 ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public double Length
		{
			get
			{
				return _fieldLength;
			}
			set
			{
				// Double.Equals is an exact comparison, so 50.0 set on a board of length 50
				// returns here, while 50.0000001 goes to the service.
				if ( _fieldLength.Equals( value ) )
				{
					return;
				}

				// The setter does no check against the RangeValue bounds; the value is sent to the
				// service as given.
				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// The service is updated before the local state; a throw here
								// leaves the field at its old value and skips the rollback record.
								GetChannel().set_Length_Long( OID_Long, (double) value );
								// Records the pre-change length under Board_Length, the id the
								// Length case in IUndo.Undo handles.
								RollbackManager.Set( _fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Length, this );
								// The field changes only after both the service call and the
								// rollback record succeeded.
								_fieldLength = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					// Commit runs after the loop, whether it ended by a successful break or by the
					// counter reaching the retry limit.
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region Width

		/// <summary>
		/// Starts at 50 to match the DefaultValue attribute; LoadData replaces it with the service
		/// value.
		/// </summary>
		double _fieldWidth = 50;

		/// <summary>
		/// Gets and sets the width of the board.
		/// </summary>
		/// <value>
		/// The width.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Board Width (Y) in mm" ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue( 1, 2000 ) ]
		[System.ComponentModel.DefaultValue( 50 ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public double Width
		{
			get
			{
				return _fieldWidth;
			}
			set
			{
				// Setting 50 on a board already 50 wide returns at once, making no remote call and
				// leaving no undo entry.
				if ( _fieldWidth.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// The width is sent first, then recorded for rollback under
								// Board_Width, then stored locally, the same order as Length.
								GetChannel().set_Width_Long( OID_Long, (double) value );
								RollbackManager.Set( _fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Width, this );
								// Assigned only after the service call and rollback record both
								// succeeded, so a failed call never leaves a local value the
								// service lacks.
								_fieldWidth = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:double Width: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region Height

		/// <summary>
		/// Starts at 1.5 to match the DefaultValue attribute; unlike Length and Width, the
		/// attribute range starts at 0, but the setter checks neither.
		/// </summary>
		double _fieldHeight = 1.5;

		/// <summary>
		/// Gets and sets the height of the board.
		/// </summary>
		/// <value>
		/// The height.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Board Height (Z) in mm" ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue( 0, 100 ) ]
		[System.ComponentModel.DefaultValue( 1.5 ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public double Height
		{
			get
			{
				return _fieldHeight;
			}
			set
			{
				// Setting 1.5 on a board already 1.5 high returns here without a service call or
				// rollback record.
				if ( _fieldHeight.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// Height follows the same order as the other sizes: service call,
								// rollback record under Board_Height, then the local field.
								GetChannel().set_Height_Long( OID_Long, (double) value );
								RollbackManager.Set( _fieldHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Height, this );
								_fieldHeight = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:double Height: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region IsWorkHoldingDevice

		/// <summary>
		/// Defaults to false to match the DefaultValue attribute; LoadData, update notifications
		/// and undo are the other writers.
		/// </summary>
		bool _fieldIsWorkHoldingDevice = false;

		/// <summary>
		/// Gets or sets a value indicating whether this instance is work holding device.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is work holding device; otherwise, <c>false</c>.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "If this flag is set, the board description will hold" ) ]
		[System.ComponentModel.DefaultValue( false ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public bool IsWorkHoldingDevice
		{
			get
			{
				return _fieldIsWorkHoldingDevice;
			}
			set
			{
				// Only a real change reaches the service, so toggling false to false on a new
				// board costs nothing.
				if ( _fieldIsWorkHoldingDevice.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// The bool is sent as is, with no cast, then recorded for rollback
								// under Board_IsWorkHoldingDevice before the field changes.
								GetChannel().set_IsWorkHoldingDevice_Long( OID_Long, value );
								RollbackManager.Set( _fieldIsWorkHoldingDevice, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_IsWorkHoldingDevice, this );
								_fieldIsWorkHoldingDevice = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool IsWorkHoldingDevice: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region Comments

		/// <summary>
		/// Created on the first LoadData and then reused, so it stays null until a load has run;
		/// later loads sync it in place.
		/// </summary>
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;

		/// <summary>
		/// Gets the comments - key value collection.
		/// </summary>
		/// <value>
		/// The comments.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Comments" ) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "int",
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,
			1,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1 ) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "string",
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,
			1,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2 ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection ) ]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)) ]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
		{
			// Getter only: callers edit the dictionary itself, and for non-resource boards those
			// edits reach the service through the OnComments* handlers wired in LoadData.
			get
			{
				return _fieldComments;
			}
		}
		#endregion

		#region UsePanelOffsetForInkspots

		/// <summary>
		/// Defaults to true to match the DefaultValue attribute; the value actually used comes from
		/// LoadData.
		/// </summary>
		bool _fieldUsePanelOffsetForInkspots = true;

		/// <summary>
		/// Gets or sets a value indicating whether [use panel offset for inkspots].
		/// </summary>
		/// <value>
		///   <c>true</c> if [use panel offset for inkspots]; otherwise, <c>false</c>.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "If true, Board Editor will show Inkspot coordinates related to the panel origin." ) ]
		[System.ComponentModel.DefaultValue( true ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public bool UsePanelOffsetForInkspots
		{
			get
			{
				return _fieldUsePanelOffsetForInkspots;
			}
			set
			{
				if ( _fieldUsePanelOffsetForInkspots.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// The new flag is sent first; only then is the old one recorded
								// under Board_UsePanelOffsetForInkspots and the field changed.
								GetChannel().set_UsePanelOffsetForInkspots_Long( OID_Long, value );
								RollbackManager.Set( _fieldUsePanelOffsetForInkspots, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePanelOffsetForInkspots, this );
								_fieldUsePanelOffsetForInkspots = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool UsePanelOffsetForInkspots: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region RequiresTraceInformation

		/// <summary>
		/// Defaults to false to match the DefaultValue attribute until LoadData supplies the
		/// service value.
		/// </summary>
		bool _fieldRequiresTraceInformation = false;

		/// <summary>
		/// Gets or sets a value indicating whether this instance requires trace information.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance requires trace information; otherwise, <c>false</c>.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station" ) ]
		[System.ComponentModel.DefaultValue( false ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public bool RequiresTraceInformation
		{
			get
			{
				return _fieldRequiresTraceInformation;
			}
			set
			{
				if ( _fieldRequiresTraceInformation.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// Same order as the other setters: the service sees the value
								// before the rollback record and local field are written.
								GetChannel().set_RequiresTraceInformation_Long( OID_Long, value );
								RollbackManager.Set( _fieldRequiresTraceInformation, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresTraceInformation, this );
								_fieldRequiresTraceInformation = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool RequiresTraceInformation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region RequiresPCBBarcodeForTraceability

		/// <summary>
		/// Defaults to false to match the DefaultValue attribute until LoadData supplies the
		/// service value.
		/// </summary>
		bool _fieldRequiresPCBBarcodeForTraceability = false;

		/// <summary>
		/// Gets or sets a value indicating whether [requires PCB barcode for traceability].
		/// </summary>
		/// <value>
		///   <c>true</c> if [requires PCB barcode for traceability]; otherwise, <c>false</c>.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station" ) ]
		[System.ComponentModel.DefaultValue( false ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public bool RequiresPCBBarcodeForTraceability
		{
			get
			{
				return _fieldRequiresPCBBarcodeForTraceability;
			}
			set
			{
				if ( _fieldRequiresPCBBarcodeForTraceability.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// Sent first, then recorded under
								// Board_RequiresPCBBarcodeForTraceability, then stored locally.
								GetChannel().set_RequiresPCBBarcodeForTraceability_Long( OID_Long, value );
								RollbackManager.Set( _fieldRequiresPCBBarcodeForTraceability, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresPCBBarcodeForTraceability, this );
								_fieldRequiresPCBBarcodeForTraceability = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool RequiresPCBBarcodeForTraceability: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region EnforcedFiducialCount

		/// <summary>
		/// Starts as Undefined to match the DefaultValue attribute; LoadData sets it from the
		/// integer the service delivers.
		/// </summary>
		Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount _fieldEnforcedFiducialCount = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount.Undefined;

		/// <summary>
		/// Specifies the number of fiducials which are measured for position correction of each panel. There are the following possibilities: Undefined, TwoFiducials, ThreeFiducials. With the parameter Undefined the two or three of the fiducials are measured depending on the defined fiducials. With the parameter TwoFiducials only two fiducials are measured in any case and independent from the number of defined fiducials. With the parameter ThreeFiducials three fiducials are measured in any case and independent from the number of defined fiducials.
		/// </summary>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.This attribute allows the user to switch off this behavior. What means at least 3 or 4 fiducials have to be measured (if defined)." ) ]
		[System.ComponentModel.DefaultValue( Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount.Undefined ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount EnforcedFiducialCount
		{
			get
			{
				return _fieldEnforcedFiducialCount;
			}
			set
			{
				if ( _fieldEnforcedFiducialCount.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// The enum goes over the channel as its integer value, mirroring
								// LoadData, which casts the integer back into the enum.
								GetChannel().set_EnforcedFiducialCount_Int_Long( OID_Long, (int) value );
								RollbackManager.Set( _fieldEnforcedFiducialCount, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_EnforcedFiducialCount, this );
								// The enum value is stored as is; an integer with no named member
								// would still be stored, since the cast does no check.
								_fieldEnforcedFiducialCount = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region ExternalLinks

		/// <summary>
		/// Created on the first LoadData, like the comment dictionary, and then synced in place on
		/// later loads.
		/// </summary>
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy< Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink > _fieldExternalLinks;

		/// <summary>
		/// Gets a collection of external links related to this board.
		/// </summary>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Collection which contains references to external documents." ) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType( "ExternalLink",
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key,
			1,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1 ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection ) ]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)) ]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Getter only: list edits go through the proxy, whose adding, removing, clearing,
				// swapping and moving events call the OnExternalLinks* handlers for non-resource
				// boards.
				return _fieldExternalLinks;
			}
		}
		#endregion

		#region UsePlacementsAsFiducials

		/// <summary>
		/// Defaults to false to match the DefaultValue attribute until LoadData supplies the
		/// service value.
		/// </summary>
		bool _fieldUsePlacementsAsFiducials = false;

		/// <summary>
		/// Gets or sets a value indicating whether [use placements as fiducials].
		/// </summary>
		/// <value>
		///   <c>true</c> if [use placements as fiducials]; otherwise, <c>false</c>.
		/// </value>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True in the special case when placements should be used as fiducials. Default is false. In case placements are used as fiducials the position correction mode rigid body will be used automatically at the station.")]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive ) ]
		public bool UsePlacementsAsFiducials
		{
			get
			{
				return _fieldUsePlacementsAsFiducials;
			}
			set
			{
				if ( _fieldUsePlacementsAsFiducials.Equals( value ) )
				{
					return;
				}

				using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryCount = 0;
					while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
							}
							else
							{
								// Sent first, then recorded under Board_UsePlacementsAsFiducials,
								// then stored; the same order as the other flag setters.
								GetChannel().set_UsePlacementsAsFiducials_Long( OID_Long, value );
								RollbackManager.Set( _fieldUsePlacementsAsFiducials, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePlacementsAsFiducials, this );
								_fieldUsePlacementsAsFiducials = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}

						catch ( System.ServiceModel.CommunicationException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
						}
						catch ( System.Exception e )
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool UsePlacementsAsFiducials: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
							throw;
						}
					}
					autoTransaction.Commit();
				}
			}
		}
		#endregion

		#region IsAnyPanelInkspotPresent
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( false ) ]
		public bool IsAnyPanelInkspotPresent
		{
			// Not cached: every read asks the service through the retry loop, and no
			// TransactionScope is opened since nothing is changed.
			get
			{
				bool result = false;
				int nRetryCount = 0;
				while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
						}
						else
						{
							// The service's answer is the only source; the flag is marked alive
							// and the loop left on success.
							result = GetChannel().get_IsAnyPanelInkspotPresent_Long( OID_Long );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch ( System.ServiceModel.CommunicationException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Exception e )
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board:bool IsAnyPanelInkspotPresent: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				return result;

			}
		}
		#endregion

		#region TopSide
		/// <summary>
		/// Set only by LoadData and update notifications; there is no setter, so callers change the
		/// linked side through the object itself.
		/// </summary>
		BoardSide _fieldTopSide;

		/// <summary>
		/// Top Panel. This object property enables you to link to an existing
		/// BoardSide object, which links to placement, panel, and fiducial information for
		/// the topside of a board.
		/// </summary>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Top Panel. This object property enables you to link to an existing BoardSide object, which links to placement, panel, and fiducial information for the topside of a board." ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite ) ]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)) ]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide TopSide
		{
			get
			{
				// Returns null when the last load carried no top side.
				return _fieldTopSide;
			}
		}
		#endregion

		#region BottomSide
		/// <summary>
		/// Handled exactly like the top side, with its own association id in LoadData and property
		/// id in notifications.
		/// </summary>
		BoardSide _fieldBottomSide;

		/// <summary>
		/// Bottom Panel, enabling you to return an existing BoardSide object, which links to
		/// placement, panel, and fiducial information for the BottomSide of a board.
		/// </summary>
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation
			( "Bottom Panel, enabling you to return an existing BoardSide object, which links to placement, panel, and fiducial information for the BottomSide of a board." ) ]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true) ]
		[ Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType
			( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite ) ]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)) ]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide BottomSide
		{
			get
			{
				// Returns null when the last load carried no bottom side.
				return _fieldBottomSide;
			}
		}
		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Default Constructor. Provided for file-based support.
		/// </summary>
		[System.Obsolete( "This constructor only works when connecting to one SPI adapter. Please use Board(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Board()
		{
			// This constructor uses the default session, as no session is passed to the base
			// constructor; the obsolete marker points callers to the session overloads.
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryCount = 0;
				while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
						}
						else
						{
							// With no folder given, the board is created in the session's
							// temporary folder for boards.
							long nFolderOid = SessionInstance.GetTempFolder( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Board ).OID_Long;
							// The service creates the board and returns its data, which LoadData
							// turns into this proxy's state and cache entry.
							LoadData( GetChannel().CreateFromFolder_Long( nFolderOid ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch ( System.ServiceModel.CommunicationException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Exception e )
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				// Commit follows the loop, so the creation call and its load are grouped in one
				// scope.
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Constructor for an existing folder.
		/// </summary>
		/// <param name="folder">
		/// A <see ref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder" /> object indicating where to create the object.
		/// </param>
		[System.Obsolete( "This constructor only works when connecting to one SPI adapter. Please use BoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Board( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder )
		{
			// Like the constructor above, but the board is created in the folder passed in; a null
			// folder throws when its OID is read.
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryCount = 0;
				while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
						}
						else
						{
							// Creation and loading happen in one step; the returned data sets the
							// OID, fields and collections.
							LoadData( GetChannel().CreateFromFolder_Long( folder.OID_Long ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch ( System.ServiceModel.CommunicationException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Exception e )
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Constructor to set the name of a board object.
		/// </summary>
		/// <param name="strName">New name of the Board object.</param>
		/// <param name="strUserText">New UserText of the Board object.</param>
		[System.Obsolete( "This constructor only works when connecting to one SPI adapter. Please use Board(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Board( string strName, string strUserText )
		{
			// Creates a named board with user text in the temporary board folder of the default
			// session.
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryCount = 0;
				while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
						}
						else
						{
							long nFolderOid = SessionInstance.GetTempFolder( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Board ).OID_Long;
							// The name and user text go to the service in the create call, so no
							// later setter call is needed.
							LoadData( GetChannel().CreateFromFolderWithNameUserText_Long( nFolderOid, strName, strUserText ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch ( System.ServiceModel.CommunicationException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Exception e )
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Constructor to set the name of a board object at the specified folder location.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <param name="strName">New name of the Board object.</param>
		/// <param name="strUserText">New UserText of the Board object.</param>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Board( Folder folder, string strName, string strUserText )
		{
			// Same as the named constructor above but in the given folder rather than the
			// temporary one.
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryCount = 0;
				while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
						}
						else
						{
							// The folder's OID is read inside the loop, so a null folder raises
							// NullReferenceException, which is logged and rethrown.
							LoadData( GetChannel().CreateFromFolderWithNameUserText_Long( folder.OID_Long, strName, strUserText ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch ( System.ServiceModel.CommunicationException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Exception e )
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Constructor to set the name of a board object at the specified folder location.
		/// No userText information is set.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <param name="strName">New name of the board object.</param>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Board( Folder folder, string strName )
		{
			// Creates a named board in the given folder with no user text sent.
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryCount = 0;
				while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
						}
						else
						{
							// Only the name travels with the create call; the user text is
							// whatever the service assigns.
							LoadData( GetChannel().CreateFromFolderWithName_Long( folder.OID_Long, strName ) );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch ( System.ServiceModel.CommunicationException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
					}
					catch ( System.Exception e )
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// The session overloads pass their session to the base constructor, so SessionInstance and
		/// GetChannel work against that session.
		/// </summary>
		public Board(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// The temporary folder is taken from the supplied session, not from a
							// default one.
							long nFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Board).OID_Long;
							LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Board(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Creates the board in the given folder through the supplied session.
		/// </summary>
		public Board(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Board(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Named board with user text, created in the supplied session's temporary board folder.
		/// </summary>
		public Board(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							long nFolderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Board).OID_Long;
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Board(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Named board with user text, created in the given folder through the supplied session.
		/// </summary>
		public Board(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Named board without user text, created in the given folder through the supplied session.
		/// </summary>
		public Board(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}

					catch (System.ServiceModel.CommunicationException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
					}
					catch (System.Exception e)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				autoTransaction.Commit();
			}
		}

		/// <summary>
		/// Constructor only visible within the Proxy DLL. <br></br>
		/// This constructor is only used when deserializing an object in a class derived from ServerObjectBase.
		/// </summary>
		internal Board( long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
		{
			// Loads an existing board by OID instead of creating one; no TransactionScope is
			// opened because nothing is changed on the service.
			Load( nOid );
		}

		/// <summary>
		/// Constructor only visible within the Proxy DLL. <br></br>
		/// This constructor is only used when deserializing an object in a class derived from ServerObjectBase.
		/// </summary>
		internal Board( string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
		{
			// Loads an existing board by its path string, through the same retry loop as loading
			// by OID.
			Load( strPath );
		}

		/// <summary>
		/// Constructor only visible within the Proxy DLL. <br></br>
		/// This constructor is only used by the objectcache when getting the IObject out of data.
		/// </summary>
		internal Board( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
		{
			// No service call: the data is already present, so only LoadData runs.
			LoadData( data );
		}

		/// <summary>
		/// Constructor used when objectcache is getting data.
		/// </summary>
		internal Board( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session ) : base( session )
		{
			// The explicit cast throws InvalidCastException when the named object data is not
			// board data.
			LoadData( (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board)data );
		}
		#endregion

		#region Load
		/// <summary>
		/// Retry wrapper around the service's load by OID; the returned data goes straight into
		/// LoadData.
		/// </summary>
		private void Load( long nOid )
		{
			int nRetryCount = 0;
			while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
					}
					else
					{
						// LoadData runs inside the try, so its own exceptions are handled by the
						// same catch blocks as the service call.
						LoadData( GetChannel().LoadNi_Long( nOid ) );
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}

				catch ( System.ServiceModel.CommunicationException ex )
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
				}
				catch ( System.Net.Sockets.SocketException ex )
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
				}
				catch ( System.Exception e )
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
					throw;
				}
			}
		}
		#endregion

		#region Load
		/// <summary>
		/// Same retry pattern as loading by OID, but the service resolves the board from a path.
		/// </summary>
		private void Load( string strPath )
		{
			int nRetryCount = 0;
			while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
					}
					else
					{
						// Load by path; the returned data carries the OID that LoadData then sets
						// on the proxy.
						LoadData( GetChannel().LoadNi( strPath ) );
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}

				catch ( System.ServiceModel.CommunicationException ex )
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
				}
				catch ( System.Net.Sockets.SocketException ex )
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
				}
				catch ( System.Exception e )
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
					throw;
				}
			}
		}
		#endregion

		#region LoadDataFromBase
		/// <summary>
		/// Called by base code with untyped data; only board data is loaded.
		/// </summary>
		internal override void LoadDataFromBase( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data )
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board baseData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board;

			// Data of another type is ignored here, with no exception or log entry.
			if ( baseData != null )
			{
				LoadData( baseData );
			}
		}
		#endregion

		#region LoadData
		/// <summary>
		/// Central load step: every constructor, reload and base hook ends here, and it is the only
		/// place that creates the collection proxies.
		/// </summary>
		internal void LoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board data )
		{
			// The lock covers the whole load, so two loads on the same board cannot interleave
			// their field and collection updates.
			lock ( LockObject )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Loading Board with OID: {0}", data.OID_Long );

				// A resource object that has been loaded once keeps its state; later calls return
				// before any field changes.
				if ( IsLoaded && IsResourceObject )
				{
					return;
				}

				// Cleared before any change so that IsLoaded is false while the fields are half
				// updated; it is set again only at the end.
				IsLoaded = false;

				// Negative OIDs are looked up in the session's OID map and, when found, the data
				// is rewritten to the mapped OID before it is used.
				if ( data.OID_Long < 0 )
				{
					// A negative OID with no map entry is kept as it is.
					if ( SessionInstance.MapOids.ContainsKey( data.OID_Long ) )
					{
						data.OID_Long = SessionInstance.MapOids[ data.OID_Long ];
					}
				}
				// The OID is set before the base load and the cache entry, so both see the final
				// OID.
				SetOid( data.OID_Long );
				base.LoadData( data );
				// Registered as a named object, so the session cache returns this instance for the
				// OID.
				SessionInstance.ObjectCache.AddNamedObject( OID_Long, this );

				// The primitive fields are overwritten directly, with no rollback record, since
				// they reflect the service state rather than a user edit.
				_fieldLength = data.Length;
				_fieldWidth = data.Width;
				_fieldHeight = data.Height;
				_fieldIsWorkHoldingDevice = data.IsWorkHoldingDevice;
				_fieldUsePanelOffsetForInkspots = data.UsePanelOffsetForInkspots;
				_fieldRequiresTraceInformation = data.RequiresTraceInformation;
				_fieldRequiresPCBBarcodeForTraceability = data.RequiresPCBBarcodeForTraceability;
				// The service sends the fiducial setting as an integer; it is cast back into the
				// enum with no range check.
				_fieldEnforcedFiducialCount = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount)data.EnforcedFiducialCount_Int;
				_fieldUsePlacementsAsFiducials = data.UsePlacementsAsFiducials;

				// A missing top side in the data clears the field below, so GetBoardSide then
				// returns null for Top.
				if ( data.TopSide != null )
				{
					// When the current top side has the same OID and object type as the incoming
					// one, the existing proxy is reloaded in place, so references held by callers
					// stay valid.
					if ( _fieldTopSide != null && _fieldTopSide.OID_Long == data.TopSide.OID_Long && (int)( _fieldTopSide.ObjectType ) == data.TopSide.ObjectType_Int )
					{
						_fieldTopSide.LoadData( data.TopSide );
					}
					else
					{
						// Otherwise a proxy is fetched or created for the data and bound to this
						// board under the top-side association.
						_fieldTopSide = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide, BoardSide>(
							SessionInstance, data.TopSide, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spTopSide, false );
					}
				}
				else
				{
					_fieldTopSide = null;
				}

				// The bottom side is matched the same way as the top side, using the bottom-side
				// association.
				if ( data.BottomSide != null )
				{
					if ( _fieldBottomSide != null && _fieldBottomSide.OID_Long == data.BottomSide.OID_Long && (int)( _fieldBottomSide.ObjectType ) == data.BottomSide.ObjectType_Int )
					{
						_fieldBottomSide.LoadData( data.BottomSide );
					}
					else
					{
						_fieldBottomSide = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide, BoardSide>(
							SessionInstance, data.BottomSide, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spBottomSide, false );
					}
				}
				else
				{
					_fieldBottomSide = null;
				}

				// First load: the comment dictionary is built once and filled; later loads take
				// the sync branches below.
				if ( _fieldComments == null )
				{
					System.Collections.Generic.List<bool> keytypes = new System.Collections.Generic.List<bool>();
					keytypes.Add( false );
					// Resource boards get a dictionary with no association id and no change
					// handlers, so their edits are not sent to the service by this class.
					if ( IsResourceObject )
					{
						_fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(
							SessionInstance, this, false, keytypes );
					}
					else
					{
						// Non-resource boards get a dictionary bound to the comments association,
						// with handlers that forward adds, removes and clears.
						_fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(
							SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spComments, false, keytypes );
						// The handlers are attached only once, at creation, so repeated loads do
						// not subscribe them again.
						_fieldComments.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnCommentsAdding );
						_fieldComments.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnCommentsRemoving );
						_fieldComments.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent( OnCommentsClearing );
					}

					// Each entry maps an int key to a pair of record id and text; a null
					// collection leaves the new dictionary empty.
					if ( data.Comments_CR_Long != null )
					{
						foreach ( System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> pair in data.Comments_CR_Long )
						{
							// AddInternal is used so filling from service data does not raise
							// DictionaryAdding and call the service back.
							_fieldComments.AddInternal( pair.Key, pair.Value.Value, pair.Value.Key );
						}
					}
				}
				else if ( data.Comments_CR_Long != null )
				{
					// Later loads start from the keys the helper selects for removal, then adjust
					// that list as incoming entries are matched.
					System.Collections.Generic.List<int> keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>( ref _fieldComments, data.Comments_CR_Long );

					foreach ( System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> pair in data.Comments_CR_Long )
					{
						int key = pair.Key;
						string newValue = pair.Value.Value;

						long cr = pair.Value.Key;

						// An entry whose key and record id both already exist is left alone; only
						// changed or new records are touched.
						if ( !_fieldComments.ContainsCollectionRecord( key, cr ) )
						{
							// A key present under a different record id is removed and then
							// re-added with the new record. Example: key 3 held under record 11
							// and arriving with record 12 is removed, struck off the removal list
							// and re-added with record 12.
							if ( _fieldComments.ContainsKey( key ) )
							{
								_fieldComments.RemoveInternal( key );
								// The key is struck off the list so the final removal loop does
								// not delete the entry just re-added.
								keysToBeRemoved.Remove( key );
							}
							// Added internally with its record id, so no DictionaryAdding event
							// reaches the service.
							_fieldComments.AddInternal( key, newValue, cr );
						}
					}

					// Whatever is still on the list after matching is removed internally, without
					// calling the service.
					foreach ( int key in keysToBeRemoved )
					{
						_fieldComments.RemoveInternal( key );
					}
				}
				else
				{
					// A null comment collection in later data empties the dictionary without
					// raising the clearing event.
					_fieldComments.ClearInternal();
				}

				// First load: the link list is built once; later loads sync it in place below.
				if ( _fieldExternalLinks == null )
				{
					// Resource boards get an unbound list with no change handlers, matching the
					// comment dictionary.
					if ( IsResourceObject )
					{
						_fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(
							SessionInstance, this, false, false );
					}
					else
					{
						// Non-resource boards bind the list to the external links association and
						// attach all five change handlers once.
						_fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(
							SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spExternalLinks, false, false );
						_fieldExternalLinks.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent( OnExternalLinksAdding );
						_fieldExternalLinks.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent( OnExternalLinksRemoving );
						_fieldExternalLinks.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent( OnExternalLinksClearing );
						_fieldExternalLinks.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent( OnExternalLinksSwapping );
						_fieldExternalLinks.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent( OnExternalLinksMoving );
					}

					// A null link collection leaves the new list empty.
					if ( data.ExternalLinks != null )
					{
						foreach ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks )
						{
							// Each link proxy is fetched or created with the list as its parent,
							// under the external links association.
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink spNonserver = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(
								SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spExternalLinks, false );
							// Added internally, so no ListAdding event calls the service while
							// loading.
							_fieldExternalLinks.AddInternal( spNonserver, -1 );
						}
					}
				}
				else
				{
					if ( data.ExternalLinks != null )
					{
						// Maps positions in the incoming data to existing link proxies that the
						// helper matches, so those can be reused instead of rebuilt.
						System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> newIndexesAndValues = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>( _fieldExternalLinks, data.ExternalLinks );
						// The new order of the list is built here, sized to the incoming count,
						// and matches the incoming data position by position.
						System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> refilledList = new System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>( data.ExternalLinks.Count );
						int dataIndex = 0;

						foreach ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks )
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink spNonserver = null;
							// dataIndex counts incoming items from 0; a match in the map means a
							// proxy already exists for that position.
							if ( newIndexesAndValues.ContainsKey( dataIndex ) )
							{
								spNonserver = newIndexesAndValues[ dataIndex ];
								// Reused proxies are reloaded with the incoming data, so their
								// fields follow the service while their identity stays the same.
								spNonserver.LoadData( item );
							}
							else
							{
								// Positions with no match get a proxy fetched or created under the
								// list, as on first load.
								spNonserver = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(
									SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spExternalLinks, false );
							}
							refilledList.Add( spNonserver );
							++dataIndex;
						}
						// The list takes the refilled order in one internal sync, without raising
						// the list change events.
						_fieldExternalLinks.SyncInternal( refilledList );
					}
					else
					{
						// Null link data on a later load empties the list without raising the
						// clearing event.
						_fieldExternalLinks.ClearInternal();
					}
				}

				// The object type is set after all fields and collections are loaded, just before
				// the completion hook.
				UpdateObjectType( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Board );
				// The hook receives the same data object, so subclasses or the base see the final
				// OID and fields.
				OnLoadDataComplete( data );
				// Set only at the very end; an exception earlier leaves IsLoaded false, so the
				// resource-object early return does not block a retry.
				IsLoaded = true;
			}
		}
		#endregion

		#region ReloadInitialize
		/// <summary>
		/// One attempt with no retry loop or liveness check; any exception, communication errors
		/// included, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				// The board is reloaded by its current OID, so the OID must already be set.
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board data = GetChannel().LoadNi_Long( OID_Long );
				LoadData( data );
				SessionInstance.IsServiceAlive = true;
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Public reload through the retry loop; it refreshes fields and collections from the
		/// service, except for resource boards that LoadData skips once loaded.
		/// </summary>
		public override void Reload()
		{
			int nRetryCount = 0;
			while ( nRetryCount < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
					if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetryCount );
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board data = GetChannel().LoadNi_Long( OID_Long );
						LoadData( data );
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}

				catch ( System.ServiceModel.CommunicationException ex )
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
				}
				catch ( System.Net.Sockets.SocketException ex )
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryCount, ex, SessionInstance );
				}
				catch ( System.Exception e )
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
					throw;
				}
			}
		}
		#endregion

		#region OnCommentsAdding
		/// <summary>
		/// Forwards a dictionary add to the service; the returned long is what the dictionary
		/// receives from this handler.
		/// </summary>
		private long OnCommentsAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				// The key and value are cast from the event args; a key that is not an int or a
				// value that is not a string throws InvalidCastException.
				nRet = GetChannel().CommentsAdd2_Long( OID_Long, (int)args.Key, (string)args.Value );
				autoTransaction.Commit();
			}
			// Returns the service's result, while the remove and clear handlers return -1.
			return nRet;
		}

		/// <summary>
		/// Forwards a dictionary remove for the key in the args; no service value is returned and
		/// the handler yields -1.
		/// </summary>
		private long OnCommentsRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				GetChannel().CommentsRemove_Long( OID_Long, (int)args.Key );
				autoTransaction.Commit();
			}
			return nRet;
		}

		/// <summary>
		/// Forwards a full clear of the comments to the service for this board's OID.
		/// </summary>
		private long OnCommentsClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				GetChannel().CommentsClear_Long( OID_Long );
				autoTransaction.Commit();
			}
			return nRet;
		}
		#endregion

		#region OnExternalLinksAdding
		/// <summary>
		/// Forwards a list add to the service by the link's OID, after checking the item's session.
		/// </summary>
		private long OnExternalLinksAdding( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				// The item's session is checked before the service call, so a link from another
				// session is not sent over this board's channel.
				ValidateObjectSessionInstances( args.Item );
				GetChannel().ExternalLinksAdd_Long( OID_Long, ( (ExternalLink)args.Item ).OID_Long );
				autoTransaction.Commit();
			}
			return nRet;
		}

		/// <summary>
		/// Forwards a list remove by index rather than by OID.
		/// </summary>
		private long OnExternalLinksRemoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				// The index is looked up in the current ExternalLinks list, so the item must still
				// be in it when this handler runs; an item not found gives -1 to the service.
				GetChannel().ExternalLinksRemove_Long( OID_Long, ExternalLinks.IndexOf( (ExternalLink)args.Item ) );
				autoTransaction.Commit();
			}
			return nRet;
		}

		/// <summary>
		/// Forwards a full clear of the links to the service for this board's OID.
		/// </summary>
		private long OnExternalLinksClearing( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				GetChannel().ExternalLinksClear_Long( OID_Long );
				autoTransaction.Commit();
			}
			return nRet;
		}

		/// <summary>
		/// Forwards a swap using the two values carried in the args, passed on unchanged.
		/// </summary>
		private long OnExternalLinksSwapping( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				GetChannel().ExternalLinksSwap_Long( OID_Long, args.Value1, args.Value2 );
				autoTransaction.Commit();
			}
			return nRet;
		}

		/// <summary>
		/// Forwards a move using the two values carried in the args, passed on unchanged.
		/// </summary>
		private long OnExternalLinksMoving( object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args )
		{
			long nRet = -1;
			using ( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope autoTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope( SessionInstance ) )
			{
				GetChannel().ExternalLinksMove_Long( OID_Long, args.Value1, args.Value2 );
				autoTransaction.Commit();
			}
			return nRet;
		}
		#endregion

		#region Service Provider Access Methods
		/// <summary>
		/// Resolves the board service channel through the session manager on each call, so every
		/// remote call uses the channel current for this board's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBoard GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBoard> ( "IBoard", SessionInstance );
		}
		#endregion

		#region GetProxy
		/// <summary>
		/// Hands out the same service channel GetChannel returns, for code that works through the
		/// IProxy interface.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region ProcessCreateNotification
		/// <summary>
		/// Routes a sub-object creation notice by its association id to the matching collection, or
		/// to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate )
		{
			// The raw integer id is cast into AssociationId; ids with no case here go to the
			// default branch.
			switch ( (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spComments:
					_fieldComments.ProcessCreateNotification( notificationCreate );
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Board_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification( notificationCreate );
					break;
				// Other associations, including the side associations, are left to
				// OnCustomProcessCreateNotification.
				default:
					OnCustomProcessCreateNotification( notificationCreate );
					break;
			}
		}
		#endregion

		#region ProcessDeleteSubObjectNotification
		/// <summary>
		/// Asks the comment dictionary first, then the link list, and stops at the first one that
		/// reports the sub-object was handled.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification( long nDeleteSubObjectOid )
		{
			// Both collections are used without a null check, so this needs a completed LoadData,
			// which creates them.
			if ( _fieldComments.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
			{
				return true;
			}
			if ( _fieldExternalLinks.ProcessDeleteSubObjectNotification( nDeleteSubObjectOid ) )
			{
				return true;
			}
			// Only if neither collection handled the OID does the custom hook decide the result.
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}
		#endregion

		#region ProcessUpdateNotification
		/// <summary>
		/// Applies each packet of an update notice in turn; packets for the same property are
		/// applied in the order they arrive.
		/// </summary>
		internal override void ProcessUpdateNotification( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			foreach ( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
				// The packet's version is handed to SetVersionAndUpdate along with the new value
				// for each listed property.
				int version = packet.Version;

				// The integer property id is cast into PropertyId; ids with no case go to
				// OnCustomProcessUpdateNotification.
				switch ( (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int )
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_TopSide:
						// The new value is cast from object; a packet whose value is not of the
						// expected type throws InvalidCastException and stops the remaining
						// packets.
						SetVersionAndUpdate<BoardSide>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_TopSide, version, ref _fieldTopSide, (BoardSide)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_BottomSide:
						SetVersionAndUpdate<BoardSide>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_BottomSide, version, ref _fieldBottomSide, (BoardSide)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Length:
						SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Length, version, ref _fieldLength, (double)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Width:
						SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Width, version, ref _fieldWidth, (double)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Height:
						SetVersionAndUpdate<double>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Height, version, ref _fieldHeight, (double)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_IsWorkHoldingDevice:
						SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_IsWorkHoldingDevice, version, ref _fieldIsWorkHoldingDevice, (bool)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePanelOffsetForInkspots:
						SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePanelOffsetForInkspots, version, ref _fieldUsePanelOffsetForInkspots, (bool)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresTraceInformation:
						SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresTraceInformation, version, ref _fieldRequiresTraceInformation, (bool)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresPCBBarcodeForTraceability:
						SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresPCBBarcodeForTraceability, version, ref _fieldRequiresPCBBarcodeForTraceability, (bool)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_EnforcedFiducialCount:
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_EnforcedFiducialCount, version, ref _fieldEnforcedFiducialCount, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount)packet.NewValue );
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePlacementsAsFiducials:
						SetVersionAndUpdate<bool>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePlacementsAsFiducials, version, ref _fieldUsePlacementsAsFiducials, (bool)packet.NewValue );
						break;
					// AllowReducedFiducialMeasurementSteps and any other unlisted id reach the
					// custom hook, which handles just that one property.
					default:
						OnCustomProcessUpdateNotification( packet );
						break;
				}
			}
		}
		#endregion

		#region FindObject
		/// <summary>
		/// Obsolete int overload; it widens the OID to long and calls the long version.
		/// </summary>
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( int nOid )
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject; the start is logged only at debug level, the
		/// outcome always.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( long nOid )
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;

			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting {1}:FindObject({0})", nOid, ToString() );
			}

			try
			{
				// Looks at this board first and then its sub-objects; exceptions are logged here
				// and rethrown.
				ret = InternalFindObject( nOid );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				// The finally block also runs when the search throws, and then logs the not-found
				// message because the result is still null.
				if ( ret != null )
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{2}.FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, ToString() );
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{1}.FindObject({0}) did not find Object", nOid, ToString() );
				}
			}
			return ret;
		}
		#endregion

		#region FindObjectDeep
		/// <summary>
		/// Obsolete int overload; widens the OID and calls the long version.
		/// </summary>
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( int nOid )
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep with the same start, error and outcome
		/// logging as FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( long nOid )
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;

			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting {1}:FindObjectDeep({0})", nOid, ToString() );
			}

			try
			{
				ret = InternalFindObjectDeep( nOid );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if ( ret != null )
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{2}.FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, ToString() );
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{1}.FindObjectDeep({0}) did not find Object", nOid, ToString() );
				}
			}
			return ret;
		}
		#endregion

		#region GetChildServerObjects
		/// <summary>
		/// Collects the server objects under this board into the caller's dictionary, keyed by
		/// object with their hierarchy level as the value.
		/// </summary>
		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
		{
			// Checked before logging, so a null dictionary throws ArgumentNullException before the
			// finally block could read its Count.
			if ( dictServerObjects == null )
			{
				throw new System.ArgumentNullException( "dictServerObjects" );
			}

			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString() );
			}

			try
			{
				InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				// Logged in finally, so the count is written even when the collection step threw.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count );
			}
		}
		#endregion

		#region GetChildSubObjects
		/// <summary>
		/// Fills the caller's list with sub-objects; a null list throws ArgumentNullException
		/// before any search.
		/// </summary>
		public override void GetChildSubObjects( System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects )
		{
			if ( childObjects == null )
			{
				throw new System.ArgumentNullException( "childObjects" );
			}
			try
			{
				InternalGetChildSubObjects( childObjects );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region FindServerObject
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( int nServerObjectId )
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same start, error and outcome
		/// logging as the other find methods.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( long nServerObjectId )
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;

			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
			}

			try
			{
				ret = InternalFindServerObject( nServerObjectId );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				if ( ret != null )
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, ToString() );
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString() );
				}
			}
			return ret;
		}
		#endregion

		#region IsReferencedInHierarchy
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy( int nOid )
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy; the result is logged in finally,
		/// as false if the search threw.
		/// </summary>
		public override bool IsReferencedInHierarchy( long nOid )
		{
			bool bRet = false;

			if ( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString() );
			}

			try
			{
				bRet = InternalIsReferencedInHierarchy( nOid );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, ToString() );
			}
			return bRet;
		}
		#endregion

		#region Undo
		/// <summary>
		/// Applies the first property of the undo operation by swapping the field with the stored
		/// value, then writes the replaced value back into the operation so the same step can be
		/// reversed again.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation )
		{
			//
			// we have to ask our self if the operation can be performed by current object.
			// if yes just do it...
			// if no return false...
			//
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty propertyToUndo = operation[ 0 ];
			// Only the first entry of the operation is read; any further entries are not handled
			// here.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyID = propertyToUndo.Id;
			object value = propertyToUndo.Value;

			// Each listed id swaps its field; the remaining ids go to OnCustomUndo, which only
			// knows AllowReducedFiducialMeasurementSteps.
			switch ( propertyID )
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Length:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldLength + "] Orig Value = [" + value + "].", "Undo" );
					// Example: the length was changed from 50 to 80, so the stored value is 50.
					// After the swap the field is 50 and the value written back is 80.
					object lengthValueTemp = _fieldLength;
					// The field is written directly, with no service call, rollback record or
					// transaction.
					_fieldLength = (double)value;
					value = lengthValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Width:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldWidth + "] Orig Value = [" + value + "].", "Undo" );
					object widthValueTemp = _fieldWidth;
					_fieldWidth = (double)value;
					value = widthValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_Height:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldHeight + "] Orig Value = [" + value + "].", "Undo" );
					object heightValueTemp = _fieldHeight;
					_fieldHeight = (double)value;
					value = heightValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_IsWorkHoldingDevice:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldIsWorkHoldingDevice.ToString() + "] Orig Value = [" + value + "].", "Undo" );
					// The bool cases follow the same swap: with the field true and stored false,
					// the field becomes false and true goes back into the record.
					object isWorkHoldingDeviceValueTemp = _fieldIsWorkHoldingDevice;
					_fieldIsWorkHoldingDevice = (bool)value;
					value = isWorkHoldingDeviceValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePanelOffsetForInkspots:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldUsePanelOffsetForInkspots.ToString() + "] Orig Value = [" + value + "].", "Undo" );
					object usePanelOffsetForInkspotsValueTemp = _fieldUsePanelOffsetForInkspots;
					_fieldUsePanelOffsetForInkspots = (bool)value;
					value = usePanelOffsetForInkspotsValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresTraceInformation:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldRequiresTraceInformation.ToString() + "] Orig Value = [" + value + "].", "Undo" );
					object requiresTraceInformationValueTemp = _fieldRequiresTraceInformation;
					_fieldRequiresTraceInformation = (bool)value;
					value = requiresTraceInformationValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_RequiresPCBBarcodeForTraceability:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldRequiresPCBBarcodeForTraceability.ToString() + "] Orig Value = [" + value + "].", "Undo" );
					object requiresPcbBarcodeForTraceabilityValueTemp = _fieldRequiresPCBBarcodeForTraceability;
					_fieldRequiresPCBBarcodeForTraceability = (bool)value;
					value = requiresPcbBarcodeForTraceabilityValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_EnforcedFiducialCount:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldEnforcedFiducialCount + "] Orig Value = [" + value + "].", "Undo" );
					// The enum value is boxed so it can be handed back through the object-typed
					// record.
					object enforcedFiducialCountValueTemp = _fieldEnforcedFiducialCount;
					_fieldEnforcedFiducialCount = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount)value;
					value = enforcedFiducialCountValueTemp;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Board_UsePlacementsAsFiducials:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Object ["
																	+ ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyID + "] Value ] [" + _fieldUsePlacementsAsFiducials.ToString() + "] Orig Value = [" + value + "].", "Undo" );
					object usePlacementsAsFiducialsValueTemp = _fieldUsePlacementsAsFiducials;
					_fieldUsePlacementsAsFiducials = (bool)value;
					value = usePlacementsAsFiducialsValueTemp;
					break;
				// Ids that have no case and that OnCustomUndo does not recognise, such as the
				// board side ids, come back unchanged, so the record is rewritten with the same
				// value.
				default:
					value = OnCustomUndo( propertyID, value );
					break;
			}
			// Writing the swapped-out value back lets a second pass through this method restore
			// the state before the first undo.
			propertyToUndo.Value = value;
		}
		#endregion

		#region InternalFindObject
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( int nOid )
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Returns this board for its own OID; otherwise the search goes on through
		/// InternalFindSubObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( long nOid )
		{
			try
			{
				// The board's own OID is tested first, so it wins over any sub-object with the
				// same OID.
				if ( OID_Long == nOid )
				{
					return this;
				}
				return InternalFindSubObject( nOid );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( int nOid )
		{
			return InternalFindObjectDeep( (long)nOid );
		}

		/// <summary>
		/// Depth-first search: this board, then the top side, bottom side, comments and links, each
		/// checked by its own OID and then searched within, and last the subclass hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( long nOid )
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject spRetObj = null;
				if ( OID_Long == nOid )
				{
					return this;
				}
				// A missing side is skipped; the first match anywhere in the order ends the
				// search, so earlier branches take precedence.
				if ( _fieldTopSide != null )
				{
					if ( _fieldTopSide.OID_Long == nOid )
					{
						return _fieldTopSide;
					}
					// The side is searched within through the InternalIObject interface, so the
					// call follows its own order.
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide ).InternalFindObjectDeep( nOid );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				if ( _fieldBottomSide != null )
				{
					if ( _fieldBottomSide.OID_Long == nOid )
					{
						return _fieldBottomSide;
					}
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide ).InternalFindObjectDeep( nOid );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				// The comment dictionary and the link list are themselves objects with OIDs, so
				// either one can be the result of a search.
				if ( _fieldComments != null )
				{
					if ( _fieldComments.OID_Long == nOid )
					{
						return _fieldComments;
					}
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments ).InternalFindObjectDeep( nOid );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				if ( _fieldExternalLinks != null )
				{
					if ( _fieldExternalLinks.OID_Long == nOid )
					{
						return _fieldExternalLinks;
					}
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks ).InternalFindObjectDeep( nOid );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				// just to have a hook if sub-classes want to have additional lookup for object that are not part of persistent tree
				spRetObj = OnInternalFindObjectDeep( nOid );
				return spRetObj;
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( int nServerObjectId )
		{
			return InternalFindServerObject( (long)nServerObjectId );
		}

		/// <summary>
		/// Unlike the deep search, the children's own OIDs are not compared here; each child is
		/// asked to search itself, then the subclass hook runs.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( long nServerObjectId )
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject spRetObj = null;
				if ( OID_Long == nServerObjectId )
				{
					return this;
				}
				// A null child is skipped; the first non-null result wins, in the order top side,
				// bottom side, comments, links.
				if ( _fieldTopSide != null )
				{
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide ).InternalFindServerObject( nServerObjectId );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				if ( _fieldBottomSide != null )
				{
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide ).InternalFindServerObject( nServerObjectId );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				if ( _fieldComments != null )
				{
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments ).InternalFindServerObject( nServerObjectId );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				if ( _fieldExternalLinks != null )
				{
					spRetObj = ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks ).InternalFindServerObject( nServerObjectId );
					if ( spRetObj != null )
					{
						return spRetObj;
					}
				}
				// just to have a hook if sub-classes want to have additional lookup for object that are not part of persistent tree
				spRetObj = OnInternalFindServerObject( nServerObjectId );
				return spRetObj;
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects
		/// <summary>
		/// Adds the server objects below this board to the dictionary, one level deeper than the
		/// level passed in.
		/// </summary>
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
		{
			try
			{
				// The level is raised once before any child is visited, so all four children
				// report the same level. Called with 0, each child receives 1.
				++nHierarchyLevel;

				// Children that are resource objects are skipped, so they and anything below them
				// are not collected through this board.
				if ( _fieldTopSide != null && !_fieldTopSide.IsResourceObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				if ( _fieldBottomSide != null && !_fieldBottomSide.IsResourceObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				if ( _fieldComments != null && !_fieldComments.IsResourceObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				if ( _fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks ).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}
				// The subclass hook receives the raised level as well.
				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects
		/// <summary>
		/// Gathers sub-objects from the children that are neither resource objects nor named
		/// objects, then runs the subclass hook.
		/// </summary>
		public override void InternalGetChildSubObjects( System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects )
		{
			try
			{
				// Named or resource children are skipped, so they are not listed as sub-objects of
				// this board.
				if ( _fieldTopSide != null && !_fieldTopSide.IsResourceObject && !_fieldTopSide.IsNamedObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide ).InternalGetChildSubObjects( childObjects );
				}
				if ( _fieldBottomSide != null && !_fieldBottomSide.IsResourceObject && !_fieldBottomSide.IsNamedObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide ).InternalGetChildSubObjects( childObjects );
				}
				if ( _fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments ).InternalGetChildSubObjects( childObjects );
				}
				if ( _fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject )
				{
					( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks ).InternalGetChildSubObjects( childObjects );
				}
				OnInternalGetChildSubObjects( childObjects );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy
		[ System.Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy( int nOid )
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// True as soon as this board, a child's own OID or anything inside a child matches,
		/// checked in the order top side, bottom side, comments, links.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy( long nOid )
		{
			try
			{
				// A match on the board itself counts as referenced, so asking with the board's own
				// OID always returns true.
				if ( OID_Long == nOid )
				{
					return true;
				}
				if ( _fieldTopSide != null )
				{
					if ( _fieldTopSide.OID_Long == nOid )
					{
						return true;
					}
					if ( ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true;
					}
				}
				if ( _fieldBottomSide != null )
				{
					if ( _fieldBottomSide.OID_Long == nOid )
					{
						return true;
					}
					if ( ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true;
					}
				}
				if ( _fieldComments != null )
				{
					if ( _fieldComments.OID_Long == nOid )
					{
						return true;
					}
					if ( ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true;
					}
				}
				if ( _fieldExternalLinks != null )
				{
					if ( _fieldExternalLinks.OID_Long == nOid )
					{
						return true;
					}
					if ( ( (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks ).InternalIsReferencedInHierarchy( nOid ) )
					{
						return true;
					}
				}
				// if sub-classes found a reference they return true we will do it here too...
				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch ( System.Exception e )
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Board.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e );
				throw;
			}
		}
		#endregion
	}
}
