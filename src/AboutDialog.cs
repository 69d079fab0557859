/*
 * Shows a window with the version, license status, product key, registration and product notes of
 * a licensed component, and provides a property-grid editor that opens it. The constructor stores
 * the component and builds the controls. The Load handler first checks that the component's
 * assembly has the same public key token as this library and that the component has a license, and
 * throws otherwise. It then fills the value labels, picks the status and comment texts, applies
 * localized captions (hiding any row whose caption is blank) and starts a timer that fades the
 * window in from fully transparent. The mouse handlers recolor the three comment groups, and the
 * layout handler lines up the two link labels on one row.
 */
#region Using directives

using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Diagnostics;

#endregion

namespace Infragistics.Shared
{
	#region AboutDialog Class

	/// <summary>
	/// A control panel window that displays the copyright and license information regarding a specific Infragistics component.
	/// </summary>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	[ System.Runtime.InteropServices.ComVisible( false ) ]
	public sealed partial class AboutDialog : System.Windows.Forms.Form
	{
		#region Private variables

		private System.Windows.Forms.LinkLabel Link_InfragisticsWeb;
		private System.Windows.Forms.Label lbl_productKeyValue;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Label lbl_productNameValue;
		private System.Windows.Forms.Label lbl_productVersionValue;
		private System.Windows.Forms.Label lbl_licenseDescription;
		private System.Windows.Forms.Label lbl_registeredToValue;
		private System.Windows.Forms.Label lbl_expirationValue;
		private System.Windows.Forms.Label lbl_registeredCompanyValue;
		private System.Windows.Forms.PictureBox Picture_Logo;
		private System.Windows.Forms.Label lbl_registeredToValue1;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Label lbl_expirationHeader;
		private System.Windows.Forms.Label label_productComments;
		private System.Windows.Forms.Label label_productCommentsTitle1;
		private System.Windows.Forms.Label label_productCommentsBody1;
		private System.Windows.Forms.Label label_productCommentsTitle2;
		private System.Windows.Forms.Label label_productCommentsBody2;
		private System.Windows.Forms.Label label_productCommentsTitle3;
		private System.Windows.Forms.Label label_productCommentsBody3;
		private System.Windows.Forms.Label label_productCommentsSummary;
		private System.Windows.Forms.Label label_dot1;
		private System.Windows.Forms.Label label_dot2;
		private System.Windows.Forms.Label label_dot3;
		private System.Windows.Forms.Label lbl_productInformationHeader;
		private System.Windows.Forms.Label lbl_productKeyHeader;
		private System.Windows.Forms.Label lbl_registeredToHeader;
		private System.Windows.Forms.Label lbl_licenseHeader;
		private System.Windows.Forms.Label lbl_statusHeader;
		private System.Windows.Forms.Label lbl_versionHeader;
		private System.Windows.Forms.Label lbl_visitUsAtHeader;
		private System.Windows.Forms.Panel Panel_top;
		private System.Windows.Forms.Panel panelCommentSummary;
		private System.Windows.Forms.LinkLabel linkLabelTwo;
		private System.Windows.Forms.Label lbl_linkLabelTwoHeader;

		/// <summary>
		/// The component whose type, assembly and License supply every value shown; it is set once
		/// in the constructor and read in the Load handler, so it must not be null by the time the
		/// form loads.
		/// </summary>
		private IUltraLicensedComponent component;
		/// <summary>
		/// Dispose releases this container only when it is not null, so leaving it null is
		/// harmless.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The address that Link_InfragisticsWeb opens; the second link's address comes from
		/// localized resources instead.
		/// </summary>
		private readonly string infragisticsWebSiteURL = "http://www.componentvendor.example";
		/// <summary>
		/// A fresh timer is created by AnimateDialog on each load, and tmr_Tick disposes it once
		/// the fade completes.
		/// </summary>
		private System.Windows.Forms.Timer tmr=null;

