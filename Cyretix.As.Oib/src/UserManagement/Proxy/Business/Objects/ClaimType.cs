using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;
using System.Collections.Generic;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a DataContract.ClaimType.
    /// </summary>
    public class ClaimType : INotifyPropertyChanged
    {
        /// <summary>
        /// Caches the Product on first read. The setter assigns it directly.
        /// </summary>
        private Product _productRef;

        /// <summary>
        /// Constructor used by the NET layer to create a DataContract.ClaimType.
        /// </summary>
        /// <param name="claimType">DataContract.ClaimType to be wrapped by this object.</param>
        internal ClaimType(DC.ClaimType claimType)
        {
            try
            {
                // The AllowableValues collection is built and subscribed in both constructors. Any
                // change to it is raised as a change of the AllowableValues property.
                DataContract = claimType;
                AllowableValues = new ClaimTypeAllowableValues(this);
                AllowableValues.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(OnAllowableValuesChanged);
            }
            catch (Exception ex)
            {
                log.DoLog("ClaimType(DC.ClaimType claimType).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("ClaimType(DC.ClaimType claimType).Constructor finished.");
            }
        }

        /// <summary>
        /// Constructor for when a new one is being created in the UI.
        /// </summary>
        public ClaimType()
        {
            try
            {
                // A new data contract has Id 0 until it is saved and UpdateAfterSave replaces it.
                DataContract = new DC.ClaimType();
                AllowableValues = new ClaimTypeAllowableValues(this);
                AllowableValues.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(OnAllowableValuesChanged);
            }
            catch (Exception ex)
            {
                log.DoLog("ClaimType.Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("ClaimType.Constructor finished.");
            }
        }

        /// <summary>
        /// Gets the Id of the DataContract.ClaimType.
        /// </summary>
        /// <remarks>
        /// A value of 0 means this ClaimType has not been persisted
        /// to the database.
        /// </remarks>
        public int Id
        {
            get
            {
                // Returns 0 when there is no data contract. Unsaved claim types all report 0.
                if (DataContract == null) return 0;
                return DataContract.Id;
            }
        }

        /// <summary>
        /// Gets the name of the DataContract.ClaimType.
        /// </summary>
        public string Name
        {
            get { return DataContract.Name; }
        }

        /// <summary>
        /// Gets the name of the DataContract.ClaimType.
        /// </summary>
        public string ClaimTypeString
        {
            get
            {
                // For example, product string P and name N give "P/N", and with no product the
                // result is just "N". Claim and CredentialClaims compare against this form.
                if (Product != null) return Product.UniqueProductString + "/" + this.Name;
                return this.Name;
            }
        }

        /// <summary>
        /// What is the ClaimTypeString minus the name.  returns "No Product Defined" if the ClaimType's Product is null.
        /// </summary>
        public string ClaimTypeProductString
        {
            get 
            {
                if (Product != null) return Product.UniqueProductString;
                return "No Product Defined";
            }
        }

        /// <summary>
        /// Gets or sets the friendly display name of the DataContract.ClaimType.
        /// </summary>
        public string DisplayName
        {
            get { return DataContract.DisplayName; }
            set { DataContract.DisplayName = value; }
        }

        /// <summary>
        /// Gets or sets the Product of the DataContract.ClaimType.
        /// </summary>
        public Product Product
        {
            get
            {
                // On first read the product is looked up by ProductId and cached. A lookup that
                // returns null is not cached, so every later read looks it up again.
                return _productRef ?? (_productRef = Business.Objects.Product.GetProduct(DataContract.ProductId));
            }
            set
            {
                // The cached Product and the data contract's ProductId are set together. A null
                // product cannot be set, because its Id is read.
                _productRef = value;
                DataContract.ProductId = value.Id;
            }
        }

        /// <summary>
        /// Gets or sets the scope of the DataHandle.ClaimType.
        /// </summary>
        public ClaimScopeType ClaimScopeType
        {
            get
            {
                // When the nullable int is empty it is filled from the enum field. From then on
                // the int field is the only source, and the setter writes only that field.
                if (!DataContract.ClaimScopeTypeInt.HasValue) DataContract.ClaimScopeTypeInt = (int)DataContract.ClaimScopeType;
                return (ClaimScopeType)DataContract.ClaimScopeTypeInt.Value;
            }
            set
            {
                DataContract.ClaimScopeTypeInt = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the value type of the DataContract.ClaimType.
        /// </summary>
        public ClaimValueType ClaimValueType
        {
            get
            {
                // Same rule as the scope: the int field is filled from the enum field once, then
                // used alone.
                if (!DataContract.ClaimValueTypeInt.HasValue) DataContract.ClaimValueTypeInt = (int)DataContract.ClaimValueType;
                return (ClaimValueType)DataContract.ClaimValueTypeInt.Value;
            }
            set
            {
                DataContract.ClaimValueTypeInt = (int)value;
            }
        }

        /// <summary>
        /// Gets the collection of AllowableValues for this ClaimType.  Operations performed
        /// on this collection will also affect the DataContract.ClaimType if it's
        /// saved to the database.
        /// </summary>
        public ClaimTypeAllowableValues AllowableValues
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the description of the DataContract.ClaimType.
        /// </summary>
        public string Description
        {
            get { return DataContract.Description; }
            set { DataContract.Description = value; }
        }

        /// <summary>
        /// Does this claim use selections from the AllowableValues collection?
        /// </summary>
        public bool UsesAllowableValues
        {
            get
            {
                // True only when at least one allowable value exists. An empty collection means
                // any value is allowed by this check.
                return (AllowableValues != null && AllowableValues.Count > 0);
            }
        }

        /// <summary>
        /// Gets the native data contract of this object.
        /// </summary>
        internal DC.ClaimType DataContract { get; private set; }

        /// <summary>
        /// Creates a copy of this claim type.
        /// </summary>
        /// <returns>A new ClaimType that has the same Id as this one.</returns>
        public ClaimType Clone()
        {
            // The clone wraps the same data contract, so edits made through either object change
            // the same data. Only the AllowableValues wrapper and the Product cache are new.
            return new ClaimType(DataContract);
        }

        /// <summary>
        /// Creates a new ClaimType in the database.
        /// </summary>
        /// <param name="name">The unique name of the ClaimType.</param>
        /// <param name="description">The description of the ClaimType.</param>
        /// <param name="displayName">The friendly display name of the ClaimType.</param>
        /// <param name="product">The Product of the ClaimType.</param>
        /// <param name="scope">The scope of the ClaimType.</param>
        /// <param name="valueType">The value type of the ClaimType.</param>
        /// <returns></returns>
        public static ClaimType CreateClaimType(string name, string description, string displayName, Product product, ClaimScopeType scope, ClaimValueType valueType)
        {
            return Session.GetInstance().CreateClaimType(name, description, displayName, product, scope, valueType);
        }

        /// <summary>
        /// Deletes an existing ClaimType from the database.
        /// </summary>
        /// <param name="selectedClaimType">ClaimType to be deleted.</param>
        public static void DeleteClaimType(ClaimType selectedClaimType)
        {
            Session.GetInstance().DeleteObject(selectedClaimType);
        }

        /// <summary>
        /// Compares two objects for value equality.  Based on ClaimTypeId.
        /// </summary>
        /// <param name="obj">Object to compare.</param>
        /// <returns>true if objects are equal; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            var that = obj as ClaimType;
            // Compares Ids, so any null or non-ClaimType argument gives false. Two unsaved claim
            // types both have Id 0 and compare equal.
            return this.Id == (that == null ? (int?)null : that.Id);
        }

        /// <summary>
        /// Gets all existing claimtypes.
        /// </summary>
        /// <returns>Collection all claim types.</returns>
        public static IEnumerable<ClaimType> GetAllClaimTypes()
        {
            return Session.GetInstance().GetAllClaimTypes();
        }

        /// <summary>
        /// Gets all existing claimtypes that match the specified scope.
        /// </summary>
        /// <param name="claimTypeScope">ClaimType scope to retrieve.</param>
        /// <returns>Collection of all matching claim types.</returns>
        public static ObservableCollection<ClaimType> GetAllClaimTypesByScope(ClaimScopeType claimTypeScope)
        {
            var rtnVal = new ObservableCollection<ClaimType>();
            // The result must be a List, because any other sequence makes this cast throw.
            foreach (var curClaimType in (List<ClaimType>)Session.GetInstance().GetAllClaimTypes())
            {
                if(curClaimType.ClaimScopeType == claimTypeScope)
                {
                    rtnVal.Add(curClaimType);
                }
            }
            return rtnVal;
        }

        /// <summary>
        /// Return a claimtype by the name from the product.
        /// </summary>
        /// <param name="product">Product the claim type belongs to.</param>
        /// <param name="name">Name of the ClaimType.</param>
        /// <returns>Claim type or null if not found.</returns>
        public static ClaimType GetClaimType(Product product, string name)
        {
            return Session.GetInstance().GetClaimType(product, name);
        }

        /// <summary>
        /// Gets a claimtype by Id.
        /// </summary>
        /// <param name="id">Id of the ClaimType to retrieve.</param>
        /// <returns>The ClaimType with the Id; or null if not found.</returns>
        public static ClaimType GetClaimType(int id)
        {
            return Session.GetInstance().GetClaimType(id);
        }

        ///<summary>
        /// Gets the HashCode of this object.  The Id will be used.
        ///</summary>
        ///<returns>Id of the ClaimType.</returns>
        public override int GetHashCode()
        {
            // Uses the same Id as Equals, so equal claim types give equal hash codes.
            return this.Id;
        }

        /// <summary>
        /// override of ToString to print contents of this object.
        /// </summary>
        /// <returns>stringified contents of this object.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // Errors are discarded so ToString never throws while debugging.
            try
            {
                sb.AppendFormat(" Name: '{0}'", DataContract.Name);
                sb.AppendFormat(" ID: '{0}'", Id);
            }
            catch
            { /* throw away - for debugging only */ }
            return sb.ToString();
        }

        /// <summary>
        /// Updates an existing claim type in the database.
        /// </summary>
        /// <param name="selectedClaimType">ClaimType to update.</param>
        public static void UpdateClaimType(ClaimType selectedClaimType)
        {
            Session.GetInstance().UpdateObject(selectedClaimType);
        }

        /// <summary>
        /// Gets called by the UI when insert or update succeeds.
        /// </summary>
        /// <param name="claimType">ClaimType that was saved.</param>
        internal void UpdateAfterSave(DC.ClaimType claimType)
        {
            // Only the data contract is replaced, so Id and the stored fields now come from the
            // saved copy. The cached Product and the AllowableValues wrapper are kept.
            DataContract = claimType;
        }

        /// <summary>
        /// Event handler for changes to AllowableValues collection.
        /// </summary>
        void OnAllowableValuesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Raised for every add, remove, move or reset in AllowableValues.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("AllowableValues"));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
