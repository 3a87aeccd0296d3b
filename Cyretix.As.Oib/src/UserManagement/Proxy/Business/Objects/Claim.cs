using System;
using System.Text;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using System.ComponentModel;
using Cyretix.As.Oib.UserManagement.Common;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Wraps a DC.Claim.
    /// </summary>
    public class Claim : INotifyPropertyChanged
    {
        // nested member copy of Business.Objects.ClaimType
        ClaimType _claimType;

        // Nested member copy of DataContract Claim
        private DC.Claim _claim;

        /// <summary>
        /// Constructor
        /// </summary>
        internal Claim()
        {
            // Starts with an empty data contract, so Id is 0 and ClaimTypeId is 0 until they are
            // set.
            try
            {
                _claim = new DC.Claim();
            }
            catch (Exception ex)
            {
                log.DoLog("Claim.Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("Claim.Constructor finished.");
            }
        }

        /// <summary>
        /// Constructor used by inheriting classes to instantiate a Business.Objects.Claim
        /// </summary>
        /// <param name="claim"></param>
        internal Claim(DC.Claim claim)
        {
            try
            {
                _claim = claim;
            }
            catch (Exception ex)
            {
                log.DoLog("Claim(DC.Claim claim).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("Claim(DC.Claim claim).Constructor finished.");
            }
        }

        /// <summary>
        /// Gets the id.  Id of 0 means this particular claim does not have an
        /// id assigned.  Usually because it has not been persisted to the database.
        /// </summary>
        public int Id
        {
            get
            {
                // Returns 0 when no data contract is attached. An Id of 0 also means the claim has
                // not been saved.
                if (_claim == null) return 0;
                return _claim.Id;
            }
        }

        /// <summary>
        /// Gets or sets the native DataContract.Claim object.
        /// </summary>
        internal DC.Claim DataContract
        {
            get { return _claim; }
            set { _claim = value; }
        }

        /// <summary>
        /// The value of the Claim.
        /// </summary>
        public string ClaimValue
        {
            get { return _claim.ClaimValue; }
            set
            {
                // The type must be set first, because both validation and password encryption
                // depend on it.
                if (ClaimType == null) throw new ArgumentException("You must specify the claim type before setting the value.");
                // Validation runs before anything is stored, so a rejected value leaves the old
                // value in place.
                ValidateClaimValue(value);
                // encrypt the password when set
                if (_claimType.ClaimTypeString == Constants.ToClaimTypeString("Credentials/Custom/Password"))
                {
                    // The incoming value is compared with the stored, already encrypted text.
                    // Writing back the value read from ClaimValue therefore leaves it as is rather
                    // than encrypting it again.
                    if (_claim.ClaimValue != value) _claim.ClaimValue = PWEncryptor.EncryptString(value);
                }
                else
                {
                    _claim.ClaimValue = value;
                }
                // PropertyChanged is raised on every successful set, even when the stored value
                // did not change.
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("ClaimValue"));
            }
        }

        /// <summary>
        /// Type of Claim.
        /// </summary>
        public ClaimType ClaimType
        {
            get
            {
                // load if not loaded.
                if (_claimType == null && _claim.ClaimTypeId != 0) _claimType = ClaimType.GetClaimType(_claim.ClaimTypeId);
                return _claimType;
            }
            set
            {
                // The wrapper and the data contract's ClaimTypeId are set together. A null type
                // cannot be set, because its Id is read.
                _claimType = value;
                _claim.ClaimTypeId = value.Id; // sets the local _claim object.
            }
        }

        /// <summary>
        /// Compares two objects for value equality.  This compare just checks
        /// the claimType id of both objects.
        /// </summary>
        /// <param name="obj">Claim to compare.</param>
        /// <returns>true if equal; false otherwise</returns>
        public override bool Equals(object obj)
        {
            var that = obj as Claim;
            if (that == null || that.ClaimType == null) return false;
            // Equal when both claims have a type with the same Id, whatever their values. False
            // when either claim has no type.
            return this.ClaimType != null && this.ClaimType.Id == that.ClaimType.Id;
        }

        /// <summary>
        /// Gets the hash code for this claim. Just use the Id.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// override of ToString to print contents of this object.
        /// </summary>
        /// <returns>stringified contents of this object.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormat(" ID: '{0}'", Id);
                sb.AppendFormat("ClaimValue: '{0}'", ClaimValue);
                sb.AppendFormat(" ClaimType: '{0}'", ClaimType);
            }
            catch
            { /* throw away - for debugging only */ }
            return sb.ToString();
        }

        // Validate that the value specified is consistent with the type of the claim.
        private void ValidateClaimValue(string strValue)
        {
            // Only Double and Bool values are checked, and any other type accepts any string.
            // double.Parse uses the current culture, so the accepted decimal separator depends on
            // the machine.
            switch (_claimType.ClaimValueType)
            {
                case ClaimValueType.Double:
                    try
                    {
                        double.Parse(strValue);
                    }
                    catch
                    {
                        throw new ArgumentException("The claim value must be a number!");
                    }
                    break;
                case ClaimValueType.Bool:
                    try
                    {
                        bool.Parse(strValue);
                    }
                    catch
                    {
                        throw new ArgumentException("The claim value must be true or false!");
                    }
                    break;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