		#endregion Private variables

		#region AboutDialog( IUltraLicensedComponent licensedComponent ) Constructor
		
		/// <summary>
		/// Creates an instance of the AboutDialog control panel window. The window will display licensing and copyright information regarding a specific Infragistics component.
		/// </summary>
		/// <param name="licensedComponent">Specifices the Infragistics component for which to display the licensing and copyright information.</param>
		public AboutDialog( IUltraLicensedComponent licensedComponent )
		{
			// The component is stored before the controls are built because the Load handler
			// depends on it; a null argument only fails later, when Load calls GetType on it.
			this.component = licensedComponent;
			
			this.InitializeComponent();
		}
		#endregion AboutDialog ( IUltraLicensedComponent licensedComponent ) Constructor

		#region Dispose ( bool )
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on an explicit Dispose, not when the finalizer
			// runs, because other managed objects may already be gone during finalization.
			if ( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			
			// Base Form disposal always runs, on both paths, so the window handle and child
			// controls are released.
			base.Dispose( disposing );
		}
		#endregion Dispose ( bool )

		#region Button_OK_Click ( object, EventArgs )

		/// <summary>
		/// Closing the form ends ShowDialog when the dialog was opened modally, as
		/// AboutDialogEditor does.
		/// </summary>
		private void Button_OK_Click( object sender, System.EventArgs e )
		{
			this.Close();
		}

		#endregion Button_OK_Click ( object, EventArgs )

		#region Link_InfragisticsWeb_LinkClicked ( object, LinkLabelLinkClickedEventArgs )

		private void Link_InfragisticsWeb_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
		{
			/*
			 * Mark the link as already visited and navigate to it in
			 * the default browser.
			 */
			Link_InfragisticsWeb.LinkVisited = true; 
			// Passing a plain address string relies on shell execution to open it in the default
			// browser.
			Process.Start( this.infragisticsWebSiteURL );
		}

		#endregion Link_InfragisticsWeb_LinkClicked ( object, LinkLabelLinkClickedEventArgs )

		#region AboutDialog_Load ( object, EventArgs )

		/// <summary>
		/// Order matters here: validation runs first, then the value labels are filled, then the
		/// captions are applied. The captions must come after the values because SetContent hides
		/// rows based only on their caption text. The opacity is set to zero last, just before the
		/// fade starts.
		/// </summary>
		private void AboutDialog_Load( object sender, System.EventArgs e )
		{
			#region Validation

			// Refuses to show the dialog for a component whose assembly is signed with a different
			// public key token than the assembly that declares DisposableObject.
			if ( !DisposableObject.HasSamePublicKey( this.component.GetType() ) )
				throw new System.NotSupportedException( StringResources.GetLocalizedString( "LE_NotSupportedException_0" ) );

			// A component with no license cannot supply the product or status data, so it gets the
			// second NotSupportedException.
			UltraLicense license = this.component.License;

			if ( license == null )
				throw new System.NotSupportedException( StringResources.GetLocalizedString( "LE_NotSupportedException_1" ) );

			#endregion Validation

			#region Form

			// The version shown is the version of the component's own assembly, not of the
			// assembly containing this dialog.
			Assembly assembly = Assembly.GetAssembly( this.component.GetType() );

			this.lbl_productVersionValue.Text		= assembly.GetName().Version.ToString();
			this.lbl_productNameValue.Text			= license.ProductInfo.ProductName;
			this.lbl_registeredCompanyValue.Text	= license.ComponentName;

			// The window title is a localized format string filled with the component name.
			this.Text = StringResources.GetLocalizedFormattedString( "AboutDialogDialogTitle", new object[] { license.ComponentName } );

			#endregion Form

			#region License

			this.ToggleLicenseType( license );
			
			
			this.SetCommentsType( license );

			
			this.SetContent();

			// The form starts fully transparent before it first appears, so the timer can fade it
			// in rather than having it pop up.
			base.Opacity = 0;
			
			this.AnimateDialog();

			#endregion License
		}

