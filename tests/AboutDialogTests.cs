using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Xunit;

namespace Infragistics.Shared.Tests
{
	public class AboutDialogTests
	{
		private static string Text( Form form, string name )
		{
			return Input.Find<Control>( form, name ).Text;
		}

		[Fact]
		public void ShowsTheLicenseOfTheComponent()
		{
			BetaComponent component = (BetaComponent)LicenseManager.CreateWithContext( typeof( BetaComponent ), new DesigntimeLicenseContext() );

			using ( AboutDialog dialog = new AboutDialog( component ) )
			{
				dialog.Show();
				Application.DoEvents();

				Assert.Equal( "About Test Component", dialog.Text );
				Assert.Equal( "Test Product", Text( dialog, "lbl_productNameValue" ) );
				Assert.Equal( "Test Component", Text( dialog, "lbl_registeredCompanyValue" ) );
				Assert.Equal( typeof( BetaComponent ).Assembly.GetName().Version.ToString(), Text( dialog, "lbl_productVersionValue" ) );
				Assert.Equal( "Beta", Text( dialog, "lbl_licenseDescription" ) );
				Assert.Equal( "Beta", Text( dialog, "lbl_productKeyValue" ) );
				Assert.Equal( TestLicenseAttribute.BetaEnd.ToLongDateString(), Text( dialog, "lbl_expirationValue" ) );
				Assert.Equal( "Designer support", Text( dialog, "label_productCommentsTitle1" ) );
				dialog.Close();
			}
		}

		[Fact]
		public void ComponentWithoutLicenseIsRefused()
		{
			using ( AboutDialog dialog = new AboutDialog( new UnlicensedComponent() ) )
			{
				Exception thrown = null;
				System.Threading.ThreadExceptionEventHandler handler = ( s, e ) => thrown = e.Exception;
				Application.ThreadException += handler;
				try
				{
					try { dialog.Show(); Application.DoEvents(); }
					catch ( Exception ex ) { thrown = ex; }
				}
				finally
				{
					Application.ThreadException -= handler;
				}
				Assert.IsType<NotSupportedException>( thrown );
				Assert.Equal( "The component has no license.", thrown.Message );
			}
		}

		[Fact]
		public void DesignerOffersAboutAndPropertyPageVerbsOnce()
		{
			UltraComponentDesigner designer = new UltraComponentDesigner();
			designer.Initialize( new BetaComponent() );

			Assert.Equal( 2, designer.Verbs.Count );
			DesignerVerbCollection verbs = designer.Verbs;
			Assert.Equal( 2, verbs.Count );
			Assert.Equal( "About", verbs[0].Text );
			Assert.Equal( "Custom Property Page", verbs[1].Text );
		}

		[Fact]
		public void CustomizedStringsReachGetStringButNotTheAboutDialog()
		{
			Resources.Customizer.SetCustomizedString( "UltraComponentDesignerVerbAbout", "Info" );
			Resources.Customizer.SetCustomizedString( "AboutDialogOkCaption", "Close" );
			try
			{
				UltraComponentDesigner designer = new UltraComponentDesigner();
				designer.Initialize( new BetaComponent() );
				Assert.Equal( "Info", designer.Verbs[0].Text );

				using ( AboutDialog dialog = new AboutDialog( (BetaComponent)designer.Component ) )
				{
					dialog.Show();
					Assert.Equal( "OK", Text( dialog, "btn_OK" ) );
					dialog.Close();
				}
			}
			finally
			{
				Resources.Customizer.ResetAllCustomizedStrings();
			}
			Assert.Null( Resources.Customizer.GetCustomizedString( "AboutDialogOkCaption" ) );
		}
	}
}
