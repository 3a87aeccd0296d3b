/*
 * Numbers blob content kinds from Blob at zero to Text at twelve; the value 8 is not defined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BlobType
    {
        Blob = 0,
        Coplan = 1,
        Dib = 2,
        Mvs = 3,
        FiducialMvs_340 = 4,
        Bitmap = 5,
        Jpg = 6,
        Gif = 7,
        Metafile = 9,
        Icon = 10,
        Enmetafile = 11,
        Text = 12
    }
}
