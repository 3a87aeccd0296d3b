/*
 * Builds the client-side BoardSide object under a parent, either from a server create notification
 * or from a parent and an association id. Both constructors set the parent and object type, create
 * one keyed proxy for child panels and four list proxies for barcodes, process attributes, vacuum
 * tool settings and board holes, and subscribe this object's handlers to their change events. Each
 * constructor then marks the object loaded and adds it to the parent's sub-object cache.
 * LoadDataFromBase takes generic contract data and loads it only when it is BoardSide contract
 * data.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using boolCs = System.Boolean;

	#endregion

	public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Constructor

		/// <summary>
		/// Builds the object from a create notification passed to the base. Any update notification
		/// it carries is applied before the collection proxies exist. This constructor leaves _aid
		/// unset.
		/// </summary>
		internal BoardSide(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			// The parent and object type are set first, before any update notification is applied.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BoardSide);
			// The update part is optional; when it is null, no update processing happens here.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// This one-element list holding false is passed to the dictionary proxy as its
			// read-mode argument.
			List<boolCs> useReadMode = new List<boolCs> { false };
			// Each proxy is bound to the session, to this object and to its own association id.
			// The dictionary proxy gets only adding, removing and clearing handlers, while every
			// list proxy also gets swapping and moving handlers.
			_fieldChildPanels = new DictionaryProxy<String, PanelMatrix>(SessionInstance, this, AssociationId.BoardSide_m_spChildPanels, false, useReadMode);
			_fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
			_fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
			_fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
			_fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.BoardSide_m_spBarcodes, false, false);
			_fieldBarcodes.ListAdding += OnBarcodesAdding;
			_fieldBarcodes.ListRemoving += OnBarcodesRemoving;
			_fieldBarcodes.ListClearing += OnBarcodesClearing;
			_fieldBarcodes.ListSwapping += OnBarcodesSwapping;
			_fieldBarcodes.ListMoving += OnBarcodesMoving;
			_fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, AssociationId.BoardSide_m_spProcessAttributes, false, false);
			_fieldProcessAttributes.ListAdding += OnProcessAttributesAdding;
			_fieldProcessAttributes.ListRemoving += OnProcessAttributesRemoving;
			_fieldProcessAttributes.ListClearing += OnProcessAttributesClearing;
			_fieldProcessAttributes.ListSwapping += OnProcessAttributesSwapping;
			_fieldProcessAttributes.ListMoving += OnProcessAttributesMoving;
			_fieldVacuumToolList = new ListProxy<VacuumToolSettings>(SessionInstance, this, AssociationId.BoardSide_m_spVacuumToolList, false, false);
			_fieldVacuumToolList.ListAdding += OnVacuumToolListAdding;
			_fieldVacuumToolList.ListRemoving += OnVacuumToolListRemoving;
			_fieldVacuumToolList.ListClearing += OnVacuumToolListClearing;
			_fieldVacuumToolList.ListSwapping += OnVacuumToolListSwapping;
			_fieldVacuumToolList.ListMoving += OnVacuumToolListMoving;
			_fieldBoardHoles = new ListProxy<BoardHole>(SessionInstance, this, AssociationId.BoardSide_m_spBoardHoles, false, false);
			_fieldBoardHoles.ListAdding += OnBoardHolesAdding;
			_fieldBoardHoles.ListRemoving += OnBoardHolesRemoving;
			_fieldBoardHoles.ListClearing += OnBoardHolesClearing;
			_fieldBoardHoles.ListSwapping += OnBoardHolesSwapping;
			_fieldBoardHoles.ListMoving += OnBoardHolesMoving;
			// The object is marked loaded only after all five proxies are built and subscribed.
			// Caching in the parent comes last, so the object is complete when it is cached.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object without notification data: the base receives only the session, and no
		/// update is processed. The association id is kept in _aid.
		/// </summary>
		internal BoardSide(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BoardSide);
			List<boolCs> useReadMode = new List<boolCs> { false };
			// The proxy setup matches the other constructor call for call, so a new collection or
			// handler has to be added in both places.
			_fieldChildPanels = new DictionaryProxy<String, PanelMatrix>(SessionInstance, this, AssociationId.BoardSide_m_spChildPanels, false, useReadMode);
			_fieldChildPanels.DictionaryAdding += OnChildPanelsAdding;
			_fieldChildPanels.DictionaryRemoving += OnChildPanelsRemoving;
			_fieldChildPanels.DictionaryClearing += OnChildPanelsClearing;
			_fieldBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.BoardSide_m_spBarcodes, false, false);
			_fieldBarcodes.ListAdding += OnBarcodesAdding;
			_fieldBarcodes.ListRemoving += OnBarcodesRemoving;
			_fieldBarcodes.ListClearing += OnBarcodesClearing;
			_fieldBarcodes.ListSwapping += OnBarcodesSwapping;
			_fieldBarcodes.ListMoving += OnBarcodesMoving;
			_fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, AssociationId.BoardSide_m_spProcessAttributes, false, false);
			_fieldProcessAttributes.ListAdding += OnProcessAttributesAdding;
			_fieldProcessAttributes.ListRemoving += OnProcessAttributesRemoving;
			_fieldProcessAttributes.ListClearing += OnProcessAttributesClearing;
			_fieldProcessAttributes.ListSwapping += OnProcessAttributesSwapping;
			_fieldProcessAttributes.ListMoving += OnProcessAttributesMoving;
			_fieldVacuumToolList = new ListProxy<VacuumToolSettings>(SessionInstance, this, AssociationId.BoardSide_m_spVacuumToolList, false, false);
			_fieldVacuumToolList.ListAdding += OnVacuumToolListAdding;
			_fieldVacuumToolList.ListRemoving += OnVacuumToolListRemoving;
			_fieldVacuumToolList.ListClearing += OnVacuumToolListClearing;
			_fieldVacuumToolList.ListSwapping += OnVacuumToolListSwapping;
			_fieldVacuumToolList.ListMoving += OnVacuumToolListMoving;
			_fieldBoardHoles = new ListProxy<BoardHole>(SessionInstance, this, AssociationId.BoardSide_m_spBoardHoles, false, false);
			_fieldBoardHoles.ListAdding += OnBoardHolesAdding;
			_fieldBoardHoles.ListRemoving += OnBoardHolesRemoving;
			_fieldBoardHoles.ListClearing += OnBoardHolesClearing;
			_fieldBoardHoles.ListSwapping += OnBoardHolesSwapping;
			_fieldBoardHoles.ListMoving += OnBoardHolesMoving;
			// This is the only place in the shown code that assigns _aid.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#region Methods

		/// <summary>
		/// The data is received as the contract base type and narrowed with an "as" cast.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide contractData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide;
			// If data is null or is some other contract type, the cast yields null and the call
			// does nothing. It neither throws nor clears existing values.
			if (contractData != null)
			{
				LoadData(contractData);
			}
		}

		#endregion
	}
}
