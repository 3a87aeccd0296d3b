/*
 * Declares a session-bound WCF contract for table-type objects, each addressed by a single nOid
 * rather than the three-integer handle used by the per-instance contracts. Clients load a type by
 * path name or by id. They then query its geometry and the track and pin rules that a feeder
 * placement must satisfy. Each query returns its data either as a return value or as out
 * parameters in the reply.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Resources;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;




    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ITableType")]
    public interface ITableType
    {

        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType Load(string strPathName);

        [OperationContract(Name="LoadNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType LoadNi(string strPathName);

        /// <summary>
        /// Overloads of Load in one contract need distinct wire names, so the int form is exposed
        /// as LoadFromId and its Ni twin as LoadFromIdNi. Renaming either breaks clients built
        /// against these names.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType Load(int nOid);

        [OperationContract(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType LoadNi(int nOid);

        /// <summary>
        /// The three out doubles arrive together in the reply message, so a caller gets none of
        /// them if the call faults.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetTrackWidth(int nOid);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool GetNearestPin(int nOid, int lStartTrack, out int plNearestPin);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int PinToTrack(int nOid, int lPinNumber);

        /// <summary>
        /// pFeederType and feederType are nullable in AcceptStartTrack, GetEffectiveTrackStep and
        /// IsFeederTypeAllowed, so a client can send these without a feeder type.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack(int nOid, System.Nullable<int> pFeederType, int lStartTrack);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetEffectiveTrackStep(int nOid, System.Nullable<int> feederType);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsFeederTypeAllowed(int nOid, System.Nullable<int> feederType);
    }
}