		#endregion AboutDialog_Load ( object, EventArgs )

		#region SetContent ()

		/// <summary>
		/// Applies localized captions, then hides each caption/value pair whose caption resource is
		/// blank. A localization can drop a row simply by leaving its header string empty.
		/// </summary>
		private void SetContent()
		{
			this.btn_OK.Text								= StringResources.GetLocalizedString( "AboutDialogOkCaption" );
			this.lbl_expirationHeader.Text					= StringResources.GetLocalizedString( "AboutDialogExpirationHeader" );
			this.lbl_productInformationHeader.Text			= StringResources.GetLocalizedString( "AboutDialogProductInformationHeader" );
			this.lbl_productKeyHeader.Text					= StringResources.GetLocalizedString( "AboutDialogProductKeyHeader" );
			this.lbl_registeredToHeader.Text				= StringResources.GetLocalizedString( "AboutDialogRegisteredToHeader" );
			this.lbl_statusHeader.Text						= StringResources.GetLocalizedString( "AboutDialogStatusHeader" );
			this.lbl_versionHeader.Text						= StringResources.GetLocalizedString( "AboutDialogVersionHeader" );
			this.lbl_visitUsAtHeader.Text					= StringResources.GetLocalizedString( "AboutDialogVisitUsAtHeader" );
			this.lbl_linkLabelTwoHeader.Text				= StringResources.GetLocalizedString( "AboutDialogLink2Header" );
			this.linkLabelTwo.Text							= StringResources.GetLocalizedString( "AboutDialogLink2URLDisplayText" );
			// These calls must follow the caption assignments above, because HideAboutDialogTable
			// tests the header text that was just set.
			this.HideAboutDialogTable( this.lbl_statusHeader, this.lbl_licenseDescription );
			this.HideAboutDialogTable( this.lbl_versionHeader, this.lbl_productVersionValue );
			this.HideAboutDialogTable( this.lbl_expirationHeader, this.lbl_expirationValue );
			this.HideAboutDialogTable( this.lbl_productKeyHeader, this.lbl_productKeyValue );
			this.HideAboutDialogTable( this.lbl_registeredToHeader, this.lbl_registeredToValue );
			// linkLabelTwo is a LinkLabel, which derives from Label, so it can be passed as a
			// value label.
			this.HideAboutDialogTable( this.lbl_linkLabelTwoHeader, this.linkLabelTwo );
			// The company line has no header of its own, so it takes the visibility of the name
			// line above it.
			this.lbl_registeredToValue1.Visible = this.lbl_registeredToValue.Visible;
		}

		/// <summary>
		/// Hides both labels when the header text is null, empty or only whitespace. It never makes
		/// a label visible, so a row that was already hidden stays hidden.
		/// </summary>
		private void HideAboutDialogTable( Label header, Label value )
		{
			string s = header.Text;
			if(s == null || s.Trim().Length == 0)
			{
				header.Visible = false;
				value.Visible = false;
			}
		}
		#endregion SetContent()

		#region AnimateDialog ()
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so tmr_Tick can change Opacity
		/// directly without marshalling.
		/// </summary>
		private void AnimateDialog()
		{
		
			tmr = new System.Windows.Forms.Timer();
			tmr.Tick += new EventHandler(tmr_Tick);
			tmr.Interval = 100;
			tmr.Enabled = true;

			
		}

		#endregion AnimateDialog()

		#region tmr_Tick( object sender, EventArgs e )

		private void tmr_Tick( object sender, EventArgs e )
		{
			// Each tick adds 0.15 to the opacity, so seven ticks are needed to pass 1 (7 × 0.15 =
			// 1.05). At a 100 ms interval the fade takes about 0.7 seconds.
			base.Opacity += 0.15;
			if ( base.Opacity >= 1 )
			{
				// The timer is stopped, unhooked and disposed so it stops firing and no longer
				// references the form.
				tmr.Enabled = false;
				tmr.Tick -= new EventHandler( tmr_Tick );
				tmr.Dispose();
			}
		}
		#endregion tmr_Tick( object sender, EventArgs e )

