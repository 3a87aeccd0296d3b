/*
 * The query methods take this ObjectBase-derived key and read its FullPath; it also carries the
 * referenced object, a type path string and a server type.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public class Identity : ObjectBase
    {
        public ObjectBase Object { get; set; }

        public string FullTypePath { get; set; }

        public ObjectServerType ObjectServerType { get; set; }
    }
}
