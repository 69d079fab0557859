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

		/// <summary>Runs the code that opens the About dialog modally, and hands the shown dialog to the test before closing it.</summary>
		private static void WhenShown( Action open, Action<AboutDialog> test )
		{
			AboutDialog shown = null;
			// open() blocks in the dialog's modal loop, so the test runs from Application.Idle,
			// which that loop raises. The open forms are scanned because the editor gives back no
			// reference to the dialog.
			EventHandler idle = ( s, e ) =>
			{
				AboutDialog dialog = null;
				foreach ( Form form in Application.OpenForms )
					dialog = form as AboutDialog ?? dialog;
				// Idle fires repeatedly, before the dialog is visible and after it closes. The
				// shown check keeps the test from running twice.
				if ( dialog == null || !dialog.Visible || shown != null )
					return;

				shown = dialog;
				// Closing in finally ends the modal loop even when an assertion fails. Otherwise
				// open() would never return.
				try { test( dialog ); }
				finally { dialog.Close(); }
			};
			// The handler is removed once open() returns, so it cannot act on dialogs of later
			// tests.
			Application.Idle += idle;
			try { open(); }
			finally { Application.Idle -= idle; }
			// Fails when open() returned without the dialog ever becoming visible.
			Assert.NotNull( shown );
		}

		/// <summary>
		/// Only Instance carries data: the component whose license the editor shows. Every service
		/// lookup yields null.
		/// </summary>
		private class Context : ITypeDescriptorContext
		{
			public object Instance { get; set; }
			public IContainer Container { get { return null; } }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			public object GetService( Type serviceType ) { return null; }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
		}

		[Fact]
		public void EditorShowsTheLicenseOfTheComponent()
		{
			// Created under a design-time license context, so the constructor's license validation
			// runs as it does in the designer.
			BetaComponent component = (BetaComponent)LicenseManager.CreateWithContext( typeof( BetaComponent ), new DesigntimeLicenseContext() );
			AboutDialogEditor editor = new AboutDialogEditor();
			Assert.Equal( System.Drawing.Design.UITypeEditorEditStyle.Modal, editor.GetEditStyle( null ) );

			WhenShown( () => editor.EditValue( new Context { Instance = component }, null, null ), dialog =>
			{
				Assert.Equal( "About Test Component", dialog.Text );
				Assert.Equal( "Test Product", Text( dialog, "lbl_productNameValue" ) );
				// The registered company label shows the component name passed to
				// UltraLicenseBaseAttribute.
				Assert.Equal( "Test Component", Text( dialog, "lbl_registeredCompanyValue" ) );
				Assert.Equal( typeof( BetaComponent ).Assembly.GetName().Version.ToString(), Text( dialog, "lbl_productVersionValue" ) );
				Assert.Equal( "Beta", Text( dialog, "lbl_licenseDescription" ) );
				// The product key is the key the design-time license saves, which is "Beta" for
				// this component.
				Assert.Equal( "Beta", Text( dialog, "lbl_productKeyValue" ) );
				Assert.Equal( TestLicenseAttribute.BetaEnd.ToLongDateString(), Text( dialog, "lbl_expirationValue" ) );
				Assert.Equal( "Designer support", Text( dialog, "label_productCommentsTitle1" ) );
			} );
		}

		[Fact]
		public void ComponentWithoutLicenseIsRefused()
		{
			using ( AboutDialog dialog = new AboutDialog( new UnlicensedComponent() ) )
			{
				Exception thrown = null;
				// The refusal may come straight from Show or from a message handled in DoEvents,
				// where Windows Forms routes it to ThreadException. Both paths end in thrown.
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

			// Verbs is read twice to show that reading it does not add the verbs again.
			Assert.Equal( 2, designer.Verbs.Count );
			DesignerVerbCollection verbs = designer.Verbs;
			Assert.Equal( 2, verbs.Count );
			Assert.Equal( "About", verbs[0].Text );
			Assert.Equal( "Custom Property Page", verbs[1].Text );

			WhenShown( () => verbs[0].Invoke(), dialog => Assert.Equal( "Test Product", Text( dialog, "lbl_productNameValue" ) ) );
		}

		[Fact]
		public void CustomizedStringsReachGetStringButNotTheAboutDialog()
		{
			// Customized strings are shared static state. They are undone in finally so later
			// tests see the defaults.
			Resources.Customizer.SetCustomizedString( "UltraComponentDesignerVerbAbout", "Info" );
			Resources.Customizer.SetCustomizedString( "AboutDialogOkCaption", "Close" );
			try
			{
				UltraComponentDesigner designer = new UltraComponentDesigner();
				designer.Initialize( new BetaComponent() );
				Assert.Equal( "Info", designer.Verbs[0].Text );

				// The About dialog's OK button keeps its own caption although a customized one was
				// set.
				WhenShown( () => designer.Verbs[0].Invoke(), dialog => Assert.Equal( "OK", Text( dialog, "btn_OK" ) ) );
			}
			finally
			{
				Resources.Customizer.ResetAllCustomizedStrings();
			}
			// After the reset, a customized string reads as null.
			Assert.Null( Resources.Customizer.GetCustomizedString( "AboutDialogOkCaption" ) );
		}
	}
}
