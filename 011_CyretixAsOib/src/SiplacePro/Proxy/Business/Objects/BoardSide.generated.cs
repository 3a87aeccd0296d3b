/*
 * Mirrors a board side held by a remote service: getters return locally cached values, and every
 * setter pushes the new value through GetChannel() before updating its cache. The setters share
 * one sequence: skip when the value is unchanged, open a TransactionScope on SessionInstance, then
 * loop over attempts. Each attempt checks the session's alive flag, calls the channel, records the
 * old value with RollbackManager, stores the new value, marks the service alive and breaks, after
 * which the scope is committed. Communication and socket errors go to ReliableChannelHelper and
 * the attempt is retried; any other exception is logged and rethrown. The private handlers receive
 * ListChangeArgs for the Barcodes, ProcessAttributes and VacuumToolList lists and forward each
 * change (add, remove, clear, swap or move) to the matching channel call, each in its own
 * transaction scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Model;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArguments;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.EventCustomAttributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using NumTransportRetries=System.Int32;
using System.Net.Sockets;
using System.ServiceModel;
using System.Drawing;
using System.Reflection;
using SessionId=System.Int32;
using ParentId=System.Int32;
using OID=System.Int32;
using ServerObjectId=System.Int32;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region record - class BoardSide

	public sealed partial class BoardSide : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		
		#region properties
		
		/// <summary>
		/// DIB bitmap
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("DIB bitmap")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public BoardDIB BoardDIB
		{
			// Get-only, so the BoardDIB instance cannot be replaced through this property; callers
			// can only work with the object it returns.
			get => _fieldBoardDIB;
		}
		
		/// <summary>
		/// Points to the collection object containing PanelMatrix objects.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
        [CollectionType("PanelMatrix", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        public DictionaryProxy<string, PanelMatrix> ChildPanels
		{
			// Dictionary keyed by string with PanelMatrix values. It is get-only, so the same
			// DictionaryProxy instance is returned on every read.
			get => _fieldChildPanels;
		}
		
		/// <summary>
		/// Fiducial List (PCB fiducials on the parent panel are valid only for those placements on a child panel for
		/// which no local PCB fiducial is defined)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Fiducial List (PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined)")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FiducialList FiducialList
		{
			// Returns the backing field without contacting the service; there is no setter, so the
			// list object itself is fixed for this BoardSide.
			get => _fieldFiducialList;
		}
		
		/// <summary>
		/// Ink Spot List (an ink spot defined on a parent panel is valid for all child panels regardless whether the child
		/// panels have their own ink spots)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Ink Spot List (an ink spot defined on a parent panel is valid for all child panels regardless whether the child panels have their own ink spots)")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public FiducialList InkSpotList
		{
			// Typed as FiducialList like the FiducialList property, but it reads its own field,
			// _fieldInkSpotList.
			get => _fieldInkSpotList;
		}
		
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position (mm). For example, SIPLACE Pro
		/// assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX
		/// Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack
		/// tray (or tray reserve).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object's origin to zero point of its current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [DefaultValue(0)]
        [RangeValue(-2000, 2000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        public double OffsetZeroPointX
		{
		    // Reads only the local cache and never calls the channel. The value is the last one
		    // stored by a successful pass of the setter, or the field's initial value.
		    get
		    {
                return _fieldOffsetZeroPointX;
            }
		    set
		    {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting -0.0
                // while the field holds 0.0 therefore returns here, with no server call and no
                // rollback entry.
                if (_fieldOffsetZeroPointX.Equals(value)) { return; }
				
		        // One scope covers all retry attempts. If an exception leaves the using block, the
		        // scope is disposed without reaching Commit.
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    // Attempt counter. Nothing in this loop increments it; it changes only through
                    // the ref arguments passed to ReliableChannelHelper.
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            // While the session is marked not alive, and is not initializing, this
				            // pass makes no server call and ForceCheckAlive receives the counter
				            // by ref. During initialization the call goes ahead even if
				            // IsServiceAlive is false.
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // The remote call runs first. If it throws, the RollbackManager
				                // entry and the field assignment that follow are skipped, so the
				                // local cache and the undo record both keep the old state.
				                // RollbackManager.Set runs before the assignment, so it receives
				                // the previous value.
				                GetChannel().set_OffsetZeroPointX(OID, ParentId, ServerObjectId, value);
                            
                                //save old value
                                RollbackManager.Set(_fieldOffsetZeroPointX, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX, this);
                            
                                //set new value
								_fieldOffsetZeroPointX = value;
                                // A successful round trip sets the alive flag, so later setters go
                                // straight to the channel branch instead of ForceCheckAlive.
                                SessionInstance.IsServiceAlive = true;
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            // The value has not been stored yet, so continue repeats the whole
                            // attempt with the same value. Whether another pass happens depends on
                            // what the helper does to i.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            // Socket failures take the same retry path as CommunicationException.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    // Other exceptions are logged with the text "BoardSide:double
						    // OffsetZeroPointX: Got exception!" and rethrown with no retry. The
						    // scope is then disposed uncommitted.
						    Logger.DoLog("BoardSide" + ":double OffsetZeroPointX" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					// Reached after the break, and also when i reaches MaxNumberOfRetryAttempts
					// without a successful call. In that second case the field keeps its old
					// value, but Commit still runs.
					scope.Commit(); 
				}
            }
		}
		
		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position (mm). For example, SIPLACE Pro assigns the
		/// center of a waffle pack tray to be its origin for drawing and positioning purposes. The ZeroPointY Offset is
		/// the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or
		/// tray reserve).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector from object's origin to 0 point of current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes. The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [DefaultValue(0)]
        [RangeValue(-2000, 2000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        public double OffsetZeroPointY
		{
		    get
		    {
                return _fieldOffsetZeroPointY;
            }
		    set
		    {
                // Example: if the field holds 1.5 and 1.5 is assigned, the setter returns at once
                // and no transaction scope is opened.
                if (_fieldOffsetZeroPointY.Equals(value)) { return; }
				
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    // If MaxNumberOfRetryAttempts is zero or negative, the body never runs, the
                    // field is unchanged and the scope is still committed.
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // OID, ParentId and ServerObjectId are read from this object and
				                // identify the board side to the service on each attempt.
				                GetChannel().set_OffsetZeroPointY(OID, ParentId, ServerObjectId, value);
                            
                                //save old value
                                RollbackManager.Set(_fieldOffsetZeroPointY, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY, this);
                            
                                //set new value
								_fieldOffsetZeroPointY = value;
                                // Only a completed channel call sets the flag; the ForceCheckAlive
                                // branch leaves it to the helper.
                                SessionInstance.IsServiceAlive = true;
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            // The ref counter is the only place here where retry progress is
                            // tracked.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    // The log text names the class and the property signature, so the log
						    // entry shows which setter failed.
						    Logger.DoLog("BoardSide" + ":double OffsetZeroPointY" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					// The commit happens once per setter call, however many attempts were made.
					scope.Commit(); 
				}
            }
		}
		
		/// <summary>
		/// True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means
		/// the placement machine makes the decision to place/not place at runtime depending on whether it finds the
		/// inkspot or not.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        public bool Omit
		{
		    get
		    {
                return _fieldOmit;
            }
		    set
		    {
                // Example: assigning false while the field is already false returns without a
                // channel call or a rollback record.
                if (_fieldOmit.Equals(value)) { return; }
				
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    // Same bounded loop as the other setters. Each pass either breaks after
                    // success, retries through a handler, or rethrows.
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // The bool is passed unchanged to set_Omit. The local flag changes
				                // only after this call returns.
				                GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
                            
                                //save old value
                                RollbackManager.Set(_fieldOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Omit, this);
                            
                                //set new value
								_fieldOmit = value;
                                SessionInstance.IsServiceAlive = true;
				                // Leaves the loop so the commit below runs. Without the break the
				                // same value would be sent again on the next pass.
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    // Non-communication failures propagate to the caller after logging,
						    // and _fieldOmit keeps its earlier value.
						    Logger.DoLog("BoardSide" + ":bool Omit" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					scope.Commit(); 
				}
            }
		}
		
		/// <summary>
		/// Pointer to the interface of the Barcode collection
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Pointer to the interface of the Barcode collection")]
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Barcode", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<Barcode> Barcodes
		{
			get => _fieldBarcodes;
		}
		
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk. (RGB)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object's color in SIPLACE Pro Desk. (RGB)")]
        [DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        public Color Color
		{
		    get
		    {
                return _fieldColor;
            }
		    set
		    {
                // Color.Equals compares name and state as well as ARGB. Color.Black and
                // Color.FromArgb(0, 0, 0) are therefore unequal, and assigning one when the other
                // is stored still makes a server round trip.
                if (_fieldColor.Equals(value)) { return; }
				
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // The whole Color struct is passed to set_Color. RollbackManager
				                // then stores the Color that was cached before.
				                GetChannel().set_Color(OID, ParentId, ServerObjectId, value);
                            
                                //save old value
                                RollbackManager.Set(_fieldColor, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Color, this);
                            
                                //set new value
								_fieldColor = value;
                                SessionInstance.IsServiceAlive = true;
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    // The log text uses the full type name System.Drawing.Color, unlike
						    // the shorter type names in the other setters.
						    Logger.DoLog("BoardSide" + ":System.Drawing.Color Color" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					scope.Commit(); 
				}
            }
		}
		
		/// <summary>
		/// Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of
		/// a Board is mirrored).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).")]
        [DefaultValue(ProxyBizTypes.CoordSys.Right0)]
        [Model(true)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys CoordSys
		{
		    get
		    {
                return _fieldCoordSys;
            }
		    set
		    {
                // Enum Equals compares the underlying values, so assigning the value already held
                // is skipped.
                if (_fieldCoordSys.Equals(value)) { return; }
				
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // The enum is sent as its int value through set_CoordSys_Int. The
				                // cast is not checked here, so a numeric value with no named
				                // member is sent as is. The rollback record keeps the typed enum
				                // value.
				                GetChannel().set_CoordSys_Int(OID, ParentId, ServerObjectId, (int)value);
                            
                                //save old value
                                RollbackManager.Set(_fieldCoordSys, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_CoordSys, this);
                            
                                //set new value
								_fieldCoordSys = value;
                                SessionInstance.IsServiceAlive = true;
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    // Logged under the alias name ProxyBizTypes.CoordSys, as written in
						    // the string.
						    Logger.DoLog("BoardSide" + ":ProxyBizTypes.CoordSys CoordSys" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					scope.Commit(); 
				}
            }
		}
		
		/// <summary>
		/// Thickness of the solder paste on the pads in mm's (for Coplanarity purposes).Note: Coplanarity is an option
		/// that checks gull-wing components for bent leads while a pad is conductive portion of a board typically used
		/// for the connection/attachment of components via leads.  Bent leads may result in a faulty/non-existent
		/// connection between a component lead and a pad given the specified thickness of solder paste.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Thickness of the solder paste on the pads in mm's (for Coplanarity purposes).Note: Coplanarity is an option that checks gull-wing components for bent leads while a pad is conductive portion of a board typically used for the connection/attachment of components via leads.  Bent leads may result in a faulty/non-existent connection between a component lead and a pad given the specified thickness of solder paste.")]
        [DefaultValue(0.25)]
        [RangeValue(0, 0.999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        public double Standoff
		{
		    get
		    {
                return _fieldStandoff;
            }
		    set
		    {
                // The RangeValue bounds of 0 to 0.999 are not checked in this setter; a value such
                // as 1.2 passes the Equals test and is sent to the channel unchanged. DefaultValue
                // 0.25 is attribute metadata and is not assigned here.
                if (_fieldStandoff.Equals(value)) { return; }
				
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // As in the other setters, set_Standoff must succeed before the
				                // old value is recorded and the field is overwritten.
				                GetChannel().set_Standoff(OID, ParentId, ServerObjectId, value);
                            
                                //save old value
                                RollbackManager.Set(_fieldStandoff, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_Standoff, this);
                            
                                //set new value
								_fieldStandoff = value;
                                SessionInstance.IsServiceAlive = true;
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    Logger.DoLog("BoardSide" + ":double Standoff" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					scope.Commit(); 
				}
            }
		}
		
		/// <summary>
		/// Sets the distance from the front edge of the board to the print area.Note: With ProFlow fitted, the minimum
		/// value is 0mm.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Sets the distance from the front edge of the board to the print area.Note: With ProFlow fitted, the minimum value is 0mm.")]
        [DefaultValue(0)]
        [RangeValue(0, 510)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        public double PrintFrontLimit
		{
		    get
		    {
                return _fieldPrintFrontLimit;
            }
		    set
		    {
                // The RangeValue of 0 to 510 is likewise metadata only; the setter checks nothing
                // except equality with the cached value.
                if (_fieldPrintFrontLimit.Equals(value)) { return; }
				
		        using(var scope = new TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
				        #region try
				        try
				        {
                            #region if there is the problem with alive
				            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
				                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }	
				            #endregion
                            else
					        { 
				                // Sends the new limit. A failure here leaves _fieldPrintFrontLimit
				                // and RollbackManager untouched.
				                GetChannel().set_PrintFrontLimit(OID, ParentId, ServerObjectId, value);
                            
                                //save old value
                                RollbackManager.Set(_fieldPrintFrontLimit, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.BoardSide_PrintFrontLimit, this);
                            
                                //set new value
								_fieldPrintFrontLimit = value;
                                SessionInstance.IsServiceAlive = true;
				                break;
                            }
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
							continue;
						}
						catch(Exception ex)
						{
						    Logger.DoLog("BoardSide" + ":double PrintFrontLimit" + ": Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
						#endregion

					}
					// Commits whether the loop ended by break or by running out of attempts.
					scope.Commit(); 
				}
            }
		}

		#endregion
		
		#region methods can raise exceptions
        /// <summary>
        /// Turns a local removal from Barcodes into a positional BarcodesRemove call. ReturnCode is
        /// never reassigned, so this and every other handler below return -1, and failures surface
        /// only as exceptions.
        /// </summary>
        private int OnBarcodesRemoving(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // The index is taken from Barcodes at call time, so the item must still be in the
                // list when this runs. A non-Barcode item throws InvalidCastException before the
                // channel call, and the scope is left uncommitted.
                GetChannel().BarcodesRemove(OID,ParentId,ServerObjectId, Barcodes.IndexOf((Barcode)args.Item));
			    scope.Commit(); 
			}
            // -1 is returned even after a successful remote call.
            return ReturnCode;
        }
        /// <summary>
        /// Clears the whole remote list in one call; no item or index is taken from args.
        /// </summary>
        private int OnBarcodesClearing(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // Only the owning object's identifiers are sent.
                GetChannel().BarcodesClear(OID,ParentId,ServerObjectId);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Forwards a swap of two positions. Value1 and Value2 are passed through without any range
        /// check here.
        /// </summary>
        private int OnBarcodesSwapping(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // Example: Value1 = 0 and Value2 = 2 send BarcodesSwap(..., 0, 2), and the service
                // exchanges those positions.
                GetChannel().BarcodesSwap(OID,ParentId,ServerObjectId, args.Value1,args.Value2);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Moves are forwarded the same way as swaps, with the two ListChangeArgs values taken as
        /// they are.
        /// </summary>
        private int OnBarcodesMoving(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // Argument order is kept: Value1 first, then Value2.
                GetChannel().BarcodesMove(OID,ParentId,ServerObjectId, args.Value1,args.Value2);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Adding is the only operation that validates the item's session, and it does so before
        /// contacting the service.
        /// </summary>
        private int OnProcessAttributesAdding(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // Runs first, so an item from another session is rejected before any remote call
                // is made.
                ValidateObjectSessionInstances(args.Item);
                // The server receives the attribute's OID rather than a position, so no index is
                // sent for an add.
                GetChannel().ProcessAttributesAdd(OID,ParentId,ServerObjectId, ((ProcessAttribute)args.Item).OID);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Removal is positional, unlike add, which sends the OID.
        /// </summary>
        private int OnProcessAttributesRemoving(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // ProcessAttributes.IndexOf is evaluated before the remote call, so the index
                // reflects the local list as it is when this runs.
                GetChannel().ProcessAttributesRemove(OID,ParentId,ServerObjectId, ProcessAttributes.IndexOf((ProcessAttribute)args.Item));
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// No item validation is needed, since only the owner's identifiers are sent.
        /// </summary>
        private int OnProcessAttributesClearing(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProcessAttributesClear(OID,ParentId,ServerObjectId);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Value1 and Value2 are forwarded as given.
        /// </summary>
        private int OnProcessAttributesSwapping(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProcessAttributesSwap(OID,ParentId,ServerObjectId, args.Value1,args.Value2);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Same pass-through of ListChangeArgs values as the swap handler.
        /// </summary>
        private int OnProcessAttributesMoving(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProcessAttributesMove(OID,ParentId,ServerObjectId, args.Value1,args.Value2);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Mirrors the ProcessAttributes add: validate the session, then send the
        /// VacuumToolSettings OID.
        /// </summary>
        private int OnVacuumToolListAdding(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // The cast to VacuumToolSettings throws for any other item type, and the scope is
                // then disposed uncommitted.
                GetChannel().VacuumToolListAdd(OID,ParentId,ServerObjectId, ((VacuumToolSettings)args.Item).OID);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Positional removal against VacuumToolList.
        /// </summary>
        private int OnVacuumToolListRemoving(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                // The item must still be present in VacuumToolList for IndexOf to give its
                // position.
                GetChannel().VacuumToolListRemove(OID,ParentId,ServerObjectId, VacuumToolList.IndexOf((VacuumToolSettings)args.Item));
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// One remote call empties the list.
        /// </summary>
        private int OnVacuumToolListClearing(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListClear(OID,ParentId,ServerObjectId);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Exchanges the positions Value1 and Value2 on the service.
        /// </summary>
        private int OnVacuumToolListSwapping(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListSwap(OID,ParentId,ServerObjectId, args.Value1,args.Value2);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
        /// <summary>
        /// Forwards the move unchanged. Like every handler here, it commits only if the channel
        /// call returns without throwing.
        /// </summary>
        private int OnVacuumToolListMoving(object sender, ListChangeArgs args)
        {
            var ReturnCode = -1;
			using(var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().VacuumToolListMove(OID,ParentId,ServerObjectId, args.Value1,args.Value2);
			    scope.Commit(); 
			}
            return ReturnCode;
        }
		#endregion
	}
	#endregion record
}
