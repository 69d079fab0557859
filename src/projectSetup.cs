using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;


namespace Infragistics.Shared
{
    #region BetaProductInfo class

    /// <summary>
    /// An <see cref="UltraProductInfoBase"/>-derived class that is used for beta products.
    /// </summary>
    [ComVisible( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public sealed class BetaProductInfo : UltraProductInfoBase
	{
		/// <summary>
		/// Each instance builds its key from these shared characters, so IsKeyValid compares
		/// against a string made from them.
		/// </summary>
		internal static readonly char[] betaKeyChars = new char[] { 'B', 'e', 't', 'a' };

		private DateTime expirationDate;
		private string key = new string( betaKeyChars );
	
		/// <summary>
		/// Initializes a new instance of the <see cref="BetaProductInfo"/> class.
		/// </summary>
		/// <param name="productName">The product's name.</param>
		/// <param name="expirationDate">The expiration date in DateTime format.</param>
		public BetaProductInfo( string productName, DateTime expirationDate)
			:
			base( productName )
		{
			this.expirationDate = expirationDate;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="BetaProductInfo"/> class.
		/// </summary>
		/// <param name="productName">The product's name.</param>
		/// <param name="expirationDate">The expiration date in DateTime format.</param>
		/// <param name="productType">Product specific enumeration of the type of product.</param>
		public BetaProductInfo( string productName, DateTime expirationDate, ProductType productType)
			:
			base(productName, productType)
		{
			this.expirationDate = expirationDate;
		}
		
		/// <summary>
		/// Gets the license's expiration date in long format.
		/// </summary>
		public override string Expiration
		{
			// The long date format follows the current thread culture, so this text differs
			// between locales.
			get { return this.expirationDate.ToLongDateString(); }
		}												  
		
		/// <summary>
		/// Gets whether the product requires activation.
		/// </summary>
		public override bool RequiresActivation
		{
			get { return false; }
		}

		/// <summary>
		///  Gets the <see cref="LicenseStatus"/> for the product represented by this <see cref="BetaProductInfo"/> instance.
		/// </summary>
		public override LicenseStatus Status
		{

			get 
			{
				// Status is recomputed on every read. The same instance moves from BetaValid to
				// BetaExpired when the day rolls over.
				if ( this.Expired )
				{
					return LicenseStatus.BetaExpired;
				}
				return LicenseStatus.BetaValid; 
			}
		}

		/// <summary>
		/// Gets the license's key.
		/// </summary>
		public override string Key
		{
			get { return this.key; }
		}
		
		/// <summary>
		/// Gets the company's name.
		/// </summary>
		public override string CompanyName
		{
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Gets the user's name.
		/// </summary>
		public override string UserName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Checks the license key for validity before enabling the product's functionality.
		/// </summary>
		/// <param name="key">The license key.</param>
		/// <returns>True if the key is valid, else false.</returns>
		protected internal override bool IsKeyValid( string key )
		{
			// A null key is accepted as valid. Any other key must match the stored key exactly,
			// and the comparison is ordinal and case-sensitive.
			return key == null || key == this.key;
		}
		
		/// <summary>
		/// Indicates if the license has expired.
		/// </summary>
		public override bool Expired
		{
			// Today has no time part, so the license counts as valid for the whole expiration day.
			// It first reports expired on the next calendar day, whatever time expirationDate
			// carries.
			get { return DateTime.Today > this.expirationDate; }
		}
	}

    #endregion BetaProductInfo class

    #region UnlicensedProductInfo class

    /// <summary>
    /// An <see cref="UltraProductInfoBase"/>-derived class that contains information pertaining to an unlicensed product.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [ComVisible( false )]
    public sealed class UnlicensedProductInfo : UltraProductInfoBase
    {
        /// <summary>
        /// IsKeyValid compares against this value, while the Key property returns string.Empty
        /// directly.
        /// </summary>
        private string key = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="UnlicensedProductInfo"/> class.
		/// </summary>
		/// <param name="productName">The product's name.</param>
		public UnlicensedProductInfo( string productName )
			:
			base( productName )
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="UnlicensedProductInfo"/> class.
		/// </summary>
		/// <param name="productName">The product's name.</param>
		/// <param name="productType">Product specific enumeration of the type of product.</param>
		public UnlicensedProductInfo( string productName, ProductType productType)
			:
			base( productName, productType)
		{
		}
		
		/// <summary>
		/// Gets the license's expiration date in long format.
		/// </summary>
		public override string Expiration
		{
			// This is fixed text rather than a date because this product info carries no
			// expiration date.
			get { return "N/A"; }
		}
		
		/// <summary>
		/// Gets whether the product requires activation.
		/// </summary>
		public override bool RequiresActivation
		{
			get { return false; }
		}
		
		/// <summary>
		/// Gets the <see cref="LicenseStatus"/> for the product represented by this <see cref="UnlicensedProductInfo"/> instance.
		/// </summary>
		public override LicenseStatus Status
		{
			// Status is always Licensed. Expired is always false and no key check affects it.
			get {  return LicenseStatus.Licensed; }
		}

		/// <summary>
		/// Gets the license's key.
		/// </summary>
		public override string Key
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the company's name.
		/// </summary>
		public override string CompanyName
		{
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Gets the user's name.
		/// </summary>
		public override string UserName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Checks the license key for validity before enabling the product's functionality.
		/// </summary>
		/// <param name="key">The license key.</param>
		/// <returns>True if the key is valid, else false.</returns>
		protected internal override bool IsKeyValid( string key )
		{
			// The stored key is always empty, so only a null or empty key is valid.
			return key == null || key == this.key;
		}
		
		/// <summary>
		/// Indicates if the license has expired.
		/// </summary>
		public override bool Expired
		{
			get { return false; }
		}
    }

    #endregion UnlicensedProductInfo class
}
