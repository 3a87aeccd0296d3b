using System.Linq;
using System.Drawing;

using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyArch =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchBase =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterfaces =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchAttributes =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ProxyTypes =  Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes =  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class GenericLineDevice
    {
        /// <summary> Printer computer or 'Host' name. </summary>
        private string _fieldIPName = "";
        /// <summary> For internal use only (VB Developers). Refer to PutIPAddressString and 
        ///  GetIPAddressString to work with a printer computer's IP address. </summary>
        private int _fieldIPAddress = 0;
        /// <summary> A list of printer comments. </summary>
        private ProxyArchCollections.DictionaryProxy<int, string> _fieldComments;
        /// <summary> Software version which is installed on the printer. </summary>
        private string _fieldSoftwareVersion = "";
        /// <summary> Collection which contains references to external documents. </summary>
        private ProxyArchCollections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary> Specifies the type of the device </summary>
        private ProxyBizTypes.GenericLineDeviceType _fieldDeviceType = ProxyBizTypes.GenericLineDeviceType.Undefined;
        /// <summary> X dimension of an object (in mm's). </summary>
        private double _fieldSizeX = 1000;
        /// <summary> Y dimension (e.g., width) of an object (in mm's). </summary>
        private double _fieldSizeY = 1000;
        /// <summary> Read only. Z dimensions (height) of an object. </summary>
        private double _fieldSizeZ = 1000;
        /// <summary> Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's). </summary>
        private double _fieldOffsetZeroPointX = 0;
        /// <summary> Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's). </summary>
        private double _fieldOffsetZeroPointY = 0;
        /// <summary> Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. </summary>
        private double _fieldOffsetZeroPointZ = 0;
        /// <summary> Additional drawing points to display referenced object in SIPLACE Pro Desk. </summary>
        private ProxyArchCollections.DictionaryProxy<int, Point3d> _fieldDrawPoints;
        /// <summary> A list of key value pairs string to string to store custom data. </summary>
        private ProxyArchCollections.DictionaryProxy<string, CustomDataExtension> _fieldCustomProperties;
        /// <summary> Color of the device </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary> Name of manufacturer of the device. </summary>
        private string _fieldDeviceManufacturer = "";
        /// <summary> Id of the machine or device / serial number. </summary>
        private string _fieldEquipmentId = "";
    }
}