		#region SetCommentsType ()
		
		/// <summary>
		/// Chooses the comment resource keys from the product type, either the WinForms set or the
		/// WebForms set. Any other type leaves the comment labels with the text they already had.
		/// </summary>
		private void SetCommentsType( UltraLicense license )
		{
			switch( license.ProductInfo.Type )
			{
				case ProductType.WinFormsComponent :
					this.label_productComments.Text				    = StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsTitle" );
					this.label_productCommentsTitle1.Text		    = StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsTitle1" );
					this.label_productCommentsBody1.Text			= StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsBody1" );	
					this.label_productCommentsTitle2.Text			= StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsTitle2" );
					this.label_productCommentsBody2.Text			= StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsBody2" );
					this.label_productCommentsTitle3.Text			= StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsTitle3" );
					this.label_productCommentsBody3.Text			= StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsBody3" );
					this.label_productCommentsSummary.Text			= StringResources.GetLocalizedString( "AboutDialogWinFormsCommentsSummary" );
					return;

				case ProductType.WebFormsComponent :
					this.label_productComments.Text				    = StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsTitle" );
					this.label_productCommentsTitle1.Text		    = StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsTitle1" );
					this.label_productCommentsBody1.Text			= StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsBody1" );	
					this.label_productCommentsTitle2.Text			= StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsTitle2" );
					this.label_productCommentsBody2.Text			= StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsBody2" );
					this.label_productCommentsTitle3.Text			= StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsTitle3" );
					this.label_productCommentsBody3.Text			= StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsBody3" );
					this.label_productCommentsSummary.Text			= StringResources.GetLocalizedString( "AboutDialogWebFormsCommentsSummary" );				
					return;

			}
		}
		#endregion SetCommentsType ()

		#region ToggleLicenseType ( UltraLicense )

