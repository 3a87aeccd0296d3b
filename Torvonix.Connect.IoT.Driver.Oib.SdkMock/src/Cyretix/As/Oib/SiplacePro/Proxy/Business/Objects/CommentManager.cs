/*
 * Maps pairs of integers, used as dictionary keys, to strings.
 */
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class CommentManager
    {
        public Dictionary<KeyValuePair<int, int>, string> CommentTypes { get; set; }
    }
}
