/*
 * Declares the session-bound WCF service contract through which a client loads, creates, edits and
 * deletes CadWizardFormat objects held by the service, naming each object by a numeric object id
 * (OID). Most operations come in pairs: an int-OID form marked Obsolete and a _Long form taking a
 * long OID. Each form gets its own wire name through OperationContract.Name, because a WCF
 * contract may not carry two operations of the same name even when the C# signatures differ.
 * Besides whole-object loads and creation inside a folder, the contract has one get_ or set_
 * operation per format field and add, remove and clear operations for keyed collections. Field
 * operations carry only the OID and a value, not the whole object, and every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any endpoint whose binding cannot carry a session,
    /// such as BasicHttpBinding, when the host or client channel opens, so calls from one proxy
    /// stay in one session. The Namespace qualifies the contract's wire names and the default SOAP
    /// actions, which WCF builds from namespace, contract name and operation name. Changing it, or
    /// any Name below, breaks clients built against the published metadata. Inheriting IChannelPing
    /// puts that interface's operations on the same endpoint.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
    Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICadWizardFormat")]
    public interface ICadWizardFormat : IChannelPing
    {
        /// <summary>
        /// Looks a format up by path name and returns it whole. A failure the service reports as a
        /// declared fault reaches a WCF client as FaultException&lt;SiplaceProInterfaceFault&gt;,
        /// which can be caught apart from communication errors such as a faulted channel or a
        /// timeout.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat Load(string strPathName);

        /// <summary>
        /// Separate wire operation with the same string-path signature as Load. It is named
        /// explicitly because the C# overload LoadNi(int) shares the method name and needs the
        /// distinct wire name set on it further down.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat LoadNi(string strPathName);

        /// <summary>
        /// The wire name "LoadFromId" is what lets this int overload coexist with Load(string).
        /// Without it both methods would map to the operation name "Load", and WCF would refuse to
        /// build the contract description. Obsolete without the error flag only gives callers a
        /// compiler warning, so the operation is still compiled and still published on the wire.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadWizardFormat Load(int nOid);

        /// <summary>
        /// long-OID replacement for Load(int). The C# name (Load_Long) and the wire name
        /// ("LoadFromId_Long") differ, so a client proxy generated from metadata exposes the wire
        /// name, not the C# name. Ids above int.MaxValue (2147483647) can only be passed through
        /// this form.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat Load_Long(long nOid);

        /// <summary>
        /// int-OID form of LoadNi, published as "LoadFromIdNi" so it does not clash with
        /// LoadNi(string) on the wire.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadWizardFormat LoadNi(int nOid);

        /// <summary>
        /// long-OID form of LoadNi(int), under its own wire name.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat LoadNi_Long(long nOid);

        /// <summary>
        /// No Name is given, so the wire name defaults to the method name "LoadMultiple", and there
        /// is no int-OID twin. The result is keyed by long OID. Because a Dictionary holds each key
        /// at most once, an id listed twice, as in [5, 5], can yield at most one entry. Callers
        /// should look results up by id rather than by list position.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, CadWizardFormat> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Creates a new format inside the folder whose numeric id is given, and returns the
        /// created object. The folder id is an int here, so folders beyond the int range need the
        /// _Long form.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadWizardFormat CreateFromFolder(int nFolderId);

        /// <summary>
        /// long-folder-id form of CreateFromFolder. Only the id parameter is widened; the return
        /// type stays the full CadWizardFormat.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// Like CreateFromFolder, but the caller supplies the name and user text at creation, so no
        /// separate setter calls are needed for them.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadWizardFormat CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// long-folder-id form of CreateFromFolderWithNameUserText, with the same two string
        /// arguments in the same order.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creation with a caller-chosen name but no user text. The wire name keeps it apart from
        /// the three-argument variant, since WCF cannot overload operations on parameter count.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadWizardFormat CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// long-folder-id form of CreateFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadWizardFormat CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Same creation inputs as CreateFromFolder, but returns an Identity rather than a
        /// CadWizardFormat. Identity is also the type Delete takes, so a caller that only needs to
        /// refer to the new object can keep this result.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// long-folder-id form of CreateIdentityFromFolder; the return type stays Identity.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithNameUserText, taking the same
        /// folder id, name and user text.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// long-folder-id form of CreateIdentityFromFolderWithNameUserText.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// long-folder-id form of CreateIdentityFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName); 

        /// <summary>
        /// Deletes by Identity, such as one returned from a CreateIdentityFromFolder operation, not
        /// by OID, so it needs no int/long pair. The bare [Obsolete] carries no message, so callers
        /// get only the generic obsolete warning and no pointer to a replacement.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Setters such as this one look like property accessors but are ordinary operations. They
        /// are not IsOneWay, so each call is a full request-reply round trip and a server-side
        /// fault surfaces in the caller. Updating several fields therefore costs one message per
        /// field.
        /// </summary>
        [OperationContract(Name = "set_BottomOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomOffsetX(int nOid, double value);

        /// <summary>
        /// long-OID form of set_BottomOffsetX. Like every _Long setter, only the OID is widened;
        /// the value keeps its type, here double.
        /// </summary>
        [OperationContract(Name = "set_BottomOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomOffsetX_Long(long nOid, double value);

        /// <summary>
        /// Sets the bottom Y offset; it pairs with set_BottomOffsetX and has the same int-OID,
        /// double-value shape.
        /// </summary>
        [OperationContract(Name = "set_BottomOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomOffsetY(int nOid, double value);

        /// <summary>
        /// long-OID form of set_BottomOffsetY.
        /// </summary>
        [OperationContract(Name = "set_BottomOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomOffsetY_Long(long nOid, double value);

        /// <summary>
        /// The unit type travels as a plain int. The contract imposes no range, so any int value is
        /// sent unchanged and only the service can reject it.
        /// </summary>
        [OperationContract(Name = "set_UnitType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UnitType(int nOid, int value);

        /// <summary>
        /// long-OID form of set_UnitType; the value stays an int.
        /// </summary>
        [OperationContract(Name = "set_UnitType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UnitType_Long(long nOid, int value);

        /// <summary>
        /// The unit multiplier is a double, so fractional factors such as 0.001 are sent exactly as
        /// given, with no rounding to an integer.
        /// </summary>
        [OperationContract(Name = "set_UnitMultiplier")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UnitMultiplier(int nOid, double value);

        /// <summary>
        /// long-OID form of set_UnitMultiplier.
        /// </summary>
        [OperationContract(Name = "set_UnitMultiplier_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UnitMultiplier_Long(long nOid, double value);

        /// <summary>
        /// Boolean flag setter. Each call carries the whole new value, so turning the flag off
        /// means sending false rather than calling some clear operation.
        /// </summary>
        [OperationContract(Name = "set_CreateComponent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CreateComponent(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_CreateComponent.
        /// </summary>
        [OperationContract(Name = "set_CreateComponent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreateComponent_Long(long nOid, bool value);

        /// <summary>
        /// Boolean flag setter following the same pattern as set_CreateComponent.
        /// </summary>
        [OperationContract(Name = "set_CreatePackageForm")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CreatePackageForm(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_CreatePackageForm.
        /// </summary>
        [OperationContract(Name = "set_CreatePackageForm_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CreatePackageForm_Long(long nOid, bool value);

        /// <summary>
        /// Sets a string field directly. This stands apart from the IllegalChars and
        /// SystemIllegalChars collections further down, which are edited entry by entry through
        /// add, remove and clear operations.
        /// </summary>
        [OperationContract(Name = "set_LegalChars")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LegalChars(int nOid, string value);

        /// <summary>
        /// long-OID form of set_LegalChars.
        /// </summary>
        [OperationContract(Name = "set_LegalChars_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LegalChars_Long(long nOid, string value);

        /// <summary>
        /// String setter for the comment line. Each call replaces the field as a whole; it is
        /// distinct from the keyed Comments collection edited through CommentsAdd and
        /// CommentsRemove.
        /// </summary>
        [OperationContract(Name = "set_CommentLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CommentLine(int nOid, string value);

        /// <summary>
        /// long-OID form of set_CommentLine.
        /// </summary>
        [OperationContract(Name = "set_CommentLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CommentLine_Long(long nOid, string value);

        /// <summary>
        /// The radix is sent as an unconstrained int; the contract does not limit it to any set of
        /// values.
        /// </summary>
        [OperationContract(Name = "set_Radix")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Radix(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Radix.
        /// </summary>
        [OperationContract(Name = "set_Radix_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Radix_Long(long nOid, int value);

        /// <summary>
        /// First of a run of ...Pos setters, each taking an int position value for one input field.
        /// The contract fixes neither a range nor uniqueness across these positions, so conflicting
        /// or negative values are passed through for the service to judge.
        /// </summary>
        [OperationContract(Name = "set_RefDesPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RefDesPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_RefDesPos.
        /// </summary>
        [OperationContract(Name = "set_RefDesPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter in the same family as set_RefDesPos.
        /// </summary>
        [OperationContract(Name = "set_ComponentPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_ComponentPos.
        /// </summary>
        [OperationContract(Name = "set_ComponentPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter in the same family.
        /// </summary>
        [OperationContract(Name = "set_PackageFormPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PackageFormPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_PackageFormPos.
        /// </summary>
        [OperationContract(Name = "set_PackageFormPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackageFormPos_Long(long nOid, int value);

        /// <summary>
        /// X, Y and angle each have their own int position setter. Setting all three therefore
        /// takes three separate round trips, and nothing in the contract applies them together.
        /// </summary>
        [OperationContract(Name = "set_XPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_XPosition(int nOid, int value);

        /// <summary>
        /// long-OID form of set_XPosition.
        /// </summary>
        [OperationContract(Name = "set_XPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_XPosition_Long(long nOid, int value);

        /// <summary>
        /// int position setter for Y, paired with set_XPosition.
        /// </summary>
        [OperationContract(Name = "set_YPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_YPosition(int nOid, int value);

        /// <summary>
        /// long-OID form of set_YPosition.
        /// </summary>
        [OperationContract(Name = "set_YPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_YPosition_Long(long nOid, int value);

        /// <summary>
        /// int position setter for the angle field.
        /// </summary>
        [OperationContract(Name = "set_AnglePosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AnglePosition(int nOid, int value);

        /// <summary>
        /// long-OID form of set_AnglePosition.
        /// </summary>
        [OperationContract(Name = "set_AnglePosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AnglePosition_Long(long nOid, int value);

        /// <summary>
        /// int position setter for the side field.
        /// </summary>
        [OperationContract(Name = "set_SidePos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SidePos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_SidePos.
        /// </summary>
        [OperationContract(Name = "set_SidePos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SidePos_Long(long nOid, int value);

        /// <summary>
        /// int position setter for the comment field.
        /// </summary>
        [OperationContract(Name = "set_CommentPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CommentPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_CommentPos.
        /// </summary>
        [OperationContract(Name = "set_CommentPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CommentPos_Long(long nOid, int value);

        /// <summary>
        /// Sets the top-side name string; its bottom-side counterpart is set_BottomName.
        /// </summary>
        [OperationContract(Name = "set_TopName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopName(int nOid, string value);

        /// <summary>
        /// long-OID form of set_TopName.
        /// </summary>
        [OperationContract(Name = "set_TopName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopName_Long(long nOid, string value);

        /// <summary>
        /// Bottom-side counterpart of set_TopName.
        /// </summary>
        [OperationContract(Name = "set_BottomName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomName(int nOid, string value);

        /// <summary>
        /// long-OID form of set_BottomName.
        /// </summary>
        [OperationContract(Name = "set_BottomName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomName_Long(long nOid, string value);

        /// <summary>
        /// Sets the top rotation direction from a raw int. The "_Int" suffix in the wire name keeps
        /// it apart from the enum-typed set_TopRotateDirection, which has the same int OID.
        /// </summary>
        [OperationContract(Name = "set_TopRotateDirection_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopRotateDirection_Int(int nOid, int value);

        /// <summary>
        /// long-OID form of the int-valued top rotation setter. The enum-typed variant has only an
        /// int-OID form, so long-OID callers set the direction through this operation with an int
        /// value.
        /// </summary>
        [OperationContract(Name = "set_TopRotateDirection_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopRotateDirection_Int_Long(long nOid, int value);

        /// <summary>
        /// Takes the RotationDirection enum. With the default data contract serializer an enum
        /// travels by member name, so a value that is not a declared member cannot be serialized,
        /// whereas the _Int forms accept any int.
        /// </summary>
        [OperationContract(Name = "set_TopRotateDirection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopRotateDirection(int nOid, RotationDirection value);

        /// <summary>
        /// Bottom-side counterpart of set_TopRotateDirection_Int, taking the direction as a raw
        /// int.
        /// </summary>
        [OperationContract(Name = "set_BottomRotateDirection_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomRotateDirection_Int(int nOid, int value);

        /// <summary>
        /// long-OID form of the int-valued bottom rotation setter. As on the top side, this is the
        /// route for long-OID callers.
        /// </summary>
        [OperationContract(Name = "set_BottomRotateDirection_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomRotateDirection_Int_Long(long nOid, int value);

        /// <summary>
        /// Enum-typed bottom rotation setter, with only an int-OID form.
        /// </summary>
        [OperationContract(Name = "set_BottomRotateDirection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomRotateDirection(int nOid, RotationDirection value);

        /// <summary>
        /// The top angle offset is a double, unlike the int-valued rotation direction setters
        /// above.
        /// </summary>
        [OperationContract(Name = "set_TopAngleOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopAngleOffset(int nOid, double value);

        /// <summary>
        /// long-OID form of set_TopAngleOffset.
        /// </summary>
        [OperationContract(Name = "set_TopAngleOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopAngleOffset_Long(long nOid, double value);

        /// <summary>
        /// Bottom-side counterpart of set_TopAngleOffset.
        /// </summary>
        [OperationContract(Name = "set_BottomAngleOffset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomAngleOffset(int nOid, double value);

        /// <summary>
        /// long-OID form of set_BottomAngleOffset.
        /// </summary>
        [OperationContract(Name = "set_BottomAngleOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomAngleOffset_Long(long nOid, double value);

        /// <summary>
        /// The top side orientation is sent as an unconstrained int.
        /// </summary>
        [OperationContract(Name = "set_TopSideOrient")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopSideOrient(int nOid, int value);

        /// <summary>
        /// long-OID form of set_TopSideOrient.
        /// </summary>
        [OperationContract(Name = "set_TopSideOrient_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopSideOrient_Long(long nOid, int value);

        /// <summary>
        /// Bottom-side counterpart of set_TopSideOrient.
        /// </summary>
        [OperationContract(Name = "set_BottomSideOrient")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BottomSideOrient(int nOid, int value);

        /// <summary>
        /// long-OID form of set_BottomSideOrient.
        /// </summary>
        [OperationContract(Name = "set_BottomSideOrient_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BottomSideOrient_Long(long nOid, int value);

        /// <summary>
        /// Boolean flag setter, named as it stands on the wire.
        /// </summary>
        [OperationContract(Name = "set_TCDAO")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TCDAO(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_TCDAO.
        /// </summary>
        [OperationContract(Name = "set_TCDAO_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TCDAO_Long(long nOid, bool value);

        /// <summary>
        /// Sets the field delimiter as a string. The same object also has separate boolean
        /// delimiter flags (tab, space, semicolon, comma) and an OtherDelimiter string, each with
        /// its own operations further down.
        /// </summary>
        [OperationContract(Name = "set_FieldDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FieldDelimiter(int nOid, string value);

        /// <summary>
        /// long-OID form of set_FieldDelimiter.
        /// </summary>
        [OperationContract(Name = "set_FieldDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FieldDelimiter_Long(long nOid, string value);

        /// <summary>
        /// Folder setters take the folder as a string. The CreateFromFolder operations, by
        /// contrast, take a numeric folder id.
        /// </summary>
        [OperationContract(Name = "set_ComponentFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentFolder(int nOid, string value);

        /// <summary>
        /// long-OID form of set_ComponentFolder.
        /// </summary>
        [OperationContract(Name = "set_ComponentFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentFolder_Long(long nOid, string value);

        /// <summary>
        /// String folder setter in the same family.
        /// </summary>
        [OperationContract(Name = "set_PackageFormFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PackageFormFolder(int nOid, string value);

        /// <summary>
        /// long-OID form of set_PackageFormFolder.
        /// </summary>
        [OperationContract(Name = "set_PackageFormFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PackageFormFolder_Long(long nOid, string value);

        /// <summary>
        /// String folder setter for reading components. It has a separate operation from
        /// set_ComponentFolder, so the two can hold different values.
        /// </summary>
        [OperationContract(Name = "set_ComponentReadFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentReadFolder(int nOid, string value);

        /// <summary>
        /// long-OID form of set_ComponentReadFolder.
        /// </summary>
        [OperationContract(Name = "set_ComponentReadFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentReadFolder_Long(long nOid, string value);

        /// <summary>
        /// String folder setter for reading component shapes.
        /// </summary>
        [OperationContract(Name = "set_ComponentShapeReadFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShapeReadFolder(int nOid, string value);

        /// <summary>
        /// long-OID form of set_ComponentShapeReadFolder.
        /// </summary>
        [OperationContract(Name = "set_ComponentShapeReadFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShapeReadFolder_Long(long nOid, string value);

        /// <summary>
        /// String setter; its position counterpart is set_CADShapePos.
        /// </summary>
        [OperationContract(Name = "set_CADShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CADShape(int nOid, string value);

        /// <summary>
        /// long-OID form of set_CADShape.
        /// </summary>
        [OperationContract(Name = "set_CADShape_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADShape_Long(long nOid, string value);

        /// <summary>
        /// String setter; its position counterpart is set_CADDescriptionPos.
        /// </summary>
        [OperationContract(Name = "set_CADDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CADDescription(int nOid, string value);

        /// <summary>
        /// long-OID form of set_CADDescription.
        /// </summary>
        [OperationContract(Name = "set_CADDescription_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADDescription_Long(long nOid, string value);

        /// <summary>
        /// String setter; its position counterpart is set_ComponentDescriptionPos.
        /// </summary>
        [OperationContract(Name = "set_ComponentDescription")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentDescription(int nOid, string value);

        /// <summary>
        /// long-OID form of set_ComponentDescription.
        /// </summary>
        [OperationContract(Name = "set_ComponentDescription_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentDescription_Long(long nOid, string value);

        /// <summary>
        /// int position setter, in the same family as set_RefDesPos.
        /// </summary>
        [OperationContract(Name = "set_CADShapePos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CADShapePos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_CADShapePos.
        /// </summary>
        [OperationContract(Name = "set_CADShapePos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADShapePos_Long(long nOid, int value);

        /// <summary>
        /// int position setter.
        /// </summary>
        [OperationContract(Name = "set_CADDescriptionPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CADDescriptionPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_CADDescriptionPos.
        /// </summary>
        [OperationContract(Name = "set_CADDescriptionPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CADDescriptionPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter.
        /// </summary>
        [OperationContract(Name = "set_ComponentDescriptionPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentDescriptionPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_ComponentDescriptionPos.
        /// </summary>
        [OperationContract(Name = "set_ComponentDescriptionPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentDescriptionPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter.
        /// </summary>
        [OperationContract(Name = "set_LevelPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LevelPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_LevelPos.
        /// </summary>
        [OperationContract(Name = "set_LevelPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LevelPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter.
        /// </summary>
        [OperationContract(Name = "set_OmitPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OmitPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_OmitPos.
        /// </summary>
        [OperationContract(Name = "set_OmitPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OmitPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter. The name is spelled as it stands and must stay so, because it is
        /// also the wire name clients call.
        /// </summary>
        [OperationContract(Name = "set_ExlusivePos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExlusivePos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_ExlusivePos.
        /// </summary>
        [OperationContract(Name = "set_ExlusivePos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExlusivePos_Long(long nOid, int value);

        /// <summary>
        /// First of six numbered barcode position setters, one operation per slot (1 to 6); the
        /// contract has no operation that takes the slot number as an argument.
        /// </summary>
        [OperationContract(Name = "set_Barcode1Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Barcode1Pos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Barcode1Pos.
        /// </summary>
        [OperationContract(Name = "set_Barcode1Pos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode1Pos_Long(long nOid, int value);

        /// <summary>
        /// Barcode slot 2 position setter.
        /// </summary>
        [OperationContract(Name = "set_Barcode2Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Barcode2Pos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Barcode2Pos.
        /// </summary>
        [OperationContract(Name = "set_Barcode2Pos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode2Pos_Long(long nOid, int value);

        /// <summary>
        /// Barcode slot 3 position setter.
        /// </summary>
        [OperationContract(Name = "set_Barcode3Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Barcode3Pos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Barcode3Pos.
        /// </summary>
        [OperationContract(Name = "set_Barcode3Pos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode3Pos_Long(long nOid, int value);

        /// <summary>
        /// Barcode slot 4 position setter.
        /// </summary>
        [OperationContract(Name = "set_Barcode4Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Barcode4Pos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Barcode4Pos.
        /// </summary>
        [OperationContract(Name = "set_Barcode4Pos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode4Pos_Long(long nOid, int value);

        /// <summary>
        /// Barcode slot 5 position setter.
        /// </summary>
        [OperationContract(Name = "set_Barcode5Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Barcode5Pos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Barcode5Pos.
        /// </summary>
        [OperationContract(Name = "set_Barcode5Pos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode5Pos_Long(long nOid, int value);

        /// <summary>
        /// Barcode slot 6 position setter.
        /// </summary>
        [OperationContract(Name = "set_Barcode6Pos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Barcode6Pos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_Barcode6Pos.
        /// </summary>
        [OperationContract(Name = "set_Barcode6Pos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Barcode6Pos_Long(long nOid, int value);

        /// <summary>
        /// int position setter.
        /// </summary>
        [OperationContract(Name = "set_TransparentPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TransparentPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_TransparentPos.
        /// </summary>
        [OperationContract(Name = "set_TransparentPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TransparentPos_Long(long nOid, int value);

        /// <summary>
        /// int position setter for the mapping data field. The mapping rule object it relates to is
        /// read and linked through the MappingRules operations below.
        /// </summary>
        [OperationContract(Name = "set_MappingDataPos")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MappingDataPos(int nOid, int value);

        /// <summary>
        /// long-OID form of set_MappingDataPos.
        /// </summary>
        [OperationContract(Name = "set_MappingDataPos_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MappingDataPos_Long(long nOid, int value);

        /// <summary>
        /// Returns the linked CadImportMappingRule object itself. get_MappingRulesRef returns only
        /// its id, and this operation and get_MappingRules are separate wire operations with the
        /// same signature.
        /// </summary>
        [OperationContract(Name = "get_MappingRulesNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadImportMappingRule get_MappingRulesNi(int nOid);

        /// <summary>
        /// long-OID form of get_MappingRulesNi.
        /// </summary>
        [OperationContract(Name = "get_MappingRulesNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadImportMappingRule get_MappingRulesNi_Long(long nOid);

        /// <summary>
        /// Returns the linked mapping rule object, with the same signature as get_MappingRulesNi.
        /// </summary>
        [OperationContract(Name = "get_MappingRules")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CadImportMappingRule get_MappingRules(int nOid);

        /// <summary>
        /// long-OID form of get_MappingRules.
        /// </summary>
        [OperationContract(Name = "get_MappingRules_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CadImportMappingRule get_MappingRules_Long(long nOid);

        /// <summary>
        /// The link is set by id, not by passing a CadImportMappingRule. The Nullable parameter
        /// lets a caller send null, which WCF transmits as a nil value rather than as 0.
        /// </summary>
        [OperationContract(Name = "set_MappingRules")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MappingRules(int nOid, Nullable<int> value);

        /// <summary>
        /// long-OID form of set_MappingRules. Both the OID and the nullable rule id are widened to
        /// long, unlike most _Long setters, which widen only the OID.
        /// </summary>
        [OperationContract(Name = "set_MappingRules_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MappingRules_Long(long nOid, Nullable<long> value);

        /// <summary>
        /// Same parameter types as set_MappingRules but a separate wire operation. Its second
        /// argument is named nCouplerOid and takes a nullable id.
        /// </summary>
        [OperationContract(Name = "set_MappingRulesRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MappingRulesRef(int nOid, Nullable<int> nCouplerOid);

        /// <summary>
        /// long-OID form of set_MappingRulesRef; the nullable id is widened to long too.
        /// </summary>
        [OperationContract(Name = "set_MappingRulesRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MappingRulesRef_Long(long nOid, Nullable<long> nCouplerOid);

        /// <summary>
        /// Returns the linked rule's id as a non-nullable int, so the contract has no null to
        /// signal an unset link even though the setters accept null.
        /// </summary>
        [OperationContract(Name = "get_MappingRulesRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MappingRulesRef(int nOid);

        /// <summary>
        /// long-OID form of get_MappingRulesRef; the returned id is a long as well.
        /// </summary>
        [OperationContract(Name = "get_MappingRulesRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_MappingRulesRef_Long(long nOid);

        /// <summary>
        /// Top-side counterpart of set_BottomOffsetX, taking a double.
        /// </summary>
        [OperationContract(Name = "set_TopOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopOffsetX(int nOid, double value);

        /// <summary>
        /// long-OID form of set_TopOffsetX.
        /// </summary>
        [OperationContract(Name = "set_TopOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopOffsetX_Long(long nOid, double value);

        /// <summary>
        /// Top-side counterpart of set_BottomOffsetY.
        /// </summary>
        [OperationContract(Name = "set_TopOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TopOffsetY(int nOid, double value);

        /// <summary>
        /// long-OID form of set_TopOffsetY.
        /// </summary>
        [OperationContract(Name = "set_TopOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TopOffsetY_Long(long nOid, double value);

        /// <summary>
        /// Boolean flag setter; component shapes have their own flag in
        /// set_MatchComponentShapesRecursively.
        /// </summary>
        [OperationContract(Name = "set_MatchComponentsRecursively")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MatchComponentsRecursively(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_MatchComponentsRecursively.
        /// </summary>
        [OperationContract(Name = "set_MatchComponentsRecursively_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MatchComponentsRecursively_Long(long nOid, bool value);

        /// <summary>
        /// Boolean flag setter for component shapes, separate from the component flag.
        /// </summary>
        [OperationContract(Name = "set_MatchComponentShapesRecursively")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MatchComponentShapesRecursively(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_MatchComponentShapesRecursively.
        /// </summary>
        [OperationContract(Name = "set_MatchComponentShapesRecursively_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MatchComponentShapesRecursively_Long(long nOid, bool value);

        /// <summary>
        /// First of four boolean delimiter flags (tab, space, semicolon, comma), each with its own
        /// getter and setter. The contract lets any combination be set; it does not make them
        /// exclude each other.
        /// </summary>
        [OperationContract(Name = "get_TabDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_TabDelimiter(int nOid);

        /// <summary>
        /// long-OID form of get_TabDelimiter.
        /// </summary>
        [OperationContract(Name = "get_TabDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_TabDelimiter_Long(long nOid);

        /// <summary>
        /// Setter paired with get_TabDelimiter.
        /// </summary>
        [OperationContract(Name = "set_TabDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TabDelimiter(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_TabDelimiter.
        /// </summary>
        [OperationContract(Name = "set_TabDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TabDelimiter_Long(long nOid, bool value);

        /// <summary>
        /// Getter for the space delimiter flag.
        /// </summary>
        [OperationContract(Name = "get_SpaceDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SpaceDelimiter(int nOid);
        /// <summary>
        /// long-OID form of get_SpaceDelimiter.
        /// </summary>
        [OperationContract(Name = "get_SpaceDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SpaceDelimiter_Long(long nOid);

        /// <summary>
        /// Setter paired with get_SpaceDelimiter.
        /// </summary>
        [OperationContract(Name = "set_SpaceDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SpaceDelimiter(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_SpaceDelimiter.
        /// </summary>
        [OperationContract(Name = "set_SpaceDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpaceDelimiter_Long(long nOid, bool value);

        /// <summary>
        /// Getter for the semicolon delimiter flag.
        /// </summary>
        [OperationContract(Name = "get_SemiColonDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SemiColonDelimiter(int nOid);

        /// <summary>
        /// long-OID form of get_SemiColonDelimiter.
        /// </summary>
        [OperationContract(Name = "get_SemiColonDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SemiColonDelimiter_Long(long nOid);

        /// <summary>
        /// Setter paired with get_SemiColonDelimiter.
        /// </summary>
        [OperationContract(Name = "set_SemiColonDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SemiColonDelimiter(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_SemiColonDelimiter.
        /// </summary>
        [OperationContract(Name = "set_SemiColonDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SemiColonDelimiter_Long(long nOid, bool value);

        /// <summary>
        /// Getter for the comma delimiter flag.
        /// </summary>
        [OperationContract(Name = "get_CommaDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_CommaDelimiter(int nOid);

        /// <summary>
        /// long-OID form of get_CommaDelimiter.
        /// </summary>
        [OperationContract(Name = "get_CommaDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_CommaDelimiter_Long(long nOid);

        /// <summary>
        /// Setter paired with get_CommaDelimiter.
        /// </summary>
        [OperationContract(Name = "set_CommaDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CommaDelimiter(int nOid, bool value);

        /// <summary>
        /// long-OID form of set_CommaDelimiter.
        /// </summary>
        [OperationContract(Name = "set_CommaDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CommaDelimiter_Long(long nOid, bool value);

        /// <summary>
        /// Returns a delimiter string. It is a separate operation from set_FieldDelimiter and from
        /// the flag getters above.
        /// </summary>
        [OperationContract(Name = "get_FieldDelimiterExt")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_FieldDelimiterExt(int nOid);

        /// <summary>
        /// long-OID form of get_FieldDelimiterExt.
        /// </summary>
        [OperationContract(Name = "get_FieldDelimiterExt_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FieldDelimiterExt_Long(long nOid);

        /// <summary>
        /// Getter for the free-text delimiter string, paired with set_OtherDelimiter.
        /// </summary>
        [OperationContract(Name = "get_OtherDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_OtherDelimiter(int nOid);

        /// <summary>
        /// long-OID form of get_OtherDelimiter.
        /// </summary>
        [OperationContract(Name = "get_OtherDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_OtherDelimiter_Long(long nOid);

        /// <summary>
        /// Setter paired with get_OtherDelimiter.
        /// </summary>
        [OperationContract(Name = "set_OtherDelimiter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OtherDelimiter(int nOid, string value);

        /// <summary>
        /// long-OID form of set_OtherDelimiter.
        /// </summary>
        [OperationContract(Name = "set_OtherDelimiter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OtherDelimiter_Long(long nOid, string value);

        /// <summary>
        /// Adds an entry with an int key and a string value to the Comments collection and returns
        /// a number. The otherwise identical CommentsAdd returns nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// long-OID form of CommentsAdd2. The OID and the return value become long, while the key
        /// stays an int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Void form of the Comments add, taking the same int key and string value as CommentsAdd2.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// long-OID form of CommentsAdd; the key stays an int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Removes a Comments entry by its int key, the same key type passed to the add operations.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// long-OID form of CommentsRemove; the key stays an int.
        /// </summary>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Empties the Comments collection in one call instead of one remove per key.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// long-OID form of CommentsClear.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// Adds an external link given as a nullable id, so a caller may send null. Unlike
        /// Comments, the entry has no caller-chosen key.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, Nullable<int> value);

        /// <summary>
        /// long-OID form of ExternalLinksAdd; the nullable id is widened to long too.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

        /// <summary>
        /// Removes an external link by int index, not by the id that was added. Indexes depend on
        /// order, and that order can change through Swap and Move.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// long-OID form of ExternalLinksRemove; the index stays an int.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Empties the external links collection.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// long-OID form of ExternalLinksClear.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Exchanges two external links given by int keys. Since Remove takes an index, changing
        /// the order this way changes which entry a given index names.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// long-OID form of ExternalLinksSwap; both keys stay int.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves one external link from one int key to another, so it also changes the order that
        /// later index-based calls see.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// long-OID form of ExternalLinksMove; both keys stay int.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Adds an IllegalChars entry with a string key and a string value and returns a number,
        /// which the void IllegalCharsAdd does not.
        /// </summary>
        [OperationContract(Name = "IllegalCharsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int IllegalCharsAdd2(int nOid, string key1, string value1);

        /// <summary>
        /// long-OID form of IllegalCharsAdd2; the OID and the return value become long.
        /// </summary>
        [OperationContract(Name = "IllegalCharsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long IllegalCharsAdd2_Long(long nOid, string key1, string value1);

        /// <summary>
        /// Void form of the IllegalChars add, with the same string key and value.
        /// </summary>
        [OperationContract(Name = "IllegalCharsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void IllegalCharsAdd(int nOid, string key1, string value1);

        /// <summary>
        /// long-OID form of IllegalCharsAdd.
        /// </summary>
        [OperationContract(Name = "IllegalCharsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void IllegalCharsAdd_Long(long nOid, string key1, string value1);

        /// <summary>
        /// Removes an IllegalChars entry by its string key.
        /// </summary>
        [OperationContract(Name = "IllegalCharsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void IllegalCharsRemove(int nOid, string key1);

        /// <summary>
        /// long-OID form of IllegalCharsRemove.
        /// </summary>
        [OperationContract(Name = "IllegalCharsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void IllegalCharsRemove_Long(long nOid, string key1);

        /// <summary>
        /// Empties the IllegalChars collection.
        /// </summary>
        [OperationContract(Name = "IllegalCharsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void IllegalCharsClear(int nOid);

        /// <summary>
        /// long-OID form of IllegalCharsClear.
        /// </summary>
        [OperationContract(Name = "IllegalCharsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void IllegalCharsClear_Long(long nOid);

        /// <summary>
        /// The SystemIllegalChars collection has the same shape as IllegalChars (string key, string
        /// value, numeric return) but is reached through its own operations, so edits to one do not
        /// go through the other's calls.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int SystemIllegalCharsAdd2(int nOid, string key1, string value1);

        /// <summary>
        /// long-OID form of SystemIllegalCharsAdd2; the OID and the return value become long.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long SystemIllegalCharsAdd2_Long(long nOid, string key1, string value1);

        /// <summary>
        /// Void form of the SystemIllegalChars add.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SystemIllegalCharsAdd(int nOid, string key1, string value1);

        /// <summary>
        /// long-OID form of SystemIllegalCharsAdd.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SystemIllegalCharsAdd_Long(long nOid, string key1, string value1);

        /// <summary>
        /// Removes a SystemIllegalChars entry by string key.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SystemIllegalCharsRemove(int nOid, string key1);

        /// <summary>
        /// long-OID form of SystemIllegalCharsRemove.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SystemIllegalCharsRemove_Long(long nOid, string key1);

        /// <summary>
        /// Empties the SystemIllegalChars collection.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SystemIllegalCharsClear(int nOid);

        /// <summary>
        /// long-OID form of SystemIllegalCharsClear.
        /// </summary>
        [OperationContract(Name = "SystemIllegalCharsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SystemIllegalCharsClear_Long(long nOid);
    }
}
