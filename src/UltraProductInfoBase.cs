/*
 * Abstract description of a licensed product. The name and product type are fixed at construction,
 * while subclasses supply the status, expiration, key, owner details and the key check. The
 * license provider compares Status values to choose a product, uses IsKeyValid to match runtime
 * keys, and uses Type to recognise web components. The constructors are internal, so only this
 * assembly can derive from it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Infragistics.Shared
{
	#region UltraProductInfoBase Class

	[ComVisible(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class UltraProductInfoBase
	{
		private string productName;

		public abstract string Expiration{ get; }

		public abstract bool RequiresActivation { get; }

		public abstract bool Expired { get; }

		public abstract LicenseStatus Status { get; }

		public abstract string Key { get; }

		public abstract string CompanyName { get; }

		public abstract string UserName { get; }

		/// <summary>
		/// Checks whether the given key is a valid key for this product.
		/// </summary>
        protected internal abstract bool IsKeyValid( string key );

		/// <summary>
		/// Stays WinFormsComponent unless the two-argument constructor supplies another type.
		/// </summary>
		private ProductType productType = ProductType.WinFormsComponent;

		#region Constructor

        internal UltraProductInfoBase(string productName)
		{
			this.productName = productName;
		}

		internal UltraProductInfoBase(string productName, ProductType productType) : this(productName)
		{
			this.productType = productType;
		}

		#endregion Constructor

		#region Public Properties

		public string ProductName
		{
			get { return this.productName; }
		}

		public ProductType Type
		{
			get { return this.productType; }
		}

		#endregion Public Properties
	}

	#endregion UltraProductInfoBase Class
}