		/// <summary>
		/// Fills the expiration, status description, product key and registration labels from the
		/// license. A field that is empty in the license leaves its label unchanged.
		/// </summary>
		private void ToggleLicenseType( UltraLicense license )
		{
			#region Expiration

			this.lbl_expirationValue.Text = license.ProductInfo.Expiration;
		
			// Statuses not listed in this switch leave the description label with its existing
			// text.
			switch ( license.ProductInfo.Status )
			{
				case LicenseStatus.ActivationGracePeriodExpired:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "LDR_About_GraceExpired" );
					break;
				case LicenseStatus.ActivationGracePeriodValid:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "LDR_About_InGrace" );
					break;
				case LicenseStatus.BetaExpired:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "AboutDialogLicenseDescriptionBetaExpired" );
					break;
				case LicenseStatus.BetaValid:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "AboutDialogLicenseDescriptionBeta" );
					break;
				case LicenseStatus.TrialExpired:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "AboutDialogLicenseDescriptionTrialExpired" );
					break;
				case LicenseStatus.TrialValid:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "AboutDialogLicenseDescriptionTrial" );
					break;
				case LicenseStatus.CDKeyValid:
				case LicenseStatus.Licensed:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "AboutDialogLicenseDescriptionLicensed" );
					// For licensed statuses the key comes from the license first; a non-empty
					// ProductInfo.Key below overwrites it.
					this.lbl_productKeyValue.Text = license.LicenseKey;
					break;
				case LicenseStatus.Unchecked: 
				case LicenseStatus.RegKeyNotFound: 
				case LicenseStatus.CDKeyInvalid:
					this.lbl_licenseDescription.Text = StringResources.GetLocalizedString( "AboutDialogLicenseDescriptionUnknown" );
					break;
			}


			
			// An 18-character key is split 4-7-7 with dashes, for example "ABCDEFGHIJKLMNOPQR"
			// becomes "ABCD-EFGHIJK-LMNOPQR". Keys of any other length are shown exactly as
			// stored.
			if( license.ProductInfo.Key != null && license.ProductInfo.Key != string.Empty)
			{
				// pretty print
				if( license.ProductInfo.Key.Length != 18)
					this.lbl_productKeyValue.Text = license.ProductInfo.Key;
				else
					this.lbl_productKeyValue.Text = license.ProductInfo.Key.Substring(0,4) + "-" +
						license.ProductInfo.Key.Substring(4,7) + "-" +
						license.ProductInfo.Key.Substring(11,7);
			}
			
			// The name and the company fill two separate labels, and each one is assigned only
			// when its value is non-empty.
			if( license.ProductInfo.UserName != null && license.ProductInfo.UserName != string.Empty )
			{
				this.lbl_registeredToValue.Text = license.ProductInfo.UserName;
			}
			if( license.ProductInfo.CompanyName != null && license.ProductInfo.CompanyName != string.Empty)
			{
				this.lbl_registeredToValue1.Text = license.ProductInfo.CompanyName;
			}

			#endregion Expiration
		}

		#endregion ToggleLicenseType ( UltraLicense )

		#region Panel_top_Paint ( object, PaintEventArgs )

		/// <summary>
		/// Fills the area with a vertical gradient from dark blue to lighter blue. The using block
		/// disposes the brush after every paint.
		/// </summary>
		private void Panel_top_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			using ( LinearGradientBrush brush = new LinearGradientBrush( this.DisplayRectangle, 
                Color.FromArgb( 38, 57, 147 ), Color.FromArgb( 86, 124, 254 ), LinearGradientMode.Vertical ) )
				e.Graphics.FillRectangle( brush, 
                this.DisplayRectangle );
            		
		}
		#endregion Panel_top_Paint ( object, PaintEventArgs )

		#region NonSiliconLabel_Paint ( object, PaintEventArgs )

		private void NonSiliconLabel_Paint( object sender, PaintEventArgs e )
		{
		}


		#endregion NonSiliconLabel_Paint ( object, PaintEventArgs )

		#region linkLabelOne_MouseEnter ( object, EventArgs )

		/// <summary>
		/// Hovering turns the link white; the leave handler below restores cyan.
		/// </summary>
		private void linkLabelOne_MouseEnter( object sender, System.EventArgs e )
		{
			this.Link_InfragisticsWeb.ForeColor = Color.White;
		}

		#endregion linkLabelOne_MouseEnter ( object, EventArgs )

		#region linkLabelOne_MouseLeave ( object, EventArgs )

		private void linkLabelOne_MouseLeave( object sender, System.EventArgs e )
		{
			this.Link_InfragisticsWeb.ForeColor = Color.Cyan;
		}

		#endregion linkLabelOne_MouseLeave ( object, EventArgs )

		#region panelCommentSummary_Paint ( object, PaintEventArgs )

		private void panelCommentSummary_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			using ( LinearGradientBrush brush = new LinearGradientBrush( this.panelCommentSummary.DisplayRectangle, 
                Color.FromArgb( 38, 57, 147 ), Color.FromArgb( 86, 124, 254 ), LinearGradientMode.Vertical ) )
				e.Graphics.FillRectangle( brush, 
                this.panelCommentSummary.DisplayRectangle );


		}
		#endregion panelCommentSummary_Paint ( object, PaintEventArgs )

		#region label_MouseEnter ( object, EventArgs )

		/// <summary>
		/// This handler shares its highlighting with the first comment group.
		/// </summary>
		private void label_MouseEnter( object sender, System.EventArgs e )
		{
			SetLabelColors(true);
		}
		#endregion label_MouseEnter ( object, EventArgs )

		#region label_MouseLeave ( object, EventArgs )

		private void label_MouseLeave( object sender, System.EventArgs e )
		{			
			SetLabelColors(false);
		}
		#endregion label_MouseLeave ( object, EventArgs )


		#region SetLabelColors ( bool )

		/// <summary>
		/// Sets the title and body text of the first comment group, and the background of its
		/// bullet label, to cyan when highlighted and to white smoke otherwise. SetLabelColors2 and
		/// SetLabelColors3 below do the same for groups two and three.
		/// </summary>
		private void SetLabelColors( bool highlight )
		{

			if(highlight)
			{
				label_productCommentsBody1.ForeColor = Color.Cyan;
				this.label_productCommentsTitle1.ForeColor = Color.Cyan;
				label_dot1.BackColor = Color.Cyan;
			}
			else
			{
				label_productCommentsBody1.ForeColor = Color.WhiteSmoke;
				this.label_productCommentsTitle1.ForeColor = Color.WhiteSmoke;
				label_dot1.BackColor = Color.WhiteSmoke;
			}
		}

		private void SetLabelColors2(bool highlight)
		{
			if(highlight)
			{
				label_productCommentsBody2.ForeColor = Color.Cyan;
				this.label_productCommentsTitle2.ForeColor = Color.Cyan;
				label_dot2.BackColor = Color.Cyan;
			}
			else
			{
				label_productCommentsBody2.ForeColor = Color.WhiteSmoke;
				this.label_productCommentsTitle2.ForeColor = Color.WhiteSmoke;
				label_dot2.BackColor = Color.WhiteSmoke;
			}
		}

		private void SetLabelColors3(bool highlight)
		{
			if(highlight)
			{
				label_productCommentsBody3.ForeColor = Color.Cyan;
				this.label_productCommentsTitle3.ForeColor = Color.Cyan;
				label_dot3.BackColor = Color.Cyan;
			}
			else
			{
				label_productCommentsBody3.ForeColor = Color.WhiteSmoke;
				this.label_productCommentsTitle3.ForeColor = Color.WhiteSmoke;
				label_dot3.BackColor = Color.WhiteSmoke;
			}
		}

		#endregion SetLabelColors ( bool )

		#region label_productCommentsTitle2_MouseEnter ( object, EventArgs )
		/// <summary>
		/// Entering either the title or the body of a group highlights the whole group, and leaving
		/// either one resets it.
		/// </summary>
		private void label_productCommentsTitle2_MouseEnter( object sender, System.EventArgs e )
		{
			SetLabelColors2(true);
		}
		#endregion label_productCommentsTitle2_MouseEnter ( object, EventArgs )

		#region label_productCommentsBody2_MouseLeave ( object, EventArgs )
		private void label_productCommentsBody2_MouseLeave( object sender, System.EventArgs e )
		{
			SetLabelColors2(false);
		}

		#endregion label_productCommentsBody2_MouseLeave ( object, EventArgs )

		#region label_productCommentsTitle1_MouseEnter ( object, EventArgs )
		private void label_productCommentsTitle1_MouseEnter( object sender, System.EventArgs e )
		{
			SetLabelColors(true);
		}
		#endregion label_productCommentsTitle1_MouseEnter ( object, EventArgs )

		#region label_productCommentsBody1_MouseLeave ( object, EventArgs )
		private void label_productCommentsBody1_MouseLeave( object sender, System.EventArgs e )
		{
			SetLabelColors(false);
		}

		#endregion label_productCommentsBody1_MouseLeave ( object, EventArgs )

		#region label_productCommentsBody2_MouseEnter ( object, EventArgs )
		private void label_productCommentsBody2_MouseEnter( object sender, System.EventArgs e )
		{
			SetLabelColors2(true);
		}

		#endregion label_productCommentsBody2_MouseEnter ( object, EventArgs )

		#region label_productCommentsTitle2_MouseLeave ( object, EventArgs )
		private void label_productCommentsTitle2_MouseLeave( object sender, System.EventArgs e )
		{
			SetLabelColors2(false);
		}

		#endregion label_productCommentsTitle2_MouseLeave ( object, EventArgs )

		#region label_productCommentsTitle3_MouseEnter ( object, EventArgs )
		private void label_productCommentsTitle3_MouseEnter( object sender, System.EventArgs e )
		{
			SetLabelColors3(true);
		}

		#endregion label_productCommentsTitle3_MouseEnter ( object, EventArgs )

		#region label_productCommentsBody3_MouseLeave ( object, EventArgs )
		private void label_productCommentsBody3_MouseLeave( object sender, System.EventArgs e )
		{
			SetLabelColors3(false);
		}

		#endregion label_productCommentsBody3_MouseLeave ( object, EventArgs )

		#region label_productCommentsBody3_MouseEnter ( object, EventArgs )
		private void label_productCommentsBody3_MouseEnter( object sender, System.EventArgs e )
		{
			SetLabelColors3(true);
		}

		#endregion label_productCommentsBody3_MouseEnter ( object, EventArgs )

		#region label_productCommentsTitle3_MouseLeave ( object, EventArgs )
		private void label_productCommentsTitle3_MouseLeave( object sender, System.EventArgs e )
		{
			SetLabelColors3(false);
		}
		#endregion label_productCommentsTitle3_MouseLeave ( object, EventArgs )

		#region AboutDialog_Layout ( object, LayoutEventArgs )

		/// <summary>
		/// Places the links left to right on the same row as the "visit us" header. The first link
		/// starts at the header's right edge, the second header sits 10 pixels after the first
		/// link, and the second link follows it. For example, a header ending at 120 and a link 150
		/// pixels wide put the second header at 280.
		/// </summary>
		private void AboutDialog_Layout( object sender, System.Windows.Forms.LayoutEventArgs e )
		{

			int top = this.lbl_visitUsAtHeader.Top;
			
			this.Link_InfragisticsWeb.Location = new System.Drawing.Point( this.lbl_visitUsAtHeader.Right, top );
			this.lbl_linkLabelTwoHeader.Location = new System.Drawing.Point(this.Link_InfragisticsWeb.Right+10, top);
			this.linkLabelTwo.Location = new System.Drawing.Point(this.lbl_linkLabelTwoHeader.Right, top);

		}
		#endregion AboutDialog_Layout ( object, LayoutEventArgs )

		#region linkLabelTwo_LinkClicked ( object, LinkLabelLinkClickedEventArgs )
		private void linkLabelTwo_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
		{
			/*
			 * Mark the link as already visited and navigate to it in
			 * the default browser.
			 */
			this.linkLabelTwo.LinkVisited = true; 
			// The second address is read from localized resources, so each culture can point to a
			// different page.
			Process.Start( StringResources.GetLocalizedString("AboutDialogLink2URL") );
		}

		#endregion linkLabelTwo_LinkClicked ( object, LinkLabelLinkClickedEventArgs )
	}

	#endregion AboutDialog Class

	#region AboutDialogEditor Class

	/// <summary>
	/// A editor for the <see cref="UltraLicense" />.
	/// </summary>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	[ System.Runtime.InteropServices.ComVisible( false ) ]
	public sealed class AboutDialogEditor : UITypeEditor
	{
		/// <summary>
		/// The modal style makes the property grid show an ellipsis button that calls EditValue.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Opens the dialog only when the object being edited is a licensed component, and returns
		/// null in every case.
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			IUltraLicensedComponent component = context.Instance as IUltraLicensedComponent;
			if ( component != null )
			{
				AboutDialog form = new AboutDialog( component );
				try
				{
					form.ShowDialog( );
				}
				finally
				{
					// The form is disposed in a finally block, so it is released even if
					// ShowDialog throws.
					form.Dispose( );
				}
			}

			return null;
		}
	}

	#endregion AboutDialogEditor Class
	
}
