// The designer host's part, played in one window: a licensed component as a component author writes it,
// created on a DesignSurface as the Windows Forms designer creates it, with a PropertyGrid on it and one
// button per designer verb.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Sample
{
	#region The component author's side

	/// <summary>
	/// A licensed component: its license comes from the UltraLicenseProvider, its designer verbs from the UltraComponentDesigner.
	/// </summary>
	[LicenseProvider( typeof( UltraLicenseProvider ) )]
	[SampleLicense]
	[Designer( typeof( UltraComponentDesigner ) )]
	public class SampleComponent : Component, IUltraLicensedComponent
	{
		private UltraLicense license;
		private SampleAppearance appearance = new SampleAppearance();
		private SampleItems items = new SampleItems();

		public SampleComponent()
		{
			this.license = (UltraLicense)LicenseManager.Validate( typeof( SampleComponent ), this );

			this.items.Add( new SampleItem( "first" ) );
			this.items.Add( new SampleItem( "second" ) );
			this.items.Add( new SampleItem( "third" ) );
		}

		[Browsable( false )]
		public UltraLicense License { get { return this.license; } }

		[Editor( typeof( AboutDialogEditor ), typeof( UITypeEditor ) )]
		[ParenthesizePropertyName( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object About { get { return null; } set { } }

		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		public SampleAppearance Appearance { get { return this.appearance; } }

		public SampleItems Items { get { return this.items; } }
	}

	/// <summary>
	/// Names the products that license the SampleComponent: a beta that expires at the end of 2027.
	/// </summary>
	public sealed class SampleLicenseAttribute : UltraLicenseBaseAttribute
	{
		public SampleLicenseAttribute() : base( "Sample Component" )
		{
		}

		public override UltraProductInfoBase[] GetLicensedWithProducts()
		{
			return new UltraProductInfoBase[] { new BetaProductInfo( "Sample Product", new DateTime( 2027, 12, 31 ) ) };
		}
	}

	/// <summary>
	/// A sub-object whose Tag the PropertyGrid edits with the Tag editor.
	/// </summary>
	public class SampleAppearance : SubObjectBase
	{
	}

	public class SampleItem : KeyedSubObjectBase
	{
		public SampleItem( string key ) : base( key )
		{
		}

		public override string ToString()
		{
			return this.Key;
		}
	}

	public class SampleItems : KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return false; } }

		protected override int InitialCapacity { get { return 4; } }

		public int Add( SampleItem item )
		{
			return this.InternalAdd( item );
		}
	}

	#endregion

	#region The designer's side

	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			DesignSurface surface = new DesignSurface( typeof( Form ) );
			IDesignerHost host = (IDesignerHost)surface.GetService( typeof( IDesignerHost ) );

			LicenseManager.CurrentContext = new DesigntimeLicenseContext();
			IComponent component = host.CreateComponent( typeof( SampleComponent ), "sampleComponent1" );

			Form window = new Form();
			window.Text = "Infragistics.Shared sample";
			window.Size = new Size( 480, 560 );

			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			grid.SelectedObject = component;

			FlowLayoutPanel verbs = new FlowLayoutPanel();
			verbs.Dock = DockStyle.Bottom;
			verbs.Height = 40;
			foreach ( DesignerVerb verb in host.GetDesigner( component ).Verbs )
			{
				Button button = new Button();
				button.Text = verb.Text;
				button.AutoSize = true;
				DesignerVerb clicked = verb;
				button.Click += delegate { clicked.Invoke(); };
				verbs.Controls.Add( button );
			}

			window.Controls.Add( grid );
			window.Controls.Add( verbs );
			Application.Run( window );
		}
	}

	#endregion
}
