/*
 * Mirrors a board side's layout properties that live on a remote service. Each getter returns a
 * locally cached field, and each setter pushes a changed value to the server before updating that
 * cache. Every setter follows the same sequence. It skips unchanged values, opens a
 * TransactionScope on the session and takes LockObject. It then loops on the channel's matching
 * set_..._Long call until the call succeeds or the session's retry limit is reached. After a
 * successful write, the old value goes to RollbackManager, the field is overwritten, the session
 * is marked alive and the scope is committed.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
        #region Properties
		
		/// <summary>
		/// Y offset in millimetres, according to the attribute text. RangeValue(-2000, 2000) and
		/// DefaultValue(0) are metadata only: the setter below never tests the value against that
		/// range, so a value such as 2500 is sent to the server unchanged.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-2000,2000)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector from object\'s origin to 0 point of current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes. The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY
		{
			// Reads only the cached field and never contacts the server, so it returns whatever
			// was last stored in _fieldOffsetZeroPointY.
			get
			{
				return this._fieldOffsetZeroPointY;
			}
			set
			{
				// Wraps the whole setter in a disposable logging context named after the property;
				// as a using block, it is disposed on every exit path, including the early return
				// and rethrown exceptions.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointY"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldOffsetZeroPointY).Equals(value) )
					{
						// Equal values stop here: no transaction is opened, no server call is made
						// and nothing is recorded for rollback. double.Equals treats NaN as equal
						// to NaN and 0.0 as equal to -0.0, so either pair also skips the write.
						return;
					}
					// Groups the server write and the rollback record into one session
					// transaction. Commit is called only when control leaves the retry loop
					// normally, so an exception thrown out of the loop disposes the scope without
					// committing.
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						// Counts attempts for this one set and starts at zero on every call. It is
						// passed by ref to both helpers so they can advance it. With a
						// MaxNumberOfRetryAttempts of zero the loop body never runs, so neither
						// the server nor the field is updated, yet Commit still runs.
						var retries = 0;
                        // Serialises every setter in this class that shares LockObject, so a
                        // server write and its cache update cannot interleave with another
                        // thread's. The lock is held across every remote attempt and retry, so a
                        // slow call blocks the other setters until it finishes.
                        lock (this.LockObject)
                        {
                            // The loop ends in one of three ways: break after a successful write,
                            // an exception rethrown by the generic catch, or retries no longer
                            // being below the limit. The last case leaves the field unchanged and
                            // still reaches Commit.
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session flags the service as dead and is not
                                    // initializing, this pass only calls ForceCheckAlive. The
                                    // write is tried on a later pass, once IsServiceAlive or
                                    // IsInitializing reads true. During initialization the write
                                    // is attempted even while the service is flagged dead.
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Gets retries by ref, so probing the connection can count
                                        // toward the same limit that bounds failed writes.
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // The server is written first, addressing the object by
                                    // OID_Long, ParentId_Long and ServerObjectId. If this call
                                    // throws, the next three lines are skipped: the cache and the
                                    // rollback record stay untouched, and the catch blocks decide
                                    // whether another pass runs.
                                    this.GetChannel().set_OffsetZeroPointY_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Records the previous value, boxed, under
                                        // PropertyId.BoardSide_OffsetZeroPointY before the field
                                        // is overwritten. Moving this line below the assignment
                                        // would record the new value in place of the old one.
                                        RollbackManager.Set((object)(this._fieldOffsetZeroPointY), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY, this);
                                    // The cache changes only after the server accepted the value
                                    // and the old value was recorded, so it never holds a value
                                    // the server refused.
                                    this._fieldOffsetZeroPointY = value;
										// A successful call counts as proof the connection works,
										// so the next setter goes straight to the write instead of
										// the ForceCheckAlive path.
										SessionInstance.IsServiceAlive = true;
										// Leaves the retry loop; control passes out of the lock
										// and on to scope.Commit.
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									// Communication faults are treated as retryable. The helper
									// receives the exception, the session and retries by ref, and
									// the loop runs again while retries stays below the limit.
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									// Raw socket errors get the same retry handling as
									// service-model communication errors.
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									// Any other exception is logged at Error level and rethrown
									// without a retry. Because it leaves the using block,
									// scope.Commit is skipped.
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:double OffsetZeroPointY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									// A bare throw keeps the original stack trace for the caller.
									throw;
								}
							}
						}
						// Reached after a successful write or after the retry limit is used up; in
						// both cases the transaction is committed.
						scope.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Placement skip flag, default false. Because the early check compares bools, only a real
		/// toggle from false to true, or back, reaches the server.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Omit
		{
			get
			{
				return this._fieldOmit;
			}
			set
			{
				// Same setter sequence as OffsetZeroPointY; only the channel method, the payload
				// type and the rollback key differ.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Omit"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldOmit).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the service is flagged dead outside initialization,
                                    // toggling Omit only triggers probing until a pass finds the
                                    // service usable.
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // The bool is sent as is; if this call fails, _fieldOmit keeps
                                    // its previous state.
                                    this.GetChannel().set_Omit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The PropertyId.BoardSide_Omit key ties the recorded old
                                        // flag to this property in the rollback log.
                                        RollbackManager.Set((object)(this._fieldOmit), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Omit, this);
                                    this._fieldOmit = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									// The message names the property and its type, which
									// identifies the failing setter in the log.
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool Omit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits even when every attempt failed with a connection error, because
						// that path exits the loop without throwing.
						scope.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Read-only collection with no setter. No transaction, lock or retry runs here, and the
		/// attributes mark it as a Barcode collection keyed by PropertyId.BarcodeCollection_Token1.
		/// Callers change barcodes through the returned ListProxy, not by replacing it.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Pointer to the interface of the Barcode collection")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Barcode", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BarcodeCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Barcode> Barcodes
		{
			get
			{
				// Returns the field as stored, with no server call on read.
				return this._fieldBarcodes;
			}
		}
		
		/// <summary>
		/// Display colour of the board side. Its DefaultValue attribute is given as a null string,
		/// not a Color value.
		/// </summary>
		[System.ComponentModel.DefaultValue((string)null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color in SIPLACE Pro Desk. (RGB)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
		{
			get
			{
				return this._fieldColor;
			}
			set
			{
				// Equality uses Color.Equals, which compares the known-colour state and name as
				// well as ARGB. Color.Red and Color.FromArgb(255, 0, 0) therefore count as
				// different, and setting one over the other still makes a server call.
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldColor).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // The Color struct is passed to the channel directly, unlike
                                    // the enum properties, which are cast to int.
                                    this.GetChannel().set_Color_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Boxes the old Color for the rollback record before the
                                        // cache is replaced.
                                        RollbackManager.Set((object)(this._fieldColor), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Color, this);
                                    this._fieldColor = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									// Logged with the full type name so that failures in this
									// setter can be told apart from the others in this class.
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		/// Coordinate system of the board side, default Right0. Enum Equals compares the underlying
		/// values, so only a different member triggers a write.
		/// </summary>
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys.Right0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coordinate system, distinguishes an object\'s particular type of coordinate system (e.g., how the bottom side of a Board is mirrored).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys CoordSys
		{
			get
			{
				return this._fieldCoordSys;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.CoordSys CoordSys"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldCoordSys).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // The _Int channel variant takes the numeric value. The cast
                                    // means an int that is not a defined CoordSys member is still
                                    // sent as its number.
                                    this.GetChannel().set_CoordSys_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                        // Records the enum value itself, not the int that went
                                        // over the channel.
                                        RollbackManager.Set((object)(this._fieldCoordSys), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CoordSys, this);
                                    this._fieldCoordSys = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									// Non-connection failures are logged and rethrown; the enum
									// field keeps its previous value.
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBizTypes.CoordSys CoordSys: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		/// Solder paste thickness in millimetres, according to the attribute text, default 0.25.
		/// RangeValue(0, 0.999) is not checked in the setter, so 1.5 would be sent to the server
		/// unchanged.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,0.999)]
		[System.ComponentModel.DefaultValue(0.25)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness of the solder paste on the pads in mm\'s (for Coplanarity purposes).Note: Coplanarity is an option that checks gull-wing components for bent leads while a pad is conductive portion of a board typically used for the connection/attachment of components via leads.  Bent leads may result in a faulty/non-existent connection between a component lead and a pad given the specified thickness of solder paste.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Standoff
		{
			get
			{
				return this._fieldStandoff;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Standoff"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldStandoff).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // Only this call can reject an out-of-range standoff; the
                                    // proxy itself imposes no limit.
                                    this.GetChannel().set_Standoff_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // Old standoff stored under PropertyId.BoardSide_Standoff
                                        // so the earlier thickness can be restored from the
                                        // rollback log.
                                        RollbackManager.Set((object)(this._fieldStandoff), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Standoff, this);
                                    this._fieldStandoff = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:double Standoff: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		/// Distance from the board's front edge to the print area, range 0 to 510 per attribute,
		/// default 0. As with the other numeric properties, the setter does not enforce the range.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,510)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Sets the distance from the front edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PrintFrontLimit
		{
			get
			{
				return this._fieldPrintFrontLimit;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double PrintFrontLimit"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldPrintFrontLimit).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // Sent through set_PrintFrontLimit_Long; PrintRearLimit has
                                    // its own channel method and its own rollback key, so the two
                                    // limits are written and recorded separately.
                                    this.GetChannel().set_PrintFrontLimit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set((object)(this._fieldPrintFrontLimit), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintFrontLimit, this);
                                    this._fieldPrintFrontLimit = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:double PrintFrontLimit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit follows the lock block, so the lock is already released when the
						// transaction commits.
						scope.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Distance from the rear edge to the print area; same range, default and setter sequence
		/// as PrintFrontLimit.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,510)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Sets the distance from the rear edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PrintRearLimit
		{
 			// Returns the cached rear limit without a server round trip.
 			get
			{
                return this._fieldPrintRearLimit;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double PrintRearLimit"))
				{
					// Bail out when new value is same as current value.
					if  ( (this. _fieldPrintRearLimit).Equals(value) )
					{
						// An unchanged rear limit returns before any transaction or lock.
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {

						// Same bounded loop as the other setters; only the indentation differs.
						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                // A failure here leaves _fieldPrintRearLimit at its old value, so
                                // the front and rear limits in the cache can only diverge through
                                // separate successful sets.
                                this.GetChannel().set_PrintRearLimit_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set((object)(this._fieldPrintRearLimit), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintRearLimit, this);
                                this._fieldPrintRearLimit = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
							}
							catch (System.Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:double PrintRearLimit: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
                        }
						// Committed after the lock is released, as in every other setter here.
						scope.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Name of a global inkspot, default an empty string; RangeValue(50) is given a single
		/// argument and is not checked in the setter.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Stores a reference to a global inkspot via its name.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string GlobalInkSpotRef
		{
			get
			{
				return this._fieldGlobalInkSpotRef;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string GlobalInkSpotRef"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldGlobalInkSpotRef).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // The name is passed as given, with no trimming or length
                                    // check.
                                    this.GetChannel().set_GlobalInkSpotRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        // The previous name, which may be the empty default, is
                                        // recorded for rollback.
                                        RollbackManager.Set((object)(this._fieldGlobalInkSpotRef), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_GlobalInkSpotRef, this);
                                    this._fieldGlobalInkSpotRef = value;
										SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:string GlobalInkSpotRef: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
		/// Transparency flag, default false; like Omit, only a real toggle reaches the server.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Transparent
		{
			get
			{
				return this._fieldTransparent;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Transparent"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldTransparent).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    }
                                    else
                                    {
                                    // Same addressing triple as every other setter, so a stale OID
                                    // or parent id affects all properties of this side alike.
                                    this.GetChannel().set_Transparent_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        RollbackManager.Set((object)(this._fieldTransparent), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Transparent, this);
                                    this._fieldTransparent = value;
										SessionInstance.IsServiceAlive = true;
										// Ends the loop after the first successful write; a bool
										// set is never sent twice in one call.
										break;
									}
								}
								catch (System.ServiceModel.CommunicationException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException e)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
								}
								catch (System.Exception ex)
								{
									Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool Transparent: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commits whether the loop ended through break or through the retry limit.
						scope.Commit();
					}
				}
			}
		}
		
		/// <summary>
		/// Default placement orientation, default Value0. The setter follows the same enum pattern
		/// as CoordSys.
		/// </summary>
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation.Value0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dictates how board will oriented during placement operations.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation DefaultBoardOrientation
		{
			get
			{
				return this._fieldDefaultBoardOrientation;
			}
			set
			{
				using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.BoardOrientation DefaultBoardOrientation"))
				{
					// Bail out when new value is same as current value.
					if( (this._fieldDefaultBoardOrientation).Equals(value) )
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
					{
						var retries = 0;
                        lock (this.LockObject)
                        {

						while (retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                }
                                else
                                {
                                // Cast to int for the _Int channel method, as CoordSys is.
                                this.GetChannel().set_DefaultBoardOrientation_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                    // Stores the enum value, not the int, under
                                    // PropertyId.BoardSide_DefaultBoardOrientation.
                                    RollbackManager.Set((object)(this._fieldDefaultBoardOrientation), Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_DefaultBoardOrientation, this);
                                this._fieldDefaultBoardOrientation = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, e, this.SessionInstance);
							}
							catch (System.Exception ex)
							{
								// Any exception other than the two connection types is logged and
								// rethrown; no retry is tried for it.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBizTypes.BoardOrientation DefaultBoardOrientation: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
                        }
						// Last step of the final setter: the transaction closes only after the
						// lock is released and the loop has ended without an exception.
						scope.Commit();
					}
				}
			}
		}

        #endregion
    }
}
#pragma warning restore 1591
