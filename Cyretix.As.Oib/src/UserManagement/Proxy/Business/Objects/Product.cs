/*
 * Wraps a product data contract and exposes its fields directly, plus two owned collections for
 * credentials and claim types whose changes are re-raised as PropertyChanged. Equality and hashing
 * go by Id, while claim type strings are built from the Name and UniqueIdentifier pair. Creation,
 * lookup, update and deletion are forwarded to the Session singleton. UpdateAfterSave lets
 * internal code swap in a new contract after a save.
 */
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
	public class Product : INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// A new product gets Id -1 on its contract, so it reads as -1 rather than 0 until its
		/// contract is replaced. Both collections are built with this product as owner and
		/// subscribed before use.
		/// </summary>
		public Product()
		{
			try
			{
				this.DataContract = new DC.Product { Id = -1 };

				Credentials = new ProductCredentials(this);
				Credentials.CollectionChanged += new NotifyCollectionChangedEventHandler(_credentials_CollectionChanged);
				ClaimTypes = new ProductClaimTypes(this);
				ClaimTypes.CollectionChanged += new NotifyCollectionChangedEventHandler(_claimTypes_CollectionChanged);
			}
			catch (Exception e)
			{
				Logger.DoLog("Product.Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Product.Constructor finished.");
			}
		}

		/// <summary>
		/// Rejects a null contract up front because every property except Id dereferences it; the
		/// throw is logged and rethrown like any other failure.
		/// </summary>
		internal Product(DC.Product product)
		{
			try
			{
				if (product == null)
					throw new ArgumentNullException("product", "Product cannot be null");

				this.DataContract = product;
				this.Credentials = new ProductCredentials(this);
				Credentials.CollectionChanged += new NotifyCollectionChangedEventHandler(_credentials_CollectionChanged);
				this.ClaimTypes = new ProductClaimTypes(this);
				ClaimTypes.CollectionChanged += new NotifyCollectionChangedEventHandler(_claimTypes_CollectionChanged);
			}
			catch (Exception e)
			{
				Logger.DoLog("Product(DC.Product product).Constructor got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Product(DC.Product product).Constructor finished.");
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Has an internal setter so that UpdateAfterSave can swap the contract.
		/// </summary>
		internal DC.Product DataContract { get; set; }

		public int Id
		{
			get
			{
				if (this.DataContract == null)
					return 0;

				return this.DataContract.Id;
			}
		}

		public string Name
		{
			get
			{
				return this.DataContract.Name;
			}
			set { this.DataContract.Name = value; }
		}

		public string Description
		{
			get
			{
				return this.DataContract.Description;
			}
			set { this.DataContract.Description = value; }
		}

		public string Version
		{
			get
			{
				return this.DataContract.Version;
			}
			set { this.DataContract.Version = value; }
		}

		public string Company
		{
			get
			{
				return this.DataContract.Company;
			}
			set { this.DataContract.Company = value; }
		}

		public string UniqueIdentifier
		{
			get
			{
				return this.DataContract.UniqueIdentifier;
			}
			set { this.DataContract.UniqueIdentifier = value; }
		}

		/// <summary>
		/// Joins Name and UniqueIdentifier with a slash, and a null part becomes empty: a null Name
		/// with the identifier "A1" gives "/A1".
		/// </summary>
		public string UniqueProductString
		{
			get
			{
				return Name + "/" + UniqueIdentifier;
			}
		}

		public ProductCredentials Credentials { get; }

		public ProductClaimTypes ClaimTypes { get; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Prefixes a claim type name with the product string. With Name "Editor", UniqueIdentifier
		/// "E1" and claim type name "Read" the result is "Editor/E1/Read".
		/// </summary>
		public string BuildClaimTypeString(string claimTypeName)
		{
			return this.UniqueProductString + "/" + claimTypeName;
		}


		public static Product CreateProduct(
			string name,
			string version,
			string description,
			string company,
			string uniqueId)
		{
			return Session.GetInstance().CreateProduct(name, version, description, company, uniqueId);
		}

		public static void DeleteProduct(Product product)
		{
			Session.GetInstance().DeleteObject(product);
		}

		public static void DeleteProductAndAllItsClaimTypes(Product product)
		{
			Session.GetInstance().DeleteProductAndAllItsClaimTypes(product);
		}

		/// <summary>
		/// Compares Ids through a nullable value. When obj is null or not a Product, product?.Id is
		/// null and the comparison is false. Two unsaved products both carry Id -1 and so count as
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			Product product = obj as Product;
			return this.Id == product?.Id;
		}

		public static IEnumerable<Product> GetAllProducts()
		{
			return Session.GetInstance().GetAllProducts();
		}

		/// <summary>
		/// Returns Id to match Equals. The hash follows the contract, so replacing the contract
		/// with one of another Id changes it.
		/// </summary>
		public override int GetHashCode()
		{
			return Id;
		}

		public static Product GetProduct(string name, string version)
		{
			return Session.GetInstance().GetProduct(name, version);
		}

		public static Product GetProduct(int id)
		{
			return Session.GetInstance().GetProduct(id);
		}

		public static Product GetProduct(string uniqueId)
		{
			return Session.GetInstance().GetProduct(uniqueId);
		}

		/// <summary>
		/// Exceptions while formatting are swallowed, and the method returns whatever text was
		/// appended before the failure.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder strC = new System.Text.StringBuilder();
			try
			{
				strC.AppendFormat("Name: '{0}'", Name);
				strC.AppendFormat(" Version: '{0}'", Version);
				strC.AppendFormat(" ID: '{0}'", Id);
			}
			catch
			{
			}

			return strC.ToString();
		}

		public static void UpdateProduct(Product product)
		{
			Session.GetInstance().UpdateObject(product);
		}

		#endregion

		#region Internal Methods
		/// <summary>
		/// Replaces only the contract. The collections and the PropertyChanged subscribers stay as
		/// they are, and no change notification is raised.
		/// </summary>
		internal void UpdateAfterSave(DC.Product product)
		{
			this.DataContract = product;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy: the clone shares the contract, both collections
		/// and the current PropertyChanged delegate list with this product.
		/// </summary>
		internal Product Clone(bool p)
		{
			return this.MemberwiseClone() as Product;
		}

		/// <summary>
		/// Re-raises a change in the claim types collection as a change of ClaimTypes;
		/// _credentials_CollectionChanged does the same for Credentials.
		/// </summary>
		void _claimTypes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("ClaimTypes"));
			}
		}

		void _credentials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("Credentials"));
			}
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
