/*
 * Decides whether a component type may be used, based on a license attribute declared on that
 * type. GetLicense first calls GetLicenseBaseAttribute, which also rejects types that fail
 * DisposableObject.HasSamePublicKey. At design time ValidateLicenseAttributeStatus picks the
 * product with the best status, and the key of the resulting license is saved into the
 * LicenseContext. At run time that saved key is read back, and ValidateKey matches it against the
 * attribute's licensed-with products. With allowExceptions set, failures throw LicenseException;
 * otherwise null is returned, and a static flag keeps the trial warning box from showing more than
 * once.
 */
#region Imports

using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

#endregion // Imports

namespace Infragistics.Shared
{
	#region UltraLicenseProvider Class
	[ComVisible(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class UltraLicenseProvider : LicenseProvider
    {
		#region Static Fields

		/// <summary>
		/// Shared by every provider instance. It is set just before the trial warning box is shown
		/// and is never cleared here, so the box appears at most once.
		/// </summary>
		private static bool licensedProductPromptShown = false;

		#endregion // Static Fields

		#region Constructor

		#endregion // Constructor

		#region Methods

		#region Private Methods

		/// <summary>
		/// Returns the first UltraLicenseBaseAttribute, or a derived attribute, declared directly
		/// on the type. The false passed to GetCustomAttributes means attributes on base classes
		/// are ignored. On failure it throws or returns null, depending on allowExceptions.
		/// </summary>
		private UltraLicenseBaseAttribute GetLicenseBaseAttribute( Type type, Object instance, bool allowExceptions )
		{
			// The public-key check comes first, so a type that fails it never has its attributes
			// read.
			if ( DisposableObject.HasSamePublicKey( type ) == false )
			{
				if ( allowExceptions )
					throw new LicenseException( type, instance, "Public key not Infragistics" );
				return null;
			}
			UltraLicenseBaseAttribute ultraLicenseBaseAttribute = null;
			// Any attribute deriving from UltraLicenseBaseAttribute is accepted so that
			// multiple license attributes (private and public) can be used.
			object[] attrs = type.GetCustomAttributes( typeof( UltraLicenseBaseAttribute ), false );
			if ( null != attrs )
			{
				// The as-cast filters out anything that is not a license attribute, and the first
				// match wins.
				for ( int i = 0; i < attrs.Length; i++ )
				{
					ultraLicenseBaseAttribute = attrs[i] as UltraLicenseBaseAttribute;
					if ( null != ultraLicenseBaseAttribute ) break;
				}					
			}
			
			if ( null == ultraLicenseBaseAttribute )
			{
				if ( allowExceptions )
					throw new LicenseException( type, instance, "License attribute not found" );
			}
			return ultraLicenseBaseAttribute;
		}

		/// <summary>
		/// Design-time path. It keeps whichever product has the greater LicenseStatus, so the
		/// enum's numeric order decides which status counts as better. The loop stops as soon as
		/// the kept product is Licensed, so later products are not examined. For example, if the
		/// statuses are TrialExpired and then Licensed, and Licensed compares greater, the second
		/// product is kept and the loop ends.
		/// </summary>
		private UltraLicense ValidateLicenseAttributeStatus( Type type, object instance, bool allowExceptions, UltraLicenseBaseAttribute ultraLicenseBaseAttribute )
		{
			UltraProductInfoBase[] productInfos = ultraLicenseBaseAttribute.AllProducts;
			// An attribute with no products yields null even when allowExceptions is true; no
			// exception is raised.
			if ( productInfos == null || productInfos.Length < 1 )
				return null;
			
			// The license you're getting should be based on the status, so we should 
			// determine look for what the first license that is available and then 
			// apply it while throwing any exceptions as specified.  If none of the
			// licenses were available, we use the one with the status closest to valid
			// to indicate an error.
			UltraProductInfoBase foundProduct = null;
			for (int i = 0; i < productInfos.Length; i++)
			{
				if (foundProduct == null || foundProduct.Status < productInfos[i].Status)
					foundProduct = productInfos[i];

				if (foundProduct.Status == LicenseStatus.Licensed)
					break;
			}

			if (foundProduct == null)
			{
				if (allowExceptions)
					throw new LicenseException(type, instance, StringResources.GetString("LicenseExceptionUnlicensed"));
			}
			else
			{
				// Valid statuses return a license, and the key check runs only for
				// UltraProductInfo instances and only when exceptions are allowed. Expired and
				// error statuses throw only when exceptions are allowed; otherwise they fall
				// through to the null return. Any status not listed here also returns null without
				// throwing.
				switch (foundProduct.Status)
				{
					case LicenseStatus.ActivationGracePeriodValid:
					case LicenseStatus.Licensed:
						UltraProductInfo builtIn = foundProduct as UltraProductInfo;
						if (builtIn != null)
						{
							if (allowExceptions)
								builtIn.ValidateKey();
						}
						// This license's LicenseKey is what GetLicense stores in the design-time
						// context for later runtime lookups.
						return new UltraLicense(ultraLicenseBaseAttribute.ComponentName, foundProduct);

					case LicenseStatus.ActivationGracePeriodExpired:
						if (allowExceptions)
							throw new LicenseException(type, instance, StringResources.GetFormattedString("LicenseExceptionGracePeriodExpired", foundProduct.ProductName, foundProduct.Expiration));
						break;
					case LicenseStatus.BetaExpired:
						if (allowExceptions)
							throw new LicenseException( type, instance, StringResources.GetFormattedString("LicenseExceptionBetaExpired", foundProduct.ProductName, foundProduct.Expiration));
						break;
					case LicenseStatus.BetaValid:
					case LicenseStatus.TrialValid:
						if (allowExceptions)
						{
							UltraProductInfo ultraInfo = foundProduct as UltraProductInfo;
							if (ultraInfo != null)
								ultraInfo.ValidateKey();
						}
						return new UltraLicense(ultraLicenseBaseAttribute.ComponentName, foundProduct);

					case LicenseStatus.TrialExpired:
						if (allowExceptions)
							throw new LicenseException( type, instance, StringResources.GetFormattedString("LicenseExceptionTrialExpired", foundProduct.ProductName, foundProduct.Expiration));
						break;
					case LicenseStatus.CDKeyValid:
						if (allowExceptions)
							throw new LicenseException(type, instance, StringResources.GetString("LicenseExceptionIncomplete"));
						break;
					case LicenseStatus.CDKeyInvalid:
						if (allowExceptions)
							throw new LicenseException(type, instance, StringResources.GetString("LicenseExceptionInvalidCDKey"));
						break;
					case LicenseStatus.RegKeyNotFound:
						if (allowExceptions)
							throw new LicenseException(type, instance, StringResources.GetString("LicenseExceptionInformationNotFound"));
						break;
					case LicenseStatus.InsufficientSecurityPermissions:
						if (allowExceptions)
							throw new LicenseException(type, instance, StringResources.GetString("LicenseExceptionSecurityPermission"));
						break;
					case LicenseStatus.UnableToLocateLicenseAssembly:
						if (allowExceptions)
							throw new LicenseException(type, instance, "Unable to locate license assembly.");
						break;
				}
			}

			return null;
		}

		/// <summary>
		/// Runtime path. It checks the saved key against GetLicensedWithProducts. A null key
		/// produces a license for the first product with an empty key string. Otherwise the first
		/// product whose IsKeyValid accepts the key wins, so the order of the returned array
		/// matters.
		/// </summary>
		private UltraLicense ValidateKey( string key, Type type, object instance, bool allowExceptions, UltraLicenseBaseAttribute la )
		{
			UltraProductInfoBase[] productInfos = la.GetLicensedWithProducts();
			if (productInfos == null)
				return null;
			
			if (key == null)
				return new UltraLicense(la.ComponentName, productInfos[0], string.Empty);

			// Check whether this is a WebForms component, so that the
			// unlicensed message is only shown for other components.
			bool isWebComponent = false;
			// If any product is a WebFormsComponent, the trial warning is suppressed for the whole
			// check, not just for that product.
			for (int i = 0; i < productInfos.Length; i++)
			{
				if (productInfos[i].Type == ProductType.WebFormsComponent)
				{
					isWebComponent = true;
					break;
				}
			}
			
			for (int i = 0; i < productInfos.Length; i++)
			{
				UltraProductInfoBase productInfo = productInfos[i];
				if (productInfo.IsKeyValid(key))
				{
					if (!licensedProductPromptShown && !isWebComponent)
					{
						// The warning appears only for the literal "{Trial}" key. The flag is set
						// before Show, so a box that fails to open still counts as shown. Errors
						// from Show are swallowed so that the license is still returned.
						if (allowExceptions && key == "{Trial}")
						{
							try
							{
								licensedProductPromptShown = true;
								MessageBox.Show(StringResources.GetFormattedString("LicenseExceptionUnlicensedProgram", productInfo.ProductName),
									StringResources.GetFormattedString("LicensedProductPromptDialogTitle", productInfo.ProductName),
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							catch
							{
							}
						}
					}

					return new UltraLicense(la.ComponentName, productInfo, key);
				} 
			}
		 
			// Reached only when no product accepted the key.
			if (allowExceptions)

				throw new LicenseException( type, instance, "Invalid license key" );

			return null;
		}

		#endregion // Private Methods

		#region Public Methods

		/// <summary>
		/// A null context returns null without throwing, even when allowExceptions is true. Usage
		/// modes other than Runtime and Designtime also return null.
		/// </summary>
		public override System.ComponentModel.License GetLicense( LicenseContext context, 
															   Type type, 
															   object instance, 
															   bool allowExceptions )
		{
			UltraLicense ultraLicense = null;
            if ( null != context )
            {
                UltraLicenseBaseAttribute ultraLicenseBaseAttribute = this.GetLicenseBaseAttribute(type,instance,allowExceptions);
                if ( null != ultraLicenseBaseAttribute )
                {
                    switch ( context.UsageMode )
                    {
                        case LicenseUsageMode.Runtime:
                            string licenseKey;
                            // If reading the saved key fails, this is treated the same as having
                            // no key. ValidateKey then returns a license for the first product
                            // with an empty key.
                            try 
                            {
                                licenseKey = context.GetSavedLicenseKey(type, null);
                            }
                            catch (Exception)
                            {
                                licenseKey = null;
                            }
                            ultraLicense = this.ValidateKey(licenseKey,type,instance,allowExceptions,ultraLicenseBaseAttribute);
                            break;
                        case LicenseUsageMode.Designtime:
                            ultraLicense = this.ValidateLicenseAttributeStatus(type,instance,allowExceptions,ultraLicenseBaseAttribute);
                            // Saving the key at design time is what lets the Runtime branch later
                            // find it through GetSavedLicenseKey.
                            if ( null != ultraLicense )
                                context.SetSavedLicenseKey(type,ultraLicense.LicenseKey);
                            break;
                    }
                }
            }
			return ultraLicense;
		}
		#endregion // Public Methods

		#endregion // Methods
	}
	#endregion //UltraLicenseProvider Class
}
