using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    /// <summary>
    /// 0 means the kind of display is not set; the other codes control visibility and creation.
    /// </summary>
    public enum CustomDataExtensionTextType
    {
        Undefined = 0,

        /// <summary>
        /// Custom data extension is not shown, can be created by Click&amp;Multiset and 
        /// automatched (SMDC, Device-Import).
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Custom data extension is not shown and cannot be created (must be already existing in TypeDB)
        /// </summary>
        None = 2,

        /// <summary>
        /// Custom data extension is shown as blue info to attribute with KEY.
        /// <para>
        /// Infotext specifies text i.e. [Info] Feeder coating voltage = 47 V DC
        /// </para>
        /// </summary>
        Info = 3,

        /// <summary>
        /// Custom data extension is shown as yellow warning to attribute with KEY.
        /// <para>
        /// Infotext specifies text i.e. [Warning] Component detected above Board
        /// </para>
        /// </summary>
        Warning = 4
    }
}
