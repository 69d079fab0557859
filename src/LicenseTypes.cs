using System;

namespace Infragistics.Shared
{
	#region LicenseStatus Enum

	/// <summary>
	/// The status of a product's license, ordered from the worst to the closest to valid.
	/// </summary>
	public enum LicenseStatus
	{
		/// <summary>The license has not been checked.</summary>
		Unchecked,

		/// <summary>The assembly holding the license could not be found.</summary>
		UnableToLocateLicenseAssembly,

		/// <summary>The license could not be read for lack of security permissions.</summary>
		InsufficientSecurityPermissions,

		/// <summary>No registration was found for the product.</summary>
		RegKeyNotFound,

		/// <summary>The product key is not valid.</summary>
		CDKeyInvalid,

		/// <summary>The product key is valid but the registration is incomplete.</summary>
		CDKeyValid,

		/// <summary>The beta has expired.</summary>
		BetaExpired,

		/// <summary>The trial has expired.</summary>
		TrialExpired,

		/// <summary>The activation grace period has expired.</summary>
		ActivationGracePeriodExpired,

		/// <summary>The beta is valid.</summary>
		BetaValid,

		/// <summary>The trial is valid.</summary>
		TrialValid,

		/// <summary>The product is within its activation grace period.</summary>
		ActivationGracePeriodValid,

		/// <summary>The product is licensed.</summary>
		Licensed
	}

	#endregion // LicenseStatus Enum

	#region ProductType Enum

	/// <summary>
	/// The kind of component a product holds.
	/// </summary>
	public enum ProductType
	{
		/// <summary>A Windows Forms component.</summary>
		WinFormsComponent,

		/// <summary>A Web Forms component.</summary>
		WebFormsComponent
	}

	#endregion // ProductType Enum

	#region IUltraLicensedComponent Interface

	/// <summary>
	/// Interface implemented by licensed components to expose their license.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		/// <summary>
		/// Gets the license of the component.
		/// </summary>
		UltraLicense License { get; }
	}

	#endregion // IUltraLicensedComponent Interface
}
