using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Xunit;

namespace Infragistics.Shared.Tests
{
	public class LicensingTests
	{
		private static T CreateAtDesignTime<T>( LicenseContext context )
		{
			return (T)LicenseManager.CreateWithContext( typeof( T ), context );
		}

		/// <summary>
		/// The LicenseException may arrive wrapped by the reflective construction. The inner chain
		/// is walked down to it, and the test fails if there is none.
		/// </summary>
		private static string DesignTimeError<T>()
		{
			Exception ex = Assert.ThrowsAny<Exception>( () => CreateAtDesignTime<T>( new DesigntimeLicenseContext() ) );
			while ( !( ex is LicenseException ) && ex.InnerException != null )
				ex = ex.InnerException;
			return Assert.IsType<LicenseException>( ex ).Message;
		}

		[Fact]
		public void DesignTimeLicenseIsSavedAndChecksTheKeyAtRunTime()
		{
			DesignContext design = new DesignContext();
			BetaComponent component = CreateAtDesignTime<BetaComponent>( design );

			Assert.Equal( LicenseStatus.BetaValid, component.License.ProductInfo.Status );
			Assert.Equal( "Test Component", component.License.ComponentName );
			// Design-time validation asks the context to save the key, which is "Beta" for a beta
			// product.
			string saved = design.SavedKey;
			Assert.Equal( "Beta", saved );

			// SavedKeyContext plays the built program: the saved key is accepted and kept, and any
			// other key is refused.
			BetaComponent built = CreateAtDesignTime<BetaComponent>( new SavedKeyContext( saved ) );
			Assert.Equal( saved, built.License.LicenseKey );

			Exception ex = Assert.ThrowsAny<Exception>( () => CreateAtDesignTime<BetaComponent>( new SavedKeyContext( "Stolen" ) ) );
			// The refusal comes either bare or wrapped one level deep.
			Assert.IsType<LicenseException>( ex.InnerException ?? ex );
		}

		[Fact]
		public void ExpiredBetaThrowsItsProductAndDate()
		{
			Assert.Equal( "The beta of Old Product expired on " + TestLicenseAttribute.ExpiredEnd.ToLongDateString() + ".",
				DesignTimeError<ExpiredComponent>() );
		}

		[Fact]
		public void UnregisteredProductGivesWayToTheBetaOrIsRefused()
		{
			// The registered product is listed first. When no registration is found, the beta
			// after it is used; with no beta, the create fails.
			RegisteredAndBetaComponent component = CreateAtDesignTime<RegisteredAndBetaComponent>( new DesigntimeLicenseContext() );
			Assert.IsType<BetaProductInfo>( component.License.ProductInfo );

			Assert.Equal( "No registration for this product was found.", DesignTimeError<RegisteredOnlyComponent>() );
		}

		[Fact]
		public void ClassWithoutAttributeAndForeignTypesAreRefused()
		{
			Assert.Equal( "License attribute not found", DesignTimeError<NoAttributeComponent>() );

			UltraLicenseProvider provider = new UltraLicenseProvider();
			// A type without the license attribute throws only when exceptions are allowed.
			// Otherwise GetLicense returns null.
			Assert.Throws<LicenseException>( () => provider.GetLicense( new DesigntimeLicenseContext(), typeof( System.Windows.Forms.Button ), null, true ) );
			Assert.Null( provider.GetLicense( new DesigntimeLicenseContext(), typeof( System.Windows.Forms.Button ), null, false ) );
		}
	}
}
