// STAND-IN: the vendor's registered-product licence. Its registration store and key check are not
// part of this source, so this stand-in finds no registration and accepts no key: its Status is
// RegKeyNotFound, IsKeyValid is always false and ValidateKey always throws. No date, setting or key
// makes it pass.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Infragistics.Shared
{
	#region UltraProductInfo Class

	/// <summary>
	/// An <see cref="UltraProductInfoBase"/>-derived class for a registered product (stand-in: never registered).
	/// </summary>
	[ComVisible( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public sealed class UltraProductInfo : UltraProductInfoBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraProductInfo"/> class.
		/// </summary>
		/// <param name="productName">The product's name.</param>
		public UltraProductInfo( string productName )
			:
			base( productName )
		{
		}

		#endregion // Constructor

		#region UltraProductInfoBase Members

		/// <summary>
		/// Gets the license's expiration date; there is none without a registration.
		/// </summary>
		public override string Expiration
		{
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
		/// Indicates if the license has expired.
		/// </summary>
		public override bool Expired
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the <see cref="LicenseStatus"/>: no registration is ever found.
		/// </summary>
		public override LicenseStatus Status
		{
			get { return LicenseStatus.RegKeyNotFound; }
		}

		/// <summary>
		/// Gets the registered key; empty without a registration.
		/// </summary>
		public override string Key
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the registered company's name; empty without a registration.
		/// </summary>
		public override string CompanyName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the registered user's name; empty without a registration.
		/// </summary>
		public override string UserName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Checks the license key for validity; no key is accepted.
		/// </summary>
		/// <param name="key">The license key.</param>
		/// <returns>Always false.</returns>
		protected internal override bool IsKeyValid( string key )
		{
			return false;
		}

		#endregion // UltraProductInfoBase Members

		#region Methods

		/// <summary>
		/// Validates the registered key; always throws, since there is no valid key.
		/// </summary>
		public void ValidateKey()
		{
			throw new LicenseException( this.GetType(), null, StringResources.GetString( "LicenseExceptionInvalidCDKey" ) );
		}

		#endregion // Methods

		#region Properties

		/// <summary>
		/// Gets the newer products that this registration also licenses; there are none.
		/// </summary>
		public UltraProductInfoBase[] AllNewerProducts
		{
			get { return new UltraProductInfoBase[ 0 ]; }
		}

		#endregion // Properties
	}

	#endregion // UltraProductInfo Class
}
