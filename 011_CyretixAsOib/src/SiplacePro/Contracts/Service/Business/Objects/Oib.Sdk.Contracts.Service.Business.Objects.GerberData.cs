/*
 * Declares the WCF service contract for Gerber data objects on the remote service. Unlike the line
 * device contract, each per-object operation names its target by three ints: nOid, nParentId and
 * nServerId. Create and CreateWithInitialData are the only calls that take none of them, and they
 * return a whole GerberData instead. Scalar settings go through get_/set_ pairs, and file contents
 * are passed as a string through AddGerberFile. The GerberFiles collection has Add, Remove, Clear,
 * Swap and Move operations. Each operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.Drawing;
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// As with IGenericLineDevice, SessionMode.Required limits this contract to bindings that
    /// support sessions. The split Namespace literal must also stay identical on both ends.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.line-interface.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGerb" +
        "erData", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IGerberData {
        
        /// <summary>
        /// The file contents arrive as a string parameter named stream, together with a fileName.
        /// The whole content travels in one request message, so its size is bounded by the
        /// binding's received-message size quota.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AddGerberFile(int nOid, int nParentId, int nServerId, string stream, string fileName);
        
        /// <summary>
        /// Returns the object named by the id triple as a whole GerberData contract, under the wire
        /// name "Reload".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GerberData Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form taking an AssociationId, so compiled callers get a warning.
        /// AssociationChanged_Int below takes the same position as a plain int, and both remain
        /// separate operations on the wire; the newer one is named after its method, since it sets
        /// no Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments, and CreateWithInitialData takes a whole GerberData to start
        /// from. Both hand back a GerberData rather than an id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GerberData Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GerberData CreateWithInitialData(GerberData dcInitializeData);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ReInitParser(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// layerSetting is a Nullable&lt;int&gt;, so a client may send null for it; the layer name
        /// comes back as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string GetLayerName(int nOid, int nParentId, int nServerId, System.Nullable<int> layerSetting);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CleanUp(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Offset X, offset Y and scale are each a get_/set_ pair of doubles addressed by the id
        /// triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Scale")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_Scale(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Scale")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Scale(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// AngleDegrees and Angle are two separate get_/set_ pairs, both on doubles. The contract
        /// itself states no unit for Angle and no link between the two pairs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_AngleDegrees(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_Angle(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The coordinate system travels as a plain int, as the _Int suffix marks.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_CoordSys_Int(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordSys_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// A bool get_/set_ pair, addressed like every other per-object operation here by the id
        /// triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConsiderBoardSideCoordSysUponRendering")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool get_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ConsiderBoardSideCoordSysUponRendering")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ConsiderBoardSideCoordSysUponRendering(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Read-only: it returns a System.Drawing.RectangleF, and no matching setter exists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RealWorldExtent")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        System.Drawing.RectangleF get_RealWorldExtent(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// GerberFiles follows the same shape as ExternalLinks on the line device contract. Add
        /// takes a nullable int value, Remove takes a position nIndex, Clear takes only the ids,
        /// and Swap and Move take two keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GerberFilesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GerberFilesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GerberFilesClear(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GerberFilesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="GerberFilesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GerberFilesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}
