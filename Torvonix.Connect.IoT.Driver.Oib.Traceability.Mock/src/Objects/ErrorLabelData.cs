/*
 * Defines named error codes for traceability label data; apart from zero, each value is a distinct
 * single bit, so codes can be tested or combined with bitwise operators.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
  public enum ErrorLabelData
  {
     /// <summary>
     /// Zero sets no bit, so testing a combined code with a bitwise AND against DEFAULT_ERROR
     /// always yields zero; compare for equality instead.
     /// </summary>
     DEFAULT_ERROR = 0,
     FINISHED = 1,
     BARCODE_DOUBLET = 4,
     INPROCESSIBLE_USER_ACTION = 8,
     TRACEABILTY_ON_DURING_PROCESS = 16,
     TRACEABILTY_OFF_DURING_PROCESS = 32,
     CANCELED = 64,
     DATA_LOST = 128,
     ORPHAN = 256,
     INTERNAL_ERROR = 512,
     RECOVERY_DATA_LOST = 1024,
     ONLINE_EDITING = 2048,
     HAND_LPBC = 4096, //0x00001000
     PROCESSING_AREA_DISABLED = 8192, //0x00002000
     MANUAL_INSPECTION_REQUIRED = 16384, //0x00004000
     /// <summary>
     /// No member uses bit 0x00008000, so the values jump from 16384 to 65536.
     /// </summary>
     MISSING_BACK_BARCODE = 65536, //0x00010000
     MISSING_FRONT_BARCODE = 131072, //0x00020000
     BARCODE_TIMEOUT = 262144, //0x00040000
     CORRELATION_INCOMPLETE = 524288, //0x00080000
     CORRELATION_FAILED = 1048576, //0x00100000
     PARTIALLY_CORRELATED = 2097152, //0x00200000
     PREVIOUS_BOARD_MISSING = 4194304, //0x00400000
  }
}
