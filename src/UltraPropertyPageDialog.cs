/*
 * Builds a modal dialog of property pages for one component. The constructor reads the component
 * type's UltraPropertyPageAttribute list and creates one page control per attribute, or an
 * UltraObjectPropertiesPage when there are none. AddPage puts each page in a tab, initializes it
 * with the component and keeps it in pages. Apply is enabled while any page is dirty. OK and Apply
 * push changes from the dirty pages, Cancel asks every page to cancel, and closing has each page
 * save its state.
 */
#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Infragistics.Shared
{
	/// <summary>
	/// The dialog opened by the Custom Property Page verb of the <see cref="UltraComponentDesigner"/>.
	/// It hosts one tab for each <see cref="UltraPropertyPageAttribute"/> of the component's type, or an
	/// <see cref="UltraObjectPropertiesPage"/> where the type has none.
	/// </summary>
	[ToolboxItem( false ),
	System.Runtime.InteropServices.ComVisible(false) ]
	public class UltraPropertyPageDialog : Form
	{
		#region Private Vars

		private IComponent component;
		private ArrayList pages = new ArrayList();
		private TabControl tabControlPages;
		private Panel panelButtons;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonApply;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the dialog for the specified component.
		/// </summary>
		/// <param name="component">The component whose property pages are shown.</param>
		public UltraPropertyPageDialog( IComponent component )
		{
			this.component = component;

			this.InitializeComponent();

			// An unsited component falls back to its type name, for example "SampleComponent".
			string name = null != component.Site ? component.Site.Name : component.GetType().Name;

			this.Text = StringResources.GetFormattedString( "UltraPropertyPageDialogTitle", name );
			this.buttonOK.Text = StringResources.GetString( "UltraPropertyPageDialogOk" );
			this.buttonCancel.Text = StringResources.GetString( "UltraPropertyPageDialogCancel" );
			this.buttonApply.Text = StringResources.GetString( "UltraPropertyPageDialogApply" );

			// Passing true means attributes inherited from base classes also add pages.
			object[] attrs = component.GetType().GetCustomAttributes( typeof( UltraPropertyPageAttribute ), true );

			foreach ( UltraPropertyPageAttribute attr in attrs )
			{
				Type pageType = attr.UltraPropertyControlType;
				// Type.GetType is called with throwOnError true, so a name that cannot be resolved
				// throws instead of skipping the page.
				if ( null == pageType )
					pageType = Type.GetType( attr.PropertyPageTypeName, true );

				this.AddPage( attr.TabCaption, (UltraPropertyPageBase)Activator.CreateInstance( pageType ) );
			}

			// The fallback page takes the site or type name as its tab caption.
			if ( 0 == attrs.Length )
				this.AddPage( name, new UltraObjectPropertiesPage() );
		}

		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.tabControlPages = new TabControl();
			this.panelButtons = new Panel();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.buttonApply = new Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();

			this.tabControlPages.Dock = DockStyle.Fill;
			this.tabControlPages.Name = "tabControlPages";

			this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonOK.Bounds = new Rectangle( 284, 8, 80, 24 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );

			this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonCancel.Bounds = new Rectangle( 372, 8, 80, 24 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new EventHandler( this.buttonCancel_Click );

			this.buttonApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonApply.Bounds = new Rectangle( 460, 8, 80, 24 );
			this.buttonApply.Enabled = false;
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Click += new EventHandler( this.buttonApply_Click );

			this.panelButtons.Controls.AddRange( new Control[] { this.buttonOK, this.buttonCancel, this.buttonApply } );
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new Size( 548, 40 );

			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size( 548, 480 );
			this.Controls.AddRange( new Control[] { this.tabControlPages, this.panelButtons } );
			this.MinimizeBox = false;
			this.Name = "UltraPropertyPageDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		#region Private Methods

		private void AddPage( string caption, UltraPropertyPageBase page )
		{
			TabPage tab = new TabPage( caption );
			page.Dock = DockStyle.Fill;
			tab.Controls.Add( page );
			this.tabControlPages.TabPages.Add( tab );

			page.InitializeControl( this.component );
			// The handler is subscribed only after InitializeControl, so dirty changes raised
			// during initialization do not reach it.
			page.DirtyStateChanged += new EventHandler( this.page_DirtyStateChanged );
			this.pages.Add( page );
		}

		private void ApplyChanges()
		{
			foreach ( UltraPropertyPageBase page in this.pages )
			{
				if ( page.IsDirty )
					page.ApplyChanges();
			}
		}

		private void page_DirtyStateChanged( object sender, EventArgs e )
		{
			// The state of all pages is recomputed rather than only the sender's. If two pages are
			// dirty and one becomes clean, Apply stays enabled.
			bool dirty = false;
			foreach ( UltraPropertyPageBase page in this.pages )
				dirty |= page.IsDirty;

			this.buttonApply.Enabled = dirty;
		}

		private void buttonOK_Click( object sender, EventArgs e )
		{
			this.ApplyChanges();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click( object sender, EventArgs e )
		{
			foreach ( UltraPropertyPageBase page in this.pages )
				page.CancelChanges();

			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void buttonApply_Click( object sender, EventArgs e )
		{
			this.ApplyChanges();
			// Re-running the check disables Apply once the pages report clean after applying.
			this.page_DirtyStateChanged( this, EventArgs.Empty );
		}

		#endregion

		#region OnClosing

		/// <summary>
		/// Saves the state of each page when the dialog closes.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnClosing( CancelEventArgs e )
		{
			// OnClosing runs for OK, Cancel and the close box alike. For the buttons, SaveState
			// follows ApplyChanges or CancelChanges.
			foreach ( UltraPropertyPageBase page in this.pages )
				page.SaveState();

			base.OnClosing( e );
		}

		#endregion
	}
}
