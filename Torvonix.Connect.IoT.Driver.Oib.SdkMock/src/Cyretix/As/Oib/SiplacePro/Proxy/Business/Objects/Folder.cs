/*
 * Folder state kept only in private fields: a read-only deleted-folder flag, a parent folder link,
 * a name that starts as an empty string, and a name seed that starts at 1.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed class Folder 
    {
        private readonly bool _isDeletedFolder;
        private Folder _fieldParentFolder;
        private string _fieldName = string.Empty;
        private int _newObjectNameSeed = 1;
    }
}
