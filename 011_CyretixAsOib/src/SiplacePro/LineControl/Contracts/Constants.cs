/*
 * Holds the LineControl contract namespace URIs and two topic strings as compile-time constants.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts 
{ 
    // //////////////////////////////////////////////////////////////////////
    //    Name : Constants
    //
    // <summary> 
    //    This is the LineControl Sub-system Contracts constants class.
    // </summary> 
    // //////////////////////////////////////////////////////////////////////
    public static class Constants 
    { 
        /// <summary>
        /// The enums in this subsystem repeat these URIs as literals in their DataContract
        /// attributes, so editing a constant here does not change their namespaces.
        /// </summary>
        public const string NamespaceUriData = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data";
        public const string NamespaceUriService = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Service";
        public const string NamespaceUriMessage = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Message";

        /// <summary>
        /// Both topic names share the OIB:LineControl: prefix and differ only in the last segment.
        /// </summary>
        public const string DownloadTopic = "OIB:LineControl:Download";
        public const string SetupDownloadTopic = "OIB:LineControl:SetupDownload";
    } 
}
