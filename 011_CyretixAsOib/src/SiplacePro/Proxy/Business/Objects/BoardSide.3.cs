/*
 * Builds the client-side proxy for a board side and gives its derived contract data a way to be
 * loaded into it. The two constructors follow the same sequence. Each sets the parent and object
 * type, creates the collection proxies for child panels, barcodes, process attributes and vacuum
 * tool settings, and subscribes this object's handlers to their change events. Each then marks the
 * object loaded and registers it in the parent's sub-object cache. One constructor starts from a
 * server create notification and may apply the update data that came with it. The other builds a
 * fresh object under a given association id.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Constructor

		/// <summary>
		/// This is the constructor used for creating a new BoardSide object based on a parent object and create notification
		/// </summary>
		internal BoardSide(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session, notificationCreate)
		{
			// The parent is attached first, before any notification data is applied or any
			// collection proxy is built around this instance.
			this.SetParent(parent, false, true);
			
			// The type tag is fixed here, even though the class is always BoardSide, because the
			// shared base class carries the value rather than deriving it.
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardSide);
			
			// Check if any data was pushed through
			if (notificationCreate.NotificationUpdate != null)
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			
			// The dictionary proxy takes a list of update flags, here with exactly one entry set
			// to false. The list is built fresh for each instance, so no two board sides share it.
			System.Collections.Generic.List<bool> updateFlags = new System.Collections.Generic.List<bool>();
			updateFlags.Add(false);
			// Child panels are keyed by string and bound to the ChildPanels association. The
			// collection proxies receive the session and this object as owner, which ties each
			// collection to the board side that holds it.
			this._fieldChildPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false, updateFlags);
        	// The dictionary proxy raises only adding, removing and clearing events. The list
        	// proxies below also raise swapping and moving, because their elements have an order.
        	this._fieldChildPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnChildPanelsAdding);
        	this._fieldChildPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnChildPanelsRemoving);
        	this._fieldChildPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnChildPanelsClearing);
        	// The barcodes, process attributes and vacuum tool settings lists are built in the
        	// same way. Each differs only in its element type, its association id and its
        	// handlers.
        	this._fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false, false);
        	this._fieldBarcodes.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesAdding);
        	this._fieldBarcodes.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesRemoving);
        	this._fieldBarcodes.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesClearing);
        	this._fieldBarcodes.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesSwapping);
        	this._fieldBarcodes.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesMoving);
        	// Process attributes get all five list events so that every kind of change to the list
        	// reaches this object.
        	this._fieldProcessAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessAttribute>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false, false);
        	this._fieldProcessAttributes.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesAdding);
        	this._fieldProcessAttributes.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesRemoving);
        	this._fieldProcessAttributes.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesClearing);
        	this._fieldProcessAttributes.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesSwapping);
        	this._fieldProcessAttributes.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesMoving);
        	// Vacuum tool settings follow the same five-event wiring as the other two lists.
        	this._fieldVacuumToolList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSettings>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false, false);
        	this._fieldVacuumToolList.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListAdding);
        	this._fieldVacuumToolList.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListRemoving);
        	this._fieldVacuumToolList.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListClearing);
        	this._fieldVacuumToolList.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListSwapping);
        	this._fieldVacuumToolList.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListMoving);		
			// The object is flagged loaded only after the notification data and all collections
			// are in place.
			this.IsLoaded = true;
			
			// Pass the newly created object to any open object cache for future retrieval
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This is the constructor for building a completely new object (not creating)
		/// </summary>
		internal BoardSide(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			// This constructor takes an association id instead of a notification, and the base is
			// constructed with the session alone. Nothing is read from the server here. The object
			// starts with empty collection proxies.
			this.SetParent(parent, false, true);
			
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.BoardSide);

			// These steps repeat the other constructor's collection setup. Any change to the
			// wiring has to be made in both places, or objects built the two ways will behave
			// differently.
			System.Collections.Generic.List<bool> updateFlags = new System.Collections.Generic.List<bool>();
			updateFlags.Add(false);
			this._fieldChildPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spChildPanels, false, updateFlags);
        	this._fieldChildPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnChildPanelsAdding);
        	this._fieldChildPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnChildPanelsRemoving);
        	this._fieldChildPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnChildPanelsClearing);
        	this._fieldBarcodes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Barcode>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spBarcodes, false, false);
        	this._fieldBarcodes.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesAdding);
        	this._fieldBarcodes.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesRemoving);
        	this._fieldBarcodes.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesClearing);
        	this._fieldBarcodes.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesSwapping);
        	this._fieldBarcodes.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnBarcodesMoving);
        	this._fieldProcessAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessAttribute>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes, false, false);
        	this._fieldProcessAttributes.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesAdding);
        	this._fieldProcessAttributes.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesRemoving);
        	this._fieldProcessAttributes.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesClearing);
        	this._fieldProcessAttributes.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesSwapping);
        	this._fieldProcessAttributes.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnProcessAttributesMoving);
        	this._fieldVacuumToolList = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSettings>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList, false, false);
        	this._fieldVacuumToolList.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListAdding);
        	this._fieldVacuumToolList.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListRemoving);
        	this._fieldVacuumToolList.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListClearing);
        	this._fieldVacuumToolList.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListSwapping);
        	this._fieldVacuumToolList.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnVacuumToolListMoving);
			// Only this path stores an association id. In the notification constructor the field
			// is left to whatever the base or the notification data sets.
			this._aid = aid;
			// Setting the loaded flag and adding the object to the cache come last. As a result,
			// an instance found through the cache already has its collections and its association
			// id.
			this.IsLoaded = true;
			
			// Pass the newly created object to any open object cache for future retrieval
			this.AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Accepts any contract object but loads only the BoardSide contract type. It hands the
        /// matching data to LoadData, which is the typed loader.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as cast gives null both when data is null and when data is a different contract
			// type. For example, passing a PanelMatrix contract object yields null here.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide boardSideData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide;
			
			// When the cast fails, the method returns without changes and without an error. The
			// proxy keeps its previous state, so a wrong input type goes unnoticed by the caller.
			if (boardSideData != null)
			{
				this.LoadData(boardSideData);
			}
		}

		#endregion
	}
}
