using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Infragistics.Shared.Tests
{
	#region Licensed components, as a component author writes them

	public enum Products { ValidBeta, ExpiredBeta, RegisteredAndBeta, RegisteredOnly }

	public sealed class TestLicenseAttribute : UltraLicenseBaseAttribute
	{
		/// <summary>
		/// Set relative to today, so BetaEnd is always a year ahead and ExpiredEnd always
		/// yesterday.
		/// </summary>
		public static readonly DateTime BetaEnd = DateTime.Today.AddYears( 1 );
		public static readonly DateTime ExpiredEnd = DateTime.Today.AddDays( -1 );

		private Products products;

		/// <summary>
		/// "Test Component" becomes License.ComponentName and appears in the About dialog title.
		/// </summary>
		public TestLicenseAttribute( Products products ) : base( "Test Component" )
		{
			this.products = products;
		}

		public override UltraProductInfoBase[] GetLicensedWithProducts()
		{
			switch ( this.products )
			{
				case Products.ExpiredBeta:
					return new UltraProductInfoBase[] { new BetaProductInfo( "Old Product", ExpiredEnd ) };
				// The registered product comes before its beta. LicensingTests expects the beta to
				// be used when no registration is found.
				case Products.RegisteredAndBeta:
					return new UltraProductInfoBase[] { new UltraProductInfo( "Test Product" ), new BetaProductInfo( "Test Product", BetaEnd ) };
				case Products.RegisteredOnly:
					return new UltraProductInfoBase[] { new UltraProductInfo( "Test Product" ) };
				default:
					return new UltraProductInfoBase[] { new BetaProductInfo( "Test Product", BetaEnd ) };
			}
		}
	}

	public abstract class LicensedComponentBase : Component, IUltraLicensedComponent
	{
		private UltraLicense license;

		protected LicensedComponentBase()
		{
			// GetType makes each derived class validate against its own attributes. Validate
			// throws LicenseException when no license is granted, and a license of another kind
			// leaves this null.
			this.license = LicenseManager.Validate( this.GetType(), this ) as UltraLicense;
		}

		[Browsable( false )]
		public UltraLicense License { get { return this.license; } }
	}

	[LicenseProvider( typeof( UltraLicenseProvider ) )]
	[TestLicense( Products.ValidBeta )]
	public class BetaComponent : LicensedComponentBase
	{
		private TestSubObject appearance = new TestSubObject();
		private TestItems items = new TestItems();

		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		public TestSubObject Appearance { get { return this.appearance; } }

		public TestItems Items { get { return this.items; } }
	}

	[LicenseProvider( typeof( UltraLicenseProvider ) )]
	[TestLicense( Products.ExpiredBeta )]
	public class ExpiredComponent : LicensedComponentBase { }

	[LicenseProvider( typeof( UltraLicenseProvider ) )]
	[TestLicense( Products.RegisteredAndBeta )]
	public class RegisteredAndBetaComponent : LicensedComponentBase { }

	[LicenseProvider( typeof( UltraLicenseProvider ) )]
	[TestLicense( Products.RegisteredOnly )]
	public class RegisteredOnlyComponent : LicensedComponentBase { }

	/// <summary>
	/// Has a provider but no TestLicense attribute, so it is refused with "License attribute not
	/// found".
	/// </summary>
	[LicenseProvider( typeof( UltraLicenseProvider ) )]
	public class NoAttributeComponent : LicensedComponentBase { }

	/// <summary>
	/// License is always null, and the About dialog refuses it. Subclasses derive from it to skip
	/// validation.
	/// </summary>
	public class UnlicensedComponent : Component, IUltraLicensedComponent
	{
		public UltraLicense License { get { return null; } }
	}

	/// <summary>A component that is a collection, and expands in the property grid.</summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ListComponent : UnlicensedComponent, System.Collections.IEnumerable
	{
		/// <summary>
		/// Always empty; only being a collection matters.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { return new object[ 0 ].GetEnumerator(); }
	}

	/// <summary>
	/// The page is named by a type and assembly string, which must match TestPage's full name and
	/// the test assembly.
	/// </summary>
	[UltraPropertyPage( "Test Page", "Infragistics.Shared.Tests.TestPage, Infragistics.Shared.Tests" )]
	public class PagedComponent : UnlicensedComponent { }

	/// <summary>A license context that hands back one saved key, as a built program's does.</summary>
	public class SavedKeyContext : LicenseContext
	{
		private string key;

		public SavedKeyContext( string key ) { this.key = key; }

		/// <summary>
		/// The same key is returned for every type.
		/// </summary>
		public override string GetSavedLicenseKey( Type type, System.Reflection.Assembly resourceAssembly ) { return this.key; }
	}

	/// <summary>The designer's license context, keeping the key it is told to save.</summary>
	public class DesignContext : DesigntimeLicenseContext
	{
		public string SavedKey;

		/// <summary>
		/// Keeps the key and still passes it on to the base context.
		/// </summary>
		public override void SetSavedLicenseKey( Type type, string key ) { this.SavedKey = key; base.SetSavedLicenseKey( type, key ); }
	}

	#endregion

	#region Sub-objects and collections

	[Serializable]
	public class TestSubObject : SubObjectBase, ISerializable
	{
		public TestSubObject() { }

		/// <summary>
		/// Only the "Tag" entry is read; any other entry is ignored.
		/// </summary>
		protected TestSubObject( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Name == "Tag" )
					this.DeserializeTag( entry );
			}
		}

		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.SerializeTag( info );
		}
	}

	public class TestItem : KeyedSubObjectBase
	{
		public TestItem( string key ) : base( key ) { }

		/// <summary>
		/// The key is the member's label in the property page tree.
		/// </summary>
		public override string ToString() { return this.Key; }
	}

	public class TestItems : KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return false; } }

		public override bool AllowEmptyKeys { get { return false; } }

		protected override int InitialCapacity { get { return 4; } }

		public TestItem this[ string key ] { get { return (TestItem)this.GetItem( key ); } }

		public int Add( TestItem item ) { return this.InternalAdd( item ); }

		public void Remove( TestItem item ) { this.InternalRemove( item ); }

		public void Clear() { this.InternalClear(); }
	}

	#endregion

	#region Designer host stand-ins

	/// <summary>The property page that PagedComponent's attribute names.</summary>
	public class TestPage : UltraPropertyPageBase
	{
		public object Component;
		public int Applied;

		public override void InitializeControl( object baseObject ) { this.Component = baseObject; }

		/// <summary>
		/// Cleaning after applying disables the Apply button again.
		/// </summary>
		public override void ApplyChanges() { this.Applied++; this.Clean(); }

		public void MakeDirty() { this.Dirty(); }
	}

	/// <summary>Stands for the designer host: sites a component and shows its dialogs through the test.</summary>
	public class TestSite : ISite, IUIService
	{
		public Action<Form> OnShowDialog;
		private IComponent component;

		/// <summary>
		/// Setting Site puts the component in design mode with this site's name and services.
		/// </summary>
		public TestSite( IComponent component ) { this.component = component; component.Site = this; }

		public IComponent Component { get { return this.component; } }
		public IContainer Container { get { return null; } }
		public bool DesignMode { get { return true; } }
		public string Name { get { return "testComponent1"; } set { } }
		/// <summary>
		/// Only IUIService is served; every other lookup gets null.
		/// </summary>
		public object GetService( Type serviceType ) { return serviceType == typeof( IUIService ) ? this : null; }

		public DialogResult ShowDialog( Form form )
		{
			// Shown modelessly and pumped once so the form loads its controls before the test
			// runs. It is closed in finally even if the test fails.
			form.Show();
			Application.DoEvents();
			try { this.OnShowDialog( form ); }
			finally { form.Close(); }
			return form.DialogResult;
		}

		public System.Collections.IDictionary Styles { get { return new System.Collections.Hashtable(); } }
		public bool CanShowComponentEditor( object component ) { return false; }
		public IWin32Window GetDialogOwnerWindow() { return null; }
		public void SetUIDirty() { }
		public bool ShowComponentEditor( object component, IWin32Window parent ) { return false; }
		public void ShowError( string message ) { }
		public void ShowError( Exception ex ) { }
		public void ShowError( Exception ex, string message ) { }
		public void ShowMessage( string message ) { }
		public void ShowMessage( string message, string caption ) { }
		public DialogResult ShowMessage( string message, string caption, MessageBoxButtons buttons ) { return DialogResult.OK; }
		public bool ShowToolWindow( Guid toolWindow ) { return false; }
	}

	/// <summary>Drives controls with the window messages a user's mouse and keyboard send.</summary>
	public static class Input
	{
		public static void Send( Control control, int msg, IntPtr wParam, IntPtr lParam )
		{
			// Reading Handle creates the window if needed. The message goes straight to the window
			// target and is handled before Send returns.
			Message m = Message.Create( control.Handle, msg, wParam, lParam );
			control.WindowTarget.OnMessage( ref m );
		}

		public static void PressEnter( Control control )
		{
			Send( control, 0x0100, (IntPtr)(int)Keys.Enter, IntPtr.Zero );
		}

		public static void Click( Control control, int x, int y )
		{
			// lParam packs y in the high 16 bits and x in the low 16, so (4, 10) gives 0x000A0004.
			IntPtr point = (IntPtr)( ( y << 16 ) | x );
			Send( control, 0x0201, (IntPtr)1, point );
			Send( control, 0x0202, IntPtr.Zero, point );
		}

		public static T Find<T>( Control parent, string name ) where T : Control
		{
			// Searches all descendants and takes the first match. No match throws
			// IndexOutOfRangeException.
			return (T)parent.Controls.Find( name, true )[0];
		}
	}

	#endregion
}
