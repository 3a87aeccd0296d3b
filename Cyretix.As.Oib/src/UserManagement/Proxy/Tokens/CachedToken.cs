using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Tokens
{
    /// <summary>
    /// Holds an encrypted security token.
    /// </summary>
    [DataContract]
    public class CachedToken
    {
        /// <summary>
        /// Id of the token.
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// Expiration date of the token.
        /// </summary>
        [DataMember]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// UserId.
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// Encrypted Token
        /// </summary>
        [DataMember]
        private string _token;

        /// <summary>
        /// Read/Write property for the token.
        /// </summary>
        public string Token
        {
            // Only _token is a data member, so serialized output holds the encrypted text, and
            // every read decrypts it again.
            get { return PWEncryptor.DecryptString(_token); }
            set { _token = PWEncryptor.EncryptString(value); }
        }

        /// <summary>
        /// Overriden ToString method.
        /// </summary>
        /// <returns>A string with important properties of this object.</returns>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            try
            {
                // The token is left out. Any exception is swallowed and whatever was built so far
                // is returned.
                output.AppendFormatSafe(@"UserId: '{0}'", UserId);
                output.AppendFormatSafe(@" Id: '{0}'", Id);
                output.AppendFormatSafe(@" Expires: '{0}'", TimeStamp);
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch
            {
            }
            // ReSharper restore EmptyGeneralCatchClause

            return output.ToString();
        }
    }
}
