using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Drawing;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Represents a boardside for an Object Interface contract.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardSide", SessionMode = SessionMode.Required)]
    public interface IBoardSide : IChannelPing
    {
        /// <summary>
        ///  Returns the BoardSide for OID, Parent and Server
        /// </summary>
        /// <remarks>
        /// This operation uses a new overloaded function which uses OID of type long. <br></br>
        /// <b>This new functionality might not be available on earlier versions of the client and server.</b>
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide to be reloaded</param>
        /// <param name="nParentId">Parent OID of the BoardSide to be reloaded</param>
        /// <param name="nServerId">Server OID of the BoardSide to be reloaded</param>
        /// <returns>Returns the BoardSide object</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Returns the BoardSide for OID, Parent and Server
        /// </summary>
        /// <param name="nOid">OID of the BoardSide to be reloaded</param>
        /// <param name="nParentId">Parent OID of the BoardSide to be reloaded</param>
        /// <param name="nServerId">Server OID of the BoardSide to be reloaded</param>
        /// <returns>Returns the BoardSide object</returns>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <remarks>
        /// This operation uses a new overloaded function which uses OID of type long. <br></br>
        /// <b>This new functionality might not be available on earlier versions of the client and server.</b>
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="aid">Defines the association to be changed or null to release the current one</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        ///  Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <remarks>
        /// This operation uses a new overloaded function which uses OID of type long. <br></br>
        /// <b>This new functionality might not be available on earlier versions of the client and server.</b>
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="aid">Defines the association to be changed or null to release the current one</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>

        ///  Changes the Association for a BoardSide. Setting the Type to SiplaceProAssociations.None will release the current association.
        /// </summary>
        /// <remarks>
        /// This operation uses a new overloaded function which uses OID of type long. <br></br>
        /// <b>This new functionality might not be available on earlier versions of the client and server.</b>
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="aid">Defines the association to be changed or null to release the current one</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        ///  Gets the BoardSide.
        /// </summary>
        /// <returns>Returns a BoardSide containing all information.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide Create();

        /// <summary>
        ///  Gets the BoardSide.
        /// </summary>
        /// <returns>Returns a BoardSide containing all information.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide dcInitializeData);




        /// <summary>
        ///  Returns whether the coordinate system of the main panel is left. Data type is bool.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns true if coordinate system of main panel is left.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsLeftCoordSys(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Returns whether the coordinate system of the main panel is left. Data type is bool.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns true if coordinate system of main panel is left.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsLeftCoordSys_Long(long nOid, long nParentId, long nServerId);

        /// <summary>

        ///  Adds a new detection ink spot to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">Type of the fiducial.</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewDetectionInkspot(int nOid, int nParentId, int nServerId, System.Nullable<int> fiducialType);

        /// <summary>
        ///  Adds a new detection ink spot to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">Type of the fiducial.</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewDetectionInkspot_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> fiducialType);

        /// <summary>

        ///  Calculates the number of the sub panels which are marked as representative sub panels 
        ///  in the PanelMatrix hierarchy using the BoardSide.  
        /// </summary>
        /// <returns>
        ///  (Count of sub panels marked as representative) / panel count. 
        ///  If there are no sub panels in the PanelMatrix hierarchy, the value 0 is returned.
        /// </returns>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CalculateCountOfRepresentativePanels(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Calculates the number of the sub panels which are marked as representative sub panels 
        ///  in the PanelMatrix hierarchy using the BoardSide.  
        /// </summary>
        /// <returns>
        ///  (Count of sub panels marked as representative) / panel count. 
        ///  If there are no sub panels in the PanelMatrix hierarchy, the value 0 is returned.
        /// </returns>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateCountOfRepresentativePanels_Long(long nOid, long nParentId, long nServerId);

        /// <summary>

        ///  Creates sub panels on the BoardSide with the given size and offset. Creation of the PanelMatrix for this sub
        ///  panels is performed on the server with the pitch depended on the main panel PanelOrderTime size and sub panel PanelOrderTime size.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="dSizeX">Size of the sub panel along X-axis.</param>
        /// <param name="dSizeY">Size of the sub panel along Y-axis.</param>
        /// <param name="dOffsetX">X-axis offset of the sub panel.</param>
        /// <param name="dOffsetY">Y-axis offset of the sub panel.</param>
        /// <returns>Returns the new created PanelMatrix.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateSubPanel(int nOid, int nParentId, int nServerId, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY);

        /// <summary>

        ///  Creates sub panels on the BoardSide with the given size and offset. Creation of the PanelMatrix for this sub
        ///  panels is performed on the server with the pitch depended on the main panel PanelOrderTime size and sub panel PanelOrderTime size.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="dSizeX">Size of the sub panel along X-axis.</param>
        /// <param name="dSizeY">Size of the sub panel along Y-axis.</param>
        /// <param name="dOffsetX">X-axis offset of the sub panel.</param>
        /// <param name="dOffsetY">Y-axis offset of the sub panel.</param>
        /// <returns>Returns the new created PanelMatrix.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix CreateSubPanel_Long(long nOid, long nParentId, long nServerId, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY);

        /// <summary>

        ///  Returns whether the component place package at the given panel is an inkspot for pin support plate display in the PCB support dialog. Data type is bool.<br />
        ///<br />
        /// Call:<br />
        /// BoardSide.IsPanelInkSpot(RefDes)<br />
        /// <br />
        /// Parameter:<br />
        /// RefDes - reference designator
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Reference Designator.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPanelInkSpot(int nOid, int nParentId, int nServerId, string strRefDes);

        /// <summary>

        ///  Returns whether the component place package at the given panel is an inkspot for pin support plate display in the PCB support dialog. Data type is bool.<br />
        ///<br />
        /// Call:<br />
        /// BoardSide.IsPanelInkSpot(RefDes)<br />
        /// <br />
        /// Parameter:<br />
        /// RefDes - reference designator
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Reference Designator.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPanelInkSpot_Long(long nOid, long nParentId, long nServerId, string strRefDes);

        /// <summary>

        ///  Searches the panels of the brd file for a component-placement linked to the 
        ///  given Cp number.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="cp">number to be searched for</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsComponentPlacementOnSide(int nOid, int nParentId, int nServerId, System.Nullable<int> cp);

        /// <summary>
        ///  Searches the panels of the brd file for a component-placement linked to the 
        ///  given Cp number.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="cp">number to be searched for</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsComponentPlacementOnSide_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> cp);

        /// <summary>

        ///  Searches the panels of the brd file for a component-placement linked to the 
        ///  given Cp number.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="cp">number to be searched for</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel GetPanelFromComponentPlacement(int nOid, int nParentId, int nServerId, System.Nullable<int> cp);

        /// <summary>

        ///  Searches the panels of the brd file for a component-placement linked to the 
        ///  given Cp number.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="cp">number to be searched for</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel GetPanelFromComponentPlacement_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> cp);

        /// <summary>

        ///  Searches the panels of the brd file for a fiducial- or dpw-placement linked to the 
        ///  given RefDes.<br />
        ///<br />
        /// If the given RefDes is linked to a fiducial several panels can be returned, because 
        ///  every main- and sub-panel can own a fiducial with the same RefDes.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Reference Designator of the component.</param>
        /// <param name="nRow">this value gives the row of the found panel</param>
        /// <param name="nColumn">this value gives the column of the found panel</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel GetPanelFromFiducialPlacement(int nOid, int nParentId, int nServerId, string strRefDes, out int nRow, out int nColumn);

        /// <summary>

        ///  Searches the panels of the brd file for a fiducial- or dpw-placement linked to the 
        ///  given RefDes.<br />
        ///<br />
        /// If the given RefDes is linked to a fiducial several panels can be returned, because 
        ///  every main- and sub-panel can own a fiducial with the same RefDes.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Reference Designator of the component.</param>
        /// <param name="nRow">this value gives the row of the found panel</param>
        /// <param name="nColumn">this value gives the column of the found panel</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel GetPanelFromFiducialPlacement_Long(long nOid, long nParentId, long nServerId, string strRefDes, out int nRow, out int nColumn);

        /// <summary>

        ///  Searches the panels of the brd file for a fiducial- or dpw-placement linked to the 
        ///  given RefDes. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Reference Designator of the fiducial.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel GetPanelFromFiducialPlacement2(int nOid, int nParentId, int nServerId, string strRefDes);

        /// <summary>

        ///  Searches the panels of the brd file for a fiducial- or dpw-placement linked to the 
        ///  given RefDes. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Reference Designator of the fiducial.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel GetPanelFromFiducialPlacement2_Long(long nOid, long nParentId, long nServerId, string strRefDes);

        /// <summary>
        ///  Searches inkspot component-placement by reference designator (refdes).
        ///  Search will include nested panels and drop off locations.
        ///  Case-sensitive search string: The comparison uses ordinal invariant value comparison (0 = String.Compare (strA, strB, false, CultureInfo.InvariantCulture)), 
        ///  e.g. the case of the searched strings will be taken into account. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Refdes to search.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement GetFiducialPlacement(int nOid, int nParentId, int nServerId, string strRefDes);

        /// <summary>
        ///  Searches inkspot component-placement by reference designator (refdes).
        ///  Search will include nested panels and drop off locations.
        ///  Case-sensitive search string: The comparison uses ordinal invariant value comparison (0 = String.Compare (strA, strB, false, CultureInfo.InvariantCulture)), 
        ///  e.g. the case of the searched strings will be taken into account. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="strRefDes">Refdes to search.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement GetFiducialPlacement_Long(long nOid, long nParentId, long nServerId, string strRefDes);

        /// <summary>

        ///  Adds a new fiducial with specific type and key ref to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">fiducial type</param>
        /// <param name="strKeyRef">reference designator used in a key string as member of fiducial attribute name</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewFiducial(int nOid, int nParentId, int nServerId, System.Nullable<int> fiducialType, string strKeyRef);

        /// <summary>

        ///  Adds a new fiducial with specific type and key ref to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">fiducial type</param>
        /// <param name="strKeyRef">reference designator used in a key string as member of fiducial attribute name</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewFiducial_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> fiducialType, string strKeyRef);

        /// <summary>

        ///  Adds a new ink spot with specific type and key ref to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">fiducial type</param>
        /// <param name="strKeyRef">reference designator used in a key string as member of fiducial attribute name</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewInkspot(int nOid, int nParentId, int nServerId, System.Nullable<int> fiducialType, string strKeyRef);

        /// <summary>

        ///  Adds a new ink spot with specific type and key ref to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">fiducial type</param>
        /// <param name="strKeyRef">reference designator used in a key string as member of fiducial attribute name</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewInkspot_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> fiducialType, string strKeyRef);

        /// <summary>

        ///  Adds a new global ink spot with specific type to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">fiducial type</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewGlobalInkspot(int nOid, int nParentId, int nServerId, System.Nullable<int> fiducialType);

        /// <summary>

        ///  Adds a new global ink spot with specific type to PanelOrderTime.  
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="fiducialType">fiducial type</param>
        /// <returns>Input/Output value. Requested fiducial placement is updated (see also RefDes).</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement AddNewGlobalInkspot_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> fiducialType);

        /// <summary>
        ///  Returns whether this BoardSide is a dummy BoardSide without sub panels, component-placements or fiducials. Data type is bool.
        ///
        /// An emtpy BoardSide contains no sub panels, no component placements and no fiducials
        /// but it may have offsets or other parameters.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsBoardSideEmpty(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Returns whether this BoardSide is a dummy BoardSide without sub panels, component-placements or fiducials. Data type is bool.
        ///
        /// An emtpy BoardSide contains no sub panels, no component placements and no fiducials
        /// but it may have offsets or other parameters.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsBoardSideEmpty_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Offset from BoardZeroPoint to PanelZeroPoint on the X-axis.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Offset from BoardZeroPoint to PanelZeroPoint on the X-axis.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Offset from BoardZeroPoint to PanelZeroPoint on the Y-axis.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Offset from BoardZeroPoint to PanelZeroPoint on the Y-axis.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Boolean flag marking this assembly as omit.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag marking this assembly as omit.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Color of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in Color.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, Color value);

        /// <summary>
        /// Property setter: Color of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in Color.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, Color value);

        /// <summary>
        /// Property setter: CoordSys of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: CoordSys of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoordSys_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: CoordSys of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in CoordSys.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordSys(int nOid, int nParentId, int nServerId, CoordSys value);

        /// <summary>
        /// Property setter: Standoff of the SelectType.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Standoff(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Standoff of the SelectType.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Standoff_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Front limit of printing area.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrintFrontLimit(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Front limit of printing area.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintFrontLimit_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Rear limit of printing area.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrintRearLimit(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Rear limit of printing area.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintRearLimit_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Reference Designator of the default GlobalInkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GlobalInkSpotRef(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Reference Designator of the default GlobalInkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalInkSpotRef_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property setter: Boolean flag marking this assembly as transparent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag marking this assembly as transparent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Transparent_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Default orientation of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultBoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Default orientation of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultBoardOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Default orientation of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in BoardOrientation.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultBoardOrientation(int nOid, int nParentId, int nServerId, BoardOrientation value);

        /// <summary>
        /// Property setter: Reference Designator of the default GlobalDetectionInkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GlobalDetectionInkSpotRef(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Reference Designator of the default GlobalDetectionInkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalDetectionInkSpotRef_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property setter: Edge height of large components which could interfere with chips placed
        /// on the same level on a BoardSide or a SMcarrier.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InterferingEdgeZ(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Edge height of large components which could interfere with chips placed
        /// on the same level on a BoardSide or a SMcarrier.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InterferingEdgeZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Boolean flag deciding to use extended fiducial set.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseExtendedFiducialSet(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag deciding to use extended fiducial set.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseExtendedFiducialSet_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property getter: List of the used PcbSupportPin plates for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in SupportPinList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinListNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: List of the used PcbSupportPin plates for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in SupportPinList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinListNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Retrieves the used the used PcbSupportPin plates for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in SupportPinList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinList(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the used the used PcbSupportPin plates for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in SupportPinList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList get_SupportPinList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: ObjectReference of the used PcbSupportPin plate.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportPinList(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Property setter: ObjectReference of the used PcbSupportPin plate.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinList_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// Property setter: ObjectReference of the used PcbSupportPin plate.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SupportPinListRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Property setter: ObjectReference of the used PcbSupportPin plate.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinListRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        ///  Retrieves the object ID of the used PcbSupportPin plate. Check for -1 to determine whether PcbSupportPin is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the used PcbSupportPin plate.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SupportPinListRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the object ID of the used PcbSupportPin plate. Check for -1 to determine whether PcbSupportPin is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the used PcbSupportPin plate.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_SupportPinListRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Boolean flag determining if this BoardSide should be warped by the user
        /// specific warpage value.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomWarpage(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag determining if this BoardSide should be warped by the user
        /// specific warpage value.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomWarpage_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Maximal warpage in mm per 10cm.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarpageMaximum(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Property setter: Maximal warpage in mm per 10cm.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in double.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMaximum_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Property setter: Boolean flag determining if this BoardSide has component shortage tracking.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentShortageTracking(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag determining if this BoardSide has component shortage tracking.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShortageTracking_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag determining if this BoardSide has board grouping.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardGrouping(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag determining if this BoardSide has board grouping.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardGrouping_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Board group product name
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductGroupName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Board group product name
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductGroupName_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property setter: Board group GUID name
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GroupGuid(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Board group GUID name
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GroupGuid_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property setter: Position correction mode for power heads.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Position correction mode for power heads.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Position correction mode for power heads.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in PositionCorrectionMethod.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod(int nOid, int nParentId, int nServerId, PositionCorrectionMethod value);

        /// <summary>
        /// Property setter: Mode for production sequence definition to PSID.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionSequence_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Mode for production sequence definition to PSID.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionSequence_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Mode for production sequence definition to PSID.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in BoardSideProductionSequence.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ProductionSequence(int nOid, int nParentId, int nServerId, BoardSideProductionSequence value);

        /// <summary>
        /// Property setter: Boolean flag marking this assembly to count as assembled PCB after
        /// placement of all components.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CountAsAssembledPCB(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag marking this assembly to count as assembled PCB after
        /// placement of all components.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CountAsAssembledPCB_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Weight class of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardWeightClass_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Weight class of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardWeightClass_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Time after which Fiducial measurements expires
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialMeasurementExpirationTime(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Time after which Fiducial measurements expires
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialMeasurementExpirationTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Whether or not the barcode is located on the other side of the board.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeLocatedOnTheOtherSide(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Whether or not the barcode is located on the other side of the board.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeLocatedOnTheOtherSide_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Enforce the measure of hight measurement points.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnforceMeasureOfHeightMeasurementPoints(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Enforce the measure of hight measurement points.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforceMeasureOfHeightMeasurementPoints_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property setter: Dedicated position correction mode for right or left gantry.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DualGantryAlignmentPositionCorrectionMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Dedicated position correction mode for right or left gantry.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DualGantryAlignmentPositionCorrectionMode_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Boolean flag determining if the custom vacuum tooling delay time is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomVacuumToolingDelayTime(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag determining if the custom vacuum tooling delay time is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomVacuumToolingDelayTime_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property getter: List of the used conveyor support tools for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in ConveyorSupportToolType.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType get_ConveyorSupportToolNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: List of the used conveyor support tools for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in ConveyorSupportToolType.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType get_ConveyorSupportToolNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Retrieves the used conveyor support tool for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in ConveyorSupportToolType.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType get_ConveyorSupportTool(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the used conveyor support tool for the bottom side of the PCB
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in ConveyorSupportToolType.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType get_ConveyorSupportTool_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: ObjectReference of the used ConveyorSupportTool.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportTool(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Property setter: ObjectReference of the used ConveyorSupportTool.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportTool_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// Property setter: ObjectReference of the used ConveyorSupportTool.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportToolRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Property setter: ObjectReference of the used ConveyorSupportTool.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportToolRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        ///  Retrieves the object ID of the used conveyor support tool. Check for -1 to determine whether support tool is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the used ConveyorSupportTool. Check for -1 to determine whether ConveyorSupportTool is used.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorSupportToolRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the object ID of the used conveyor support tool. Check for -1 to determine whether support tool is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the used ConveyorSupportTool. Check for -1 to determine whether ConveyorSupportTool is used.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ConveyorSupportToolRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Custom tooling time value.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomVacuumToolingDelayTime(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Custom tooling time value.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomVacuumToolingDelayTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property setter: Conveyor support tool mode.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportToolMode(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Property setter: Conveyor support tool mode.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in int.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportToolMode_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Property getter: Boolean flag defining to map component and process data w/o changing the pickup location.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in bool.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Mirrored(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: Boolean flag defining to map component and process data w/o changing the pickup location.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in bool.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Mirrored_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Boolean flag defining to map component and process data w/o changing the pickup location.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Mirrored(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag defining to map component and process data w/o changing the pickup location.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Mirrored_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property getter: The reference designator list of the InkSpotNames.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in ArrayList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_InkSpotNameListNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: The reference designator list of the InkSpotNames.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in ArrayList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_InkSpotNameListNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Gets the reference designators of the InkSpots for this BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the reference designators of the InkSpots of this BoardSide.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ArrayList get_InkSpotNameList(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Gets the reference designators of the InkSpots for this BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the reference designators of the InkSpots of this BoardSide.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_InkSpotNameList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Retrieves the reference designators of the default inkspots.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InkSpotName(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the reference designators of the default inkspots.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InkSpotName_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Reference Designators or the default inkspots
        ///
        /// Set manually or use the ‘add inkspot’ method.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpotName(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Reference Designators or the default inkspots
        ///
        /// Set manually or use the ‘add inkspot’ method.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpotName_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property getter: Property for the InkSpot fiducial placement.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in FiducialPlacement.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: Property for the InkSpot fiducial placement.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in FiducialPlacement.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpotNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Retrieves the fiducial placement of the InkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the fiducial placement of the InkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkSpot_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: ObjectReference of the InkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpot(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Property setter: ObjectReference of the InkSpot.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpot_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// Property setter: ObjectReference of the currently used inkspot, if existent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkSpotRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Property setter: ObjectReference of the currently used inkspot, if existent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpotRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        ///  Retrieves the object ID of the currently used inkspot, if existent. Check for -1 to determine whether inkspot is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the currently used inkspot, if existent. Check for -1 to determine whether inkspot is used.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InkSpotRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the object ID of the currently used inkspot, if existent. Check for -1 to determine whether inkspot is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the currently used inkspot, if existent. Check for -1 to determine whether inkspot is used.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_InkSpotRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <remarks>
        /// This operation uses a new overloaded function which uses OID of type long. <br></br>
        /// <b>This new functionality might not be available on earlier versions of the client and server.</b>
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BoardSideType_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the type of the BoardSide as int.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BoardSideType_Int_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Please use the new overloaded method which uses OID of type long.
        /// </summary>
        /// <remarks>
        /// This operation uses a new overloaded function which uses OID of type long. <br></br>
        /// <b>This new functionality might not be available on earlier versions of the client and server.</b>
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide get_BoardSideType(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the type of the BoardSide.
        /// </summary>
        /// <remarks>
        /// <table>
        /// <tr><td><b>Method is obolete &amp; may get removed</b></td></tr>
        /// <tr><td>Please use the overload with int64</td></tr>
        /// </table> 
        /// </remarks>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide get_BoardSideType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property getter: The count of the Subpanels, if subpanels are defined.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in int.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SubPanelCount(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: The count of the Subpanels, if subpanels are defined.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in int.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SubPanelCount_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Logical name
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Logical name
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property getter: Defines the reference designators of the barcode placement
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in FiducialPlacement.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: Defines the reference designators of the barcode placement
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in FiducialPlacement.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducialNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Retrieves the reference designators of the barcode placement
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the reference designators of the barcode placement
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_BarcodeFiducial_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: ObjectReference of the currently used barcode placement, if existent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducial(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Property setter: ObjectReference of the currently used barcode placement, if existent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducial_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// Property setter: ObjectReference of the currently used barcode placement, if existent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Property setter: ObjectReference of the currently used barcode placement, if existent.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        ///  Retrieves the object ID of the currently used barcode placement, if existent. Check for -1 to determine whether barcode placement is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the currently used barcode placement, if existent. Check for -1 to determine whether barcode placement is used.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeFiducialRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the object ID of the currently used barcode placement, if existent. Check for -1 to determine whether barcode placement is used.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the currently used barcode placement, if existent. Check for -1 to determine whether barcode placement is used.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_BarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property getter: The total count of the panels of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in int.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TotalPanelCount(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: The total count of the panels of the BoardSide.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in int.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalPanelCount_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property getter: Boolean flag making it possible to decide whether a relative patch should
        /// be done for correction of dinstance and angle measurement results
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in bool.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: Boolean flag making it possible to decide whether a relative patch should
        /// be done for correction of dinstance and angle measurement results
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in bool.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsRigidBodyPositionCorrection_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: Boolean flag making it possible to decide whether a relative patch should
        /// be done for correction of dinstance and angle measurement results
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag making it possible to decide whether a relative patch should
        /// be done for correction of dinstance and angle measurement results
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsRigidBodyPositionCorrection_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property getter: List of the process key assignments to use.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in PlacementList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Property getter: List of the process key assignments to use.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in PlacementList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList get_PlacementListNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  A PlacementList specifys a the currently used process key. Retrieves the currently used placement list object.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the PlacementList from BoardSide.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  A PlacementList specifys a the currently used process key. Retrieves the currently used placement list object.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the PlacementList from BoardSide.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList get_PlacementList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Property setter: ObjectReference of the used PlacementList.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementList(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Property setter: ObjectReference of the used PlacementList.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementList_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// Property setter: ObjectReference of the used PlacementList.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementListRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Property setter: ObjectReference of the used PlacementList.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nCouplerOid">Value to be set in System.Nullable.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementListRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        ///  Retrieves the object ID of the used PlacementList.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the used PlacementList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PlacementListRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Retrieves the object ID of the used PlacementList.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Returns the ObjectReference of the used PlacementList.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PlacementListRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Returns the boolean flag representing BoardSide heavy.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>returns boolean</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsBoardSideHeavy(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Returns the boolean flag representing BoardSide heavy.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>returns boolean</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsBoardSideHeavy_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Sets boolean flag representing BoardSide heavy.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">boolean to set BoardSide heavy</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsBoardSideHeavy(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        ///  Sets boolean flag representing BoardSide heavy.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">boolean to set BoardSide heavy</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsBoardSideHeavy_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        ///  Adds a new value for a given key to this board side. If the value
        ///  is NULL, the key is added with an appendent empty list. If the list
        ///  or parts of the hierarchie of the key doesn't exist, it is created.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="key1">The key in which the given valuse should be added.</param>
        /// <param name="value1">The optional value to add to the key.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsAdd(int nOid, int nParentId, int nServerId, string key1, System.Nullable<int> value1);

        /// <summary>
        ///  Adds a new value for a given key to this board side. If the value
        ///  is NULL, the key is added with an appendent empty list. If the list
        ///  or parts of the hierarchie of the key doesn't exist, it is created.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="key1">The key in which the given valuse should be added.</param>
        /// <param name="value1">The optional value to add to the key.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsAdd_Long(long nOid, long nParentId, long nServerId, string key1, System.Nullable<long> value1);

        /// <summary>
        ///  Removes the specified key from this board side. If the key is not existing,
        ///  don't do anything and no exception is thrown.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="key1">The key which should be removed</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsRemove(int nOid, int nParentId, int nServerId, string key1);

        /// <summary>
        ///  Removes the specified key from this board side. If the key is not existing,
        ///  don't do anything and no exception is thrown.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="key1">The key which should be removed</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsRemove_Long(long nOid, long nParentId, long nServerId, string key1);

        /// <summary>
        ///  Removes all keys from this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ChildPanelsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Removes all keys from this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Adds a new value for a internal list of barcodes to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a barcode placement for  internal list of barcodes to this board side.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        ///  Adds a new value for a internal list of barcodes to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a barcode placement for  internal list of barcodes to this board side.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        ///  Removes the specified barcode from this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">Index of the barcode, which should be removed.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        ///  Removes the specified barcode from this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">Index of the barcode, which should be removed.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        ///  Removes all barcode objects from this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Removes all barcode objects from this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Swaps positions of two barcodes. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first barcode.</param>
        /// <param name="nKey2">Index of the second barcode.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Swaps positions of two barcodes. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first barcode.</param>
        /// <param name="nKey2">Index of the second barcode.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Moves a barcode to another position in BoardSide.Barcodes list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the barcodes is currently from</param>
        /// <param name="nKeyTo">position to move the barcode to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BarcodesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Moves a barcode to another position in BoardSide.Barcodes list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the barcodes is currently from</param>
        /// <param name="nKeyTo">position to move the barcode to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Adds a new value for a internal list of ProcessAttributes to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a ProcessAttributes to be added.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        ///  Adds a new value for a internal list of ProcessAttributes to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a ProcessAttributes to be added.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        ///  Removes a ProcessAttributes from the internal list of this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">List index of ProcessAttributes</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        ///  Removes a ProcessAttributes from the internal list of this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">List index of ProcessAttributes</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        ///  Removes all objects from the internal list of this ProcessAttributes.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Removes all objects from the internal list of this ProcessAttributes.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Swaps positions of two ProcessAttributes from this internal list. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first ProcessAttributes.</param>
        /// <param name="nKey2">Index of the second ProcessAttributes.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Swaps positions of two ProcessAttributes from this internal list. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first ProcessAttributes.</param>
        /// <param name="nKey2">Index of the second ProcessAttributes.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Moves a ProcessAttributes to another position in BoardSide.ProcessAttributes list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the ProcessAttributes is currently from</param>
        /// <param name="nKeyTo">position to move the ProcessAttributes to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ProcessAttributesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Moves a ProcessAttributes to another position in BoardSide.ProcessAttributes list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the ProcessAttributes is currently from</param>
        /// <param name="nKeyTo">position to move the ProcessAttributes to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Adds a new value for a internal list of VacuumTools to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a VacuumTools to be added.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        ///  Adds a new value for a internal list of VacuumTools to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a VacuumTools to be added.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        ///  Removes a VacuumTools from the internal list of this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">List index of VacuumTools</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        ///  Removes a VacuumTools from the internal list of this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">List index of VacuumTools</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        ///  Removes all objects from the internal list of this VacuumTools.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Removes all objects from the internal list of this VacuumTools.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Swaps positions of two VacuumTools from this internal list. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first VacuumTools.</param>
        /// <param name="nKey2">Index of the second VacuumTools.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Swaps positions of two VacuumTools from this internal list. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first VacuumTools.</param>
        /// <param name="nKey2">Index of the second VacuumTools.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Moves a VacuumTools to another position in BoardSide.VacuumTools list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the VacuumTools is currently from</param>
        /// <param name="nKeyTo">position to move the VacuumTools to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Moves a VacuumTools to another position in BoardSide.VacuumTools list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the VacuumTools is currently from</param>
        /// <param name="nKeyTo">position to move the VacuumTools to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Adds a new value for a internal list of board holes to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a board hole to be added.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        ///  Adds a new value for a internal list of board holes to this board side. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Objectreference of a board hole to be added.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        ///  Removes a board hole from the internal list of this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">List index of board holes</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        ///  Removes a board hole from the internal list of this board side.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nIndex">List index of board holes</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        ///  Removes all objects from the internal list of board holes.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///  Removes all objects from the internal list of board holes.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///  Swaps positions of two board holes from this internal list. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first board hole object.</param>
        /// <param name="nKey2">Index of the second board hole object.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Swaps positions of two board holes from this internal list. 
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKey1">Index of the first board hole object.</param>
        /// <param name="nKey2">Index of the second board hole object.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        ///  Moves a board hole to another position in BoardSide.BoardHoles list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the board hole is currently from</param>
        /// <param name="nKeyTo">position to move the board hole to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Moves a board hole to another position in BoardSide.BoardHoles list.        
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="nKeyFrom">position the board hole is currently from</param>
        /// <param name="nKeyTo">position to move the board hole to</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        ///  Gets a new BoardSide, initialized with the given parameters.
        /// </summary>
        /// <param name="dOffsetZeroPointX">initial data value for Offset from BoardZeroPoint to PanelZeroPoint on the X-axis.</param>
        /// <param name="dOffsetZeroPointY">initial data value for Offset from BoardZeroPoint to PanelZeroPoint on the Y-axis.</param>
        /// <param name="bOmit">initial data value for Boolean flag marking this assembly as omit.</param>
        /// <param name="objPlacementList">initial data value for ObjectReference of the used PlacementList.</param>
        /// <param name="objColor">initial data value for Color of the BoardSide.</param>
        /// <param name="objCoordSys">initial data value for CoordSys of the BoardSide.</param>
        /// <param name="dStandoff">initial data value for Standoff of the SelectType.</param>
        /// <param name="dPrintFrontLimit">initial data value for Front limit of printing area.</param>
        /// <param name="dPrintRearLimit">initial data value for Rear limit of printing area.</param>
        /// <param name="strGlobalInkSpotRef">initial data value for Reference Designator of the default GlobalInkSpot.</param>
        /// <param name="bTransparent">initial data value for Boolean flag marking this assembly as transparent.</param>
        /// <param name="objDefaultBoardOrientation">initial data value for Default orientation of the BoardSide.</param>
        /// <param name="strGlobalDetectionInkSpotRef">initial data value for Reference Designator of the default GlobalDetectionInkSpot.</param>
        /// <param name="dInterferingEdgeZ">initial data value for Edge height of large components which could interfere with chips placed\r\n on the same level on a BoardSide or a SMcarrier.</param>
        /// <param name="strGlobalBarcodeFiducialRef">initial data value for Reference Designator of the default GlobalBarcodeFiducial.</param>
        /// <param name="bUseExtendedFiducialSet">initial data value for Boolean flag deciding to use extended fiducial set.</param>
        /// <param name="strName">initial data value for Logical name</param>
        /// <returns>Returns a new BoardSide.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide CreateInitialized(System.Nullable<double> dOffsetZeroPointX, System.Nullable<double> dOffsetZeroPointY, System.Nullable<bool> bOmit, int objPlacementList, System.Nullable<Color> objColor, System.Nullable<CoordSys> objCoordSys, System.Nullable<double> dStandoff, System.Nullable<double> dPrintFrontLimit, System.Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, System.Nullable<bool> bTransparent, System.Nullable<BoardOrientation> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, System.Nullable<double> dInterferingEdgeZ, string strGlobalBarcodeFiducialRef, System.Nullable<bool> bUseExtendedFiducialSet, string strName);

        /// <summary>
        ///  Gets a new BoardSide, initialized with the given parameters.
        /// </summary>
        /// <param name="dOffsetZeroPointX">initial data value for Offset from BoardZeroPoint to PanelZeroPoint on the X-axis.</param>
        /// <param name="dOffsetZeroPointY">initial data value for Offset from BoardZeroPoint to PanelZeroPoint on the Y-axis.</param>
        /// <param name="bOmit">initial data value for Boolean flag marking this assembly as omit.</param>
        /// <param name="objPlacementList">initial data value for ObjectReference of the used PlacementList.</param>
        /// <param name="objColor">initial data value for Color of the BoardSide.</param>
        /// <param name="objCoordSys">initial data value for CoordSys of the BoardSide.</param>
        /// <param name="dStandoff">initial data value for Standoff of the SelectType.</param>
        /// <param name="dPrintFrontLimit">initial data value for Front limit of printing area.</param>
        /// <param name="dPrintRearLimit">initial data value for Rear limit of printing area.</param>
        /// <param name="strGlobalInkSpotRef">initial data value for Reference Designator of the default GlobalInkSpot.</param>
        /// <param name="bTransparent">initial data value for Boolean flag marking this assembly as transparent.</param>
        /// <param name="objDefaultBoardOrientation">initial data value for Default orientation of the BoardSide.</param>
        /// <param name="strGlobalDetectionInkSpotRef">initial data value for Reference Designator of the default GlobalDetectionInkSpot.</param>
        /// <param name="dInterferingEdgeZ">initial data value for Edge height of large components which could interfere with chips placed\r\n on the same level on a BoardSide or a SMcarrier.</param>
        /// <param name="strGlobalBarcodeFiducialRef">initial data value for Reference Designator of the default GlobalBarcodeFiducial.</param>
        /// <param name="bUseExtendedFiducialSet">initial data value for Boolean flag deciding to use extended fiducial set.</param>
        /// <param name="strName">initial data value for Logical name</param>
        /// <returns>Returns a new BoardSide.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide CreateInitialized_Int(System.Nullable<double> dOffsetZeroPointX, System.Nullable<double> dOffsetZeroPointY, System.Nullable<bool> bOmit, int objPlacementList, System.Nullable<Color> objColor, System.Nullable<int> objCoordSys, System.Nullable<double> dStandoff, System.Nullable<double> dPrintFrontLimit, System.Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, System.Nullable<bool> bTransparent, System.Nullable<int> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, System.Nullable<double> dInterferingEdgeZ, string strGlobalBarcodeFiducialRef, System.Nullable<bool> bUseExtendedFiducialSet, string strName);

        /// <summary>
        /// Property setter: Reference Designator of the global BarcodeFiducial.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GlobalBarcodeFiducialRef(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Property setter: Reference Designator of the global BarcodeFiducial.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in string.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalBarcodeFiducialRef_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Property setter: Boolean flag determining if warpage value should be calculated automatical
        /// based on main panel size or have to be set manually.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarpageMode(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Property setter: Boolean flag determining if warpage value should be calculated automatical
        /// based on main panel size or have to be set manually.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <param name="value">Value to be set in bool.</param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMode_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Property getter: Boolean flag determining if warpage value should be calculated automatical
        /// based on main panel size or have to be set manually.
        /// </summary>
        /// <param name="nOid">OID of the BoardSide</param>
        /// <param name="nParentId">Parent OID of the BoardSide</param>
        /// <param name="nServerId">Server OID of the BoardSide</param>
        /// <returns>Value in bool.</returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_WarpageMode_Long(long nOid, long nParentId, long nServerId);
    }
}
