/*
 * Declares the WCF service contract through which clients load, create, delete and edit
 * process-material objects, addressing each object by its numeric OID. Nearly every operation
 * comes as a pair: an obsolete form taking an `int` OID and a form taking `System.Int64`, each
 * with its own wire `Name`, so both can be exposed side by side. The class of objects is reached
 * through load operations, create operations that return a full `ProcessMaterial` or just an
 * `Identity`, and per-property `get_`/`set_` calls and list edits that each take the OID again.
 * `SessionMode.Required` means the contract can only be hosted or consumed over a binding that
 * supports sessions. Every operation declares `SiplaceProInterfaceFault`, so service errors reach
 * clients as that typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
    using System.ServiceModel;
    /// <summary>
    ///     Interface of ProcessMaterial
    /// </summary>
	[ServiceContract(
                                                Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessMaterial",
                                                SessionMode = SessionMode.Required)]
	public interface IProcessMaterial : IChannelPing
	{
		/// <summary>
		/// The explicit `Name` values matter throughout this contract: WCF rejects two operations
		/// with the same name, so C# overloads such as the three `Load` methods can only coexist
		/// because each gets a distinct wire name. Changing any `Name` changes the message action
		/// and breaks clients built against the old one.
		/// </summary>
		[OperationContract(
			Name = "Load")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		ProcessMaterial Load(string strPathName);
		/// <summary>
		/// Same string-path input and `ProcessMaterial` result as `Load`, but published under its
		/// own operation name `LoadNi`.
		/// </summary>
		[OperationContract(
			Name = "LoadNi")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		ProcessMaterial LoadNi(string strPathName);
		/// <summary>
		/// Overload of `Load` taking an `int` OID and sent as `LoadFromId`; `Obsolete` with a
		/// message produces a compiler warning at call sites, not an error, so existing callers
		/// still build.
		/// </summary>
		[OperationContract(
			Name = "LoadFromId")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial Load(int nOid);
        
        /// <summary>
        /// Replacement for `LoadFromId` taking a 64-bit OID; its C# name differs from `Load`, and
        /// its wire name is `LoadFromId_Long`.
        /// </summary>
        [OperationContract(
        Name = "LoadFromId_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        ProcessMaterial Load_Long(System.Int64 nOid);
        		/// <summary>
        		/// `int`-OID overload of `LoadNi`, published as `LoadFromIdNi` so it doesn't
        		/// collide with the string-path `LoadNi`.
        		/// </summary>
        		[OperationContract(
			Name = "LoadFromIdNi")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial LoadNi(int nOid);
        
        /// <summary>
        /// 64-bit counterpart of `LoadFromIdNi`.
        /// </summary>
        [OperationContract(
        Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        ProcessMaterial LoadNi_Long(System.Int64 nOid);
        		/// <summary>
        		/// No `Name` is set, so the wire name defaults to the method name `LoadMultiple`.
        		/// It is the only loader taking several OIDs in one call, and it already uses
        		/// `long`, so it has no obsolete `int` twin; results come back in a dictionary
        		/// keyed by `long`.
        		/// </summary>
        		[OperationContract]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
		Dictionary<long,ProcessMaterial> LoadMultiple(List<long> idsOfObjects);
		/// <summary>
		/// Creates a `ProcessMaterial` given only a folder id; the folder id follows the same
		/// `int`-to-`Int64` split as object OIDs.
		/// </summary>
		[OperationContract(
			Name = "CreateFromFolder")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// 64-bit folder-id form of `CreateFromFolder`.
        /// </summary>
        [OperationContract(
        Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        ProcessMaterial CreateFromFolder_Long(System.Int64 nFolderId);
        
		/// <summary>
		/// Variant of folder creation that also supplies a name and a user text string.
		/// </summary>
		[OperationContract(
			Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// 64-bit folder-id form of the name-plus-user-text create; the two string parameters are
        /// unchanged.
        /// </summary>
        [OperationContract(
        Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        ProcessMaterial CreateFromFolderWithNameUserText_Long(System.Int64 nFolderId, string strName, string strUserText);
        
		/// <summary>
		/// Variant of folder creation that supplies a name only.
		/// </summary>
		[OperationContract(
			Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// 64-bit folder-id form of the name-only create.
        /// </summary>
        [OperationContract(
        Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        ProcessMaterial CreateFromFolderWithName_Long(System.Int64 nFolderId, string strName);
        
		/// <summary>
		/// Unlike the `CreateFromFolder` family, the `CreateIdentity…` operations return an
		/// `Identity` rather than a whole `ProcessMaterial`, so less data crosses the wire when the
		/// caller needs only the reference.
		/// </summary>
		[OperationContract(
			Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// 64-bit folder-id form of `CreateIdentityFromFolder`.
        /// </summary>
        [OperationContract(
        Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(System.Int64 nFolderId);
        
		/// <summary>
		/// `Identity`-returning counterpart of `CreateFromFolderWithNameUserText`.
		/// </summary>
		[OperationContract(
			Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// 64-bit folder-id form, with the same name and user-text parameters.
        /// </summary>
        [OperationContract(
        Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(System.Int64 nFolderId, string strName, string strUserText);
        
		/// <summary>
		/// `Identity`-returning counterpart of `CreateFromFolderWithName`.
		/// </summary>
		[OperationContract(
			Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// 64-bit folder-id form of the name-only identity create.
        /// </summary>
        [OperationContract(
        Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(System.Int64 nFolderId, string strName);
        
		/// <summary>
		/// The only delete operation, and it takes an `Identity` rather than an OID, so it has no
		/// `_Long` twin. Its bare `Obsolete` gives callers a warning with no message.
		/// </summary>
		[OperationContract(
			Name = "DeleteFromIdentity")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
		void Delete(Identity identity);
		/// <summary>
		/// Operations named like property accessors (`set_Color`, `get_SubClass`, …) keep those
		/// names on the wire through `Name`. Each takes the object's OID first, because a service
		/// call has no object instance to act on. `System.Drawing.Color` is passed as the value, so
		/// it must serialize across the binding.
		/// </summary>
		[OperationContract(
			Name = "set_Color")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(int nOid, Color value);
        
        /// <summary>
        /// 64-bit OID form of `set_Color`; the `Color` value is unchanged.
        /// </summary>
        [OperationContract(
        Name = "set_Color_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(System.Int64 nOid, Color value);
        		/// <summary>
        		/// Reads the subclass as a plain `int`, alongside the
        		/// `ProcessMaterialSubclass`-typed `get_SubClass` below.
        		/// </summary>
        		[OperationContract(
			Name = "get_SubClass_Int")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_SubClass_Int(int nOid);
        
        /// <summary>
        /// 64-bit OID form of the `int` subclass getter; only the OID widens, and the result stays
        /// `int`.
        /// </summary>
        [OperationContract(
        Name = "get_SubClass_Int_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SubClass_Int_Long(System.Int64 nOid);
        		/// <summary>
        		/// Writes the subclass as a plain `int`.
        		/// </summary>
        		[OperationContract(
			Name = "set_SubClass_Int")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SubClass_Int(int nOid, int value);
        
        /// <summary>
        /// 64-bit OID form of the `int` subclass setter.
        /// </summary>
        [OperationContract(
        Name = "set_SubClass_Int_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubClass_Int_Long(System.Int64 nOid, int value);
        		/// <summary>
        		/// Typed subclass getter returning `ProcessMaterialSubclass`.
        		/// </summary>
        		[OperationContract(
			Name = "get_SubClass")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterialSubclass get_SubClass(int nOid);
        
        /// <summary>
        /// Unlike most `_Long` operations, this one also carries `Obsolete`, so callers get a
        /// compiler warning with both the `int` and the `long` form.
        /// </summary>
        [OperationContract(
        Name = "get_SubClass_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        ProcessMaterialSubclass get_SubClass_Long(System.Int64 nOid);
        
		/// <summary>
		/// Typed subclass setter taking a `ProcessMaterialSubclass` value.
		/// </summary>
		[OperationContract(
			Name = "set_SubClass")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SubClass(int nOid, ProcessMaterialSubclass value);
        
        /// <summary>
        /// Also marked `Obsolete` despite taking a 64-bit OID, matching `get_SubClass_Long`.
        /// </summary>
        [OperationContract(
        Name = "set_SubClass_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void set_SubClass_Long(System.Int64 nOid, ProcessMaterialSubclass value);
        		/// <summary>
        		/// Returns a `DipFluxMaterialParameters` object for the material; this `Ni` form
        		/// has its own wire name next to `get_DipFluxParameters`.
        		/// </summary>
        		[OperationContract(
			Name = "get_DipFluxParametersNi")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DipFluxMaterialParameters get_DipFluxParametersNi(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `get_DipFluxParametersNi`.
        /// </summary>
        [OperationContract(
        Name = "get_DipFluxParametersNi_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        DipFluxMaterialParameters get_DipFluxParametersNi_Long(System.Int64 nOid);
        		/// <summary>
        		/// Returns the material's `DipFluxMaterialParameters`.
        		/// </summary>
        		[OperationContract(
			Name = "get_DipFluxParameters")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DipFluxMaterialParameters get_DipFluxParameters(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `get_DipFluxParameters`.
        /// </summary>
        [OperationContract(
        Name = "get_DipFluxParameters_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        DipFluxMaterialParameters get_DipFluxParameters_Long(System.Int64 nOid);
        		/// <summary>
        		/// The getter returns a parameters object, but the setter takes only a nullable
        		/// number. Callers pass an id-like value rather than the object itself.
        		/// </summary>
        		[OperationContract(
			Name = "set_DipFluxParameters")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipFluxParameters(int nOid, Nullable<int> value);
        
        /// <summary>
        /// Both the OID and the nullable value widen to 64 bits here, unlike the list operations
        /// below, which keep `int` indices.
        /// </summary>
        [OperationContract(
        Name = "set_DipFluxParameters_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DipFluxParameters_Long(System.Int64 nOid, Nullable<System.Int64> value);
        		/// <summary>
        		/// Like `set_DipFluxParameters`, but its nullable argument is named `nCouplerOid`;
        		/// both forms take the object OID first.
        		/// </summary>
        		[OperationContract(
			Name = "set_DipFluxParametersRef")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipFluxParametersRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// 64-bit form of `set_DipFluxParametersRef`; the nullable coupler OID widens to `Int64` as
        /// well.
        /// </summary>
        [OperationContract(
        Name = "set_DipFluxParametersRef_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DipFluxParametersRef_Long(System.Int64 nOid, Nullable<System.Int64> nCouplerOid);
        		/// <summary>
        		/// Glue parameters follow the same four-way pattern as dip-flux: `Ni` getter, plain
        		/// getter, value setter and `Ref` setter.
        		/// </summary>
        		[OperationContract(
			Name = "get_GlueParametersNi")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GlueMaterialParameters get_GlueParametersNi(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `get_GlueParametersNi`.
        /// </summary>
        [OperationContract(
        Name = "get_GlueParametersNi_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        GlueMaterialParameters get_GlueParametersNi_Long(System.Int64 nOid);
        		/// <summary>
        		/// Returns the material's `GlueMaterialParameters`.
        		/// </summary>
        		[OperationContract(
			Name = "get_GlueParameters")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GlueMaterialParameters get_GlueParameters(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `get_GlueParameters`.
        /// </summary>
        [OperationContract(
        Name = "get_GlueParameters_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        GlueMaterialParameters get_GlueParameters_Long(System.Int64 nOid);
        		/// <summary>
        		/// Sets glue parameters from a nullable `int`, not from a `GlueMaterialParameters`
        		/// object.
        		/// </summary>
        		[OperationContract(
			Name = "set_GlueParameters")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_GlueParameters(int nOid, Nullable<int> value);
        
        /// <summary>
        /// 64-bit form of `set_GlueParameters`; the OID and the nullable value both widen.
        /// </summary>
        [OperationContract(
        Name = "set_GlueParameters_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GlueParameters_Long(System.Int64 nOid, Nullable<System.Int64> value);
        		/// <summary>
        		/// Nullable `nCouplerOid` form of the glue setter.
        		/// </summary>
        		[OperationContract(
			Name = "set_GlueParametersRef")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_GlueParametersRef(int nOid, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// 64-bit form of `set_GlueParametersRef`.
        /// </summary>
        [OperationContract(
        Name = "set_GlueParametersRef_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GlueParametersRef_Long(System.Int64 nOid, Nullable<System.Int64> nCouplerOid);
        		/// <summary>
        		/// Adds a keyed comment and, unlike `CommentsAdd`, returns a number to the caller.
        		/// </summary>
        		[OperationContract(
			Name = "CommentsAdd2")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// In the 64-bit form the return type widens to `Int64` with the OID, but the comment key
        /// `key1` stays `int`.
        /// </summary>
        [OperationContract(
        Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        System.Int64 CommentsAdd2_Long(System.Int64 nOid, int key1, string value1);
        		/// <summary>
        		/// Adds a keyed comment without returning anything.
        		/// </summary>
        		[OperationContract(
			Name = "CommentsAdd")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// 64-bit OID form of `CommentsAdd`; the key stays `int`.
        /// </summary>
        [OperationContract(
        Name = "CommentsAdd_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(System.Int64 nOid, int key1, string value1);
        		/// <summary>
        		/// Removes a comment by its `int` key.
        		/// </summary>
        		[OperationContract(
			Name = "CommentsRemove")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// 64-bit OID form of `CommentsRemove`.
        /// </summary>
        [OperationContract(
        Name = "CommentsRemove_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(System.Int64 nOid, int key1);
        		/// <summary>
        		/// Clears the comments of one material, identified by OID only.
        		/// </summary>
        		[OperationContract(
			Name = "CommentsClear")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `CommentsClear`.
        /// </summary>
        [OperationContract(
        Name = "CommentsClear_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(System.Int64 nOid);
        		/// <summary>
        		/// External links form an ordered list edited through add, remove-by-index, clear,
        		/// swap and move operations. Add takes a nullable value rather than a link object.
        		/// </summary>
        		[OperationContract(
			Name = "ExternalLinksAdd")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// The OID and the nullable value widen to `Int64`, while the index and key parameters of
        /// the other list operations stay `int`.
        /// </summary>
        [OperationContract(
        Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(System.Int64 nOid, Nullable<System.Int64> value);
        		/// <summary>
        		/// Removes an entry by its `int` position `nIndex`.
        		/// </summary>
        		[OperationContract(
			Name = "ExternalLinksRemove")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Only the OID widens in this 64-bit form; `nIndex` stays `int`.
        /// </summary>
        [OperationContract(
        Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(System.Int64 nOid, int nIndex);
        		/// <summary>
        		/// Clears the external-link list of the given material.
        		/// </summary>
        		[OperationContract(
			Name = "ExternalLinksClear")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `ExternalLinksClear`.
        /// </summary>
        [OperationContract(
        Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(System.Int64 nOid);
        		/// <summary>
        		/// Swaps the entries at two `int` keys.
        		/// </summary>
        		[OperationContract(
			Name = "ExternalLinksSwap")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// 64-bit OID form of `ExternalLinksSwap`; the keys stay `int`.
        /// </summary>
        [OperationContract(
        Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(System.Int64 nOid, int nKey1, int nKey2);
        		/// <summary>
        		/// Moves an entry from `nKeyFrom` to `nKeyTo`.
        		/// </summary>
        		[OperationContract(
			Name = "ExternalLinksMove")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// 64-bit OID form of `ExternalLinksMove`.
        /// </summary>
        [OperationContract(
        Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(System.Int64 nOid, int nKeyFrom, int nKeyTo);
        		/// <summary>
        		/// Supplier barcodes use the same list operations as external links, with the same
        		/// parameter types.
        		/// </summary>
        		[OperationContract(
			Name = "SupplierBarcodesAdd")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesAdd(int nOid, Nullable<int> value);
        
        /// <summary>
        /// 64-bit form of `SupplierBarcodesAdd`; the nullable value also widens.
        /// </summary>
        [OperationContract(
        Name = "SupplierBarcodesAdd_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void SupplierBarcodesAdd_Long(System.Int64 nOid, Nullable<System.Int64> value);
        		/// <summary>
        		/// Removes a barcode entry by its `int` position.
        		/// </summary>
        		[OperationContract(
			Name = "SupplierBarcodesRemove")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesRemove(int nOid, int nIndex);
        
        /// <summary>
        /// 64-bit OID form of `SupplierBarcodesRemove`; `nIndex` stays `int`.
        /// </summary>
        [OperationContract(
        Name = "SupplierBarcodesRemove_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void SupplierBarcodesRemove_Long(System.Int64 nOid, int nIndex);
        		/// <summary>
        		/// Clears all supplier barcodes of one material.
        		/// </summary>
        		[OperationContract(
			Name = "SupplierBarcodesClear")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesClear(int nOid);
        
        /// <summary>
        /// 64-bit OID form of `SupplierBarcodesClear`.
        /// </summary>
        [OperationContract(
        Name = "SupplierBarcodesClear_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void SupplierBarcodesClear_Long(System.Int64 nOid);
        		/// <summary>
        		/// Swaps two barcode entries by `int` key.
        		/// </summary>
        		[OperationContract(
			Name = "SupplierBarcodesSwap")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// 64-bit OID form of `SupplierBarcodesSwap`.
        /// </summary>
        [OperationContract(
        Name = "SupplierBarcodesSwap_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void SupplierBarcodesSwap_Long(System.Int64 nOid, int nKey1, int nKey2);
        		/// <summary>
        		/// Moves a barcode entry from `nKeyFrom` to `nKeyTo`.
        		/// </summary>
        		[OperationContract(
			Name = "SupplierBarcodesMove")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// 64-bit OID form of `SupplierBarcodesMove`, the last of the int/long pairs; the keys stay
        /// `int`.
        /// </summary>
        [OperationContract(
        Name = "SupplierBarcodesMove_Long")]
        [FaultContract(typeof(Contracts.Faults.SiplaceProInterfaceFault))]
        void SupplierBarcodesMove_Long(System.Int64 nOid, int nKeyFrom, int nKeyTo);
	}
}
