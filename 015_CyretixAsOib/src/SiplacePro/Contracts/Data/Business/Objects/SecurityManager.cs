namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Defines the SecurityManager.
    /// </summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "SecurityManager", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class SecurityManager : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets the user groups.
        /// </summary>
        /// <value>The user groups.</value>
        [DataMember]
        public List<UserGroup> UserGroups { get; set; }

        /// <summary>
        /// The current user.
        /// As enumerated by <see cref="User"/>.
        /// </summary>
        /// <remarks>This is obsolete please use the new CurrentUser_Long property instead.</remarks>
        [DataMember]
        [Obsolete("Please use the new CurrentUser_Long property instead.")]
        public int CurrentUser
        {
            // CurrentUser and CurrentUser_Long share one store. Both are data members, and the
            // unordered int member is read before CurrentUser_Long (Order 26), so a long value
            // that is sent overwrites it.
            get
            {
                // The unchecked narrowing wraps values outside the int range. For example,
                // 2147483648 reads as -2147483648.
                return (int)CurrentUser_Long;
            }

            set
            {
                // Widening from int to long never loses data.
                CurrentUser_Long = value;
            }
        }

        /// <summary>
        /// Gets or sets the privileges.
        /// </summary>
        /// <value>The privileges.</value>
        [DataMember]
        public List<Privilege> Privileges { get; set; }

        /// <summary>
        /// The current user.
        /// As enumerated by <see cref="User"/>.
        /// </summary>
        [DataMember(Order = 26)]
        public long CurrentUser_Long { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // UserGroups and Privileges are lists that may be null or empty after
                // deserialization, and how they render depends on Log().
                builder.AppendFormatSafe("UserGroups: {0}, ", UserGroups.Log());
                // Only the long form of the current user is logged, because the int form is
                // derived from it.
                builder.AppendFormatSafe("CurrentUser_Long: {0}, ", CurrentUser_Long);
                builder.AppendFormatSafe("Privileges: {0}, ", Privileges.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
