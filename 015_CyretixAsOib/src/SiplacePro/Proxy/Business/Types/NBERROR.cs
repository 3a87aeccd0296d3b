/*
 * Error codes numbered 0 to 6, with Noerror as zero, so the default means no error.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NBERROR
    {
        Noerror = 0,
        TwoboardNodbsyncconv = 1,
        Twoboard_2ndboardmissing = 2,
        TwoboardB1widthtoobig = 3,
        TwoboardB2widthtoobig = 4,
        TwoboardB1lengthtoobig = 5,
        TwoboardB2lengthtoobig = 6
    }
}
