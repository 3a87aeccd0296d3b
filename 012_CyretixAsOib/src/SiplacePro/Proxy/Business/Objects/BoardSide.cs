/*
 * Keeps a local proxy of one board side in step with the same object held by a remote service, and
 * disables warning 1591, which is about missing XML documentation. Every change goes over the
 * channel from GetChannel(), which names the object by OID_Long, ParentId_Long and ServerObjectId.
 * Each change runs inside a TransactionScope on SessionInstance, and Commit is called only once
 * the code has passed the remote call. Scalar setters skip unchanged values and retry
 * communication failures through ReliableChannelHelper. They record the old value with
 * RollbackManager and then update the cached field. The collection handlers forward list
 * positions, or the OIDs of added items, to the service.
 */
#pragma warning disable 1591
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Sessions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Enums
	#endregion
	#region Classes
	#region Delegates
	#endregion
	#region EventArgs
	#endregion
  
	/// <summary>
	///   Represents a Board side of a regular SIPLACE Pro Board object
	/// </summary>
	public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
	  
		#region Event Handling
		/// <summary>
		/// Sends the barcode's position, not the object. The position is looked up in Barcodes when
		/// the handler runs, so the item must still be in the list at that moment. If it is not
		/// there, IndexOf yields -1 and that value is sent.
		/// </summary>
		private Int64 OnBarcodesRemoving(object sender, ListChangeArgs args)
		{
			// Nothing in this handler changes returnValue, so it always returns -1. Every other
			// collection handler here does the same.
			Int64 returnValue = -1;
			// If the channel call throws, Commit is skipped and the scope is disposed without
			// being committed. The exception then reaches whoever raised the list change.
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Unlike the property setters, this call has no retry loop and no liveness check.
				// A CommunicationException goes straight out of the handler.
				GetChannel().BarcodesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Barcodes.IndexOf((Barcode)args.Item));
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnBarcodesClearing(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Clearing needs only the owner's identity, so no item, index or value from args
				// is used.
				GetChannel().BarcodesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnBarcodesSwapping(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are forwarded unchanged as the two list positions. For
				// example, swapping entries 0 and 2 sends 0 and 2.
				GetChannel().BarcodesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnBarcodesMoving(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// The two positions from args are passed in the order given. Their meaning must
				// match how the list proxy fills Value1 and Value2 for a move.
				GetChannel().BarcodesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			return returnValue;
		}
		#endregion
	  
	  	#region Collection Handling
		/// <summary>
		/// Adding sends the OID of an existing ProcessAttribute, so the service links an object it
		/// already knows rather than receiving a copy of its data.
		/// </summary>
		private Int64 OnProcessAttributesAdding(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Runs before the channel call. If it throws, nothing is sent and the scope is
				// left uncommitted.
				ValidateObjectSessionInstances(args.Item);
				// The cast assumes args.Item is a ProcessAttribute. Any other type throws
				// InvalidCastException before the call is made.
				GetChannel().ProcessAttributesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ProcessAttribute)args.Item).OID_Long);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnProcessAttributesRemoving(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// As with barcodes, the index comes from ProcessAttributes at call time, so the
				// item has to be in the list still.
				GetChannel().ProcessAttributesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ProcessAttributes.IndexOf((ProcessAttribute)args.Item));
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnProcessAttributesClearing(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Sends only the identity triple. The server clears its list for this board side.
				GetChannel().ProcessAttributesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnProcessAttributesSwapping(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Positions from args are forwarded as they are, with no range check on this side.
				GetChannel().ProcessAttributesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnProcessAttributesMoving(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Same forwarding as for a swap. Source and target come from the order of Value1
				// and Value2.
				GetChannel().ProcessAttributesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			return returnValue;
		}
		
		/// <summary>
		/// Same pattern as adding a process attribute, but the item is a VacuumToolSettings
		/// identified by its OID_Long.
		/// </summary>
		private Int64 OnVacuumToolListAdding(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Checked before any remote call, so an item that fails the check never reaches
				// the service.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().VacuumToolListAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((VacuumToolSettings)args.Item).OID_Long);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnVacuumToolListRemoving(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// The index is taken from VacuumToolList before the server call, so a missing item
				// sends -1.
				GetChannel().VacuumToolListRemove_Long(OID_Long, ParentId_Long, ServerObjectId, VacuumToolList.IndexOf((VacuumToolSettings)args.Item));
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnVacuumToolListClearing(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Clears the server-side vacuum tool list for this board side. The local list is
				// managed by the proxy that raised the event.
				GetChannel().VacuumToolListClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnVacuumToolListSwapping(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Forwards both positions exactly as received.
				GetChannel().VacuumToolListSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			return returnValue;
		}
		
		private Int64 OnVacuumToolListMoving(object sender, ListChangeArgs args)
		{
			Int64 returnValue = -1;
			using(TransactionScope txScope=new TransactionScope(SessionInstance))
			{
				// Forwards both positions exactly as received, in the order the list proxy
				// supplied them.
				GetChannel().VacuumToolListMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			return returnValue;
		}
		#endregion
	  
		#region Public Properties
		/// <summary>
		/// Warpage mode
		/// </summary>
		[Architecture.Attributes.Model(false)]
		public bool  WarpageMode
		{
			// Has no cached field, so every read is a separate round trip to the service.
			get
			{
			       // Stays false when every attempt is used up without a successful call, so a
			       // failure to read looks the same as a real false.
			       bool returnValue = false;
			       // i counts attempts. ForceCheckAlive and HandleCommunicationError receive it by
			       // ref, so they decide how fast attempts are used up. The loop ends once i
			       // reaches SessionInstance.MaxNumberOfRetryAttempts.
			       int i = 0;
			       while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			       {
			           try
			           {
			               // When the service is not known to be alive and the session is not
			               // initializing, this pass only probes liveness. The real call waits for
			               // a later pass of the loop.
			               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			               {
			                   ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			               }
			               else
			               {
			                   // Reached when the service is marked alive or the session is still
			                   // initializing.
			                   returnValue = GetChannel().get_WarpageMode_Long(OID_Long, ParentId_Long, ServerObjectId);
			                   // Marks the service alive after a successful call, so the next
			                   // access anywhere in the session skips the liveness probe.
			                   this.SessionInstance.IsServiceAlive = true;
			                   break;
			               }
			           }
			           catch (System.ServiceModel.CommunicationException e)
			           { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			           catch (System.Net.Sockets.SocketException e)
			           { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			           catch (System.Exception ex)
			           { Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Logger.LogLevel.Error, ex); throw; }
			       }
			       // Returns either the server's value or the false default from above.
			       return returnValue;
			}
		    
			// There is no local field here, so there is no equality shortcut and no
			// RollbackManager entry. Every assignment is sent, even when the value is unchanged.
			set
			{
				using(TransactionScope txScope=new TransactionScope(SessionInstance))
				{	        
			            // Same retry scheme as the getter. Communication and socket failures
			            // consume attempts, and any other exception is logged and rethrown.
			            int i = 0;
			            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			                    }
			                    else
			                    {
			                        // On success, the loop exits through the break below.
			                        GetChannel().set_WarpageMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
			                        this.SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (System.ServiceModel.CommunicationException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Net.Sockets.SocketException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Exception ex)
			                { Logger.DoLog("BoardSide:bool WarpageMode: Got exception!", Logger.LogLevel.Error, ex); throw; }
			            }
					// Reached after the loop ends by either route: a successful call, or all
					// attempts used up without one.
					txScope.Commit();
				}
			}
		}
		#endregion
	  
		#region Public Properties with ListProxy<...> Return Type
	
		/// <summary>
		/// DIB bitmap
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Architecture.Attributes.Documentation("DIB bitmap")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
		public BoardDIB BoardDIB
		{
			get
			{
				// Returns the cached composite object without a server call. This property has no
				// setter.
				return _fieldBoardDIB;
			}
		}
		
		/// <summary>
		/// Pointer to the interface of the PanelMatrix collection
		/// </summary>
		[Architecture.Attributes.CollectionType("string", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.PanelCollection_Token1)]
		[Architecture.Attributes.CollectionType("PanelMatrix", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PanelCollection_Token2)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Architecture.Attributes.Documentation("Use this object property link to the PanelCollection, which works with PanelMatrix objects.  PanelMatrix objects are used when either a Board or a Panel on a Board contains one or more instances of the same Panel.")]
		[Architecture.Attributes.Model(true)]
		public DictionaryProxy<string, PanelMatrix> ChildPanels
		{
			get
			{
				// Exposes the panel dictionary directly. The dictionary proxy handles its own
				// changes.
				return _fieldChildPanels;
			}
		}
		
		/// <summary>
		/// Interface to the Fiducial List object
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Architecture.Attributes.Documentation("Fiducial List (PCB fiducials on the parent panel are valid only for those placements on a child panel for which no local PCB fiducial is defined)")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
		public FiducialList FiducialList
		{
			get
			{
				// Returns the cached fiducial list. Its contents are changed through the list
				// object itself.
				return _fieldFiducialList;
			}
		}
		
		/// <summary>
		/// Interface to the Ink Spot List object
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Architecture.Attributes.Documentation("Ink Spot List (an ink spot defined on a parent panel is valid for all child panels regardless whether the child panels have their own ink spots)")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
		public FiducialList InkSpotList
		{
			get
			{
				// Has the same FiducialList type as FiducialList but returns a separate field that
				// holds the ink spots.
				return _fieldInkSpotList;
			}
		}
		#endregion
	  
		#region Public Properties with Single Value
	
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position (mm)
		/// </summary>
		[Architecture.Attributes.Documentation("Offset X vector from object's origin to zero point of its current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.RangeValue(-2000,2000)]
		[System.ComponentModel.DefaultValue(0)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double  OffsetZeroPointX
		{
			get
			{
				// Returns the cached value with no server call. It stays correct only because the
				// setter updates the field after each successful remote write.
				return _fieldOffsetZeroPointX;
			}
		    
			set
			{
				// double.Equals is an exact comparison, so 1.0 and 1.0000001 count as different
				// and cause a call. Equals also treats NaN as equal to NaN, so assigning NaN again
				// is skipped.
				if(_fieldOffsetZeroPointX.Equals(value))
				{
					return;
				}
				// The RangeValue of -2000 to 2000 is not checked in this setter. The value is sent
				// as given.
				using(TransactionScope txScope=new TransactionScope(SessionInstance))
				{	        
			            // Same counter-driven retry loop as WarpageMode. Only
			            // CommunicationException and SocketException are retried.
			            int i = 0;
			            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			                    }
			                    else
			                    {
			                        // The server is updated first. If this throws, neither the
			                        // rollback entry nor the cached field changes.
			                        GetChannel().set_OffsetZeroPointX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
			                        // Records the old value under its PropertyId before the field
			                        // is overwritten. Swapping this line with the next would
			                        // record the new value instead.
			                        RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.BoardSide_OffsetZeroPointX, this);
							_fieldOffsetZeroPointX = value;
			                        this.SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (System.ServiceModel.CommunicationException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Net.Sockets.SocketException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Exception ex)
			                { Logger.DoLog("BoardSide:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex); throw; }
			            }
					// The transaction is committed even when the loop ended without reaching the
					// successful branch.
					txScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position (mm)
		/// </summary>
		[Architecture.Attributes.Documentation("Offset Y vector from object's origin to 0 point of current position (mm). For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes. The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.RangeValue(-2000,2000)]
		[System.ComponentModel.DefaultValue(0)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double  OffsetZeroPointY
		{
			get
			{
				// Returns the cached Y offset, kept in step by the setter below.
				return _fieldOffsetZeroPointY;
			}
		    
			set
			{
				// An exact double comparison, as for OffsetZeroPointX. Values that differ only
				// slightly still go to the server.
				if(_fieldOffsetZeroPointY.Equals(value))
				{
					return;
				}
				using(TransactionScope txScope=new TransactionScope(SessionInstance))
				{	        
			            int i = 0;
			            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			                    }
			                    else
			                    {
			                        // Remote write first, then rollback record, then local field.
			                        // This keeps local state unchanged when the call fails.
			                        GetChannel().set_OffsetZeroPointY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
			                        // Stores the previous Y offset so the rollback can restore it.
			                        RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.BoardSide_OffsetZeroPointY, this);
							_fieldOffsetZeroPointY = value;
			                        this.SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (System.ServiceModel.CommunicationException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Net.Sockets.SocketException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Exception ex)
			                { Logger.DoLog("BoardSide:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex); throw; }
			            }
					// Commits after the retry loop, matching the other scalar setters.
					txScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// True if the object will be skipped during placement process; default: False.
		/// </summary>
		[Architecture.Attributes.Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
		[Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(false)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool  Omit
		{
			get
			{
				// Returns the cached flag without contacting the service.
				return _fieldOmit;
			}
		    
			set
			{
				// Assigning the current value does nothing, so no transaction or rollback entry is
				// created.
				if(_fieldOmit.Equals(value))
				{
					return;
				}
				using(TransactionScope txScope=new TransactionScope(SessionInstance))
				{	        
			            int i = 0;
			            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			                    }
			                    else
			                    {
			                        // Sends the new flag before anything local changes.
			                        GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
			                        // Keeps the old flag in RollbackManager before it is replaced.
			                        RollbackManager.Set(_fieldOmit, PropertyId.BoardSide_Omit, this);
							_fieldOmit = value;
			                        this.SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (System.ServiceModel.CommunicationException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Net.Sockets.SocketException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Exception ex)
			                { Logger.DoLog("BoardSide:bool Omit: Got exception!", Logger.LogLevel.Error, ex); throw; }
			            }
					// Commits the transaction opened for this assignment.
					txScope.Commit();
				}
			}
		}
		#endregion
	  
		#region Public Properties of reference
	
		/// <summary>
		/// PTR to the interface of the Barcode collection;
		/// </summary>
		[Architecture.Attributes.CollectionType("Barcode", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Architecture.Attributes.Documentation("Pointer to the interface of the Barcode collection")]
		[Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public ListProxy<Barcode> Barcodes
		{
			get
			{
				// Returns the list proxy. Changes to it are forwarded to the service by the
				// barcode handlers above.
				return _fieldBarcodes;
			}
		}
		#endregion
	  
		#region Public Fields with Getter and Setter
	
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk. (RGB)
		/// </summary>
		[Architecture.Attributes.Documentation("Changes an object's color in SIPLACE Pro Desk. (RGB)")]
		[Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(null)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public System.Drawing.Color  Color
		{
			get
			{
				// Returns the cached color, kept in step by the setter.
				return _fieldColor;
			}
		    
			set
			{
				// Color.Equals compares the stored ARGB value and also whether the color is a
				// named or known color. So Color.Red and Color.FromArgb(255, 255, 0, 0) are not
				// equal, and assigning one over the other triggers a remote call.
				if(_fieldColor.Equals(value))
				{
					return;
				}
				using(TransactionScope txScope=new TransactionScope(SessionInstance))
				{	        
			            int i = 0;
			            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			                    }
			                    else
			                    {
			                        // The Color value is passed to the channel call as it is.
			                        GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
			                        // Records the old color before the field is overwritten, in
			                        // the same order as the other scalar setters.
			                        RollbackManager.Set(_fieldColor, PropertyId.BoardSide_Color, this);
							_fieldColor = value;
			                        this.SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (System.ServiceModel.CommunicationException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Net.Sockets.SocketException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Exception ex)
			                { Logger.DoLog("BoardSide:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex); throw; }
			            }
					txScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).
		/// </summary>
		[Architecture.Attributes.Documentation("Coordinate system, distinguishes an object's particular type of coordinate system (e.g., how the bottomside of a Board is mirrored).")]
		[Architecture.Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(CoordSys.Right0)]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public CoordSys  CoordSys
		{
			get
			{
				// Returns the cached coordinate system.
				return _fieldCoordSys;
			}
		    
			set
			{
				// An enum comparison, so the call is skipped when the same enum member is assigned
				// again.
				if(_fieldCoordSys.Equals(value))
				{
					return;
				}
				using(TransactionScope txScope=new TransactionScope(SessionInstance))
				{	        
			            int i = 0;
			            while (i < this.SessionInstance.MaxNumberOfRetryAttempts)
			            {
			                try
			                {
			                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                    {
			                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref i);
			                    }
			                    else
			                    {
			                        // The enum is sent as its Int32 value, so the numbers behind
			                        // CoordSys members must match what the service expects.
			                        // Renumbering the enum would change what is sent.
			                        GetChannel().set_CoordSys_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
			                        // Keeps the previous enum value for rollback before the field
			                        // is updated.
			                        RollbackManager.Set(_fieldCoordSys, PropertyId.BoardSide_CoordSys, this);
							_fieldCoordSys = value;
			                        this.SessionInstance.IsServiceAlive = true;
			                        break;
			                    }
			                }
			                catch (System.ServiceModel.CommunicationException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Net.Sockets.SocketException e)
			                { ReliableChannelHelper.HandleCommunicationError(ref i, e, this.SessionInstance); }
			                catch (System.Exception ex)
			                { Logger.DoLog("BoardSide:ProxyBizTypes.CoordSys CoordSys: Got exception!", Logger.LogLevel.Error, ex); throw; }
			            }
					// Commits after the loop, as the other setters do.
					txScope.Commit();
				}
			}
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
