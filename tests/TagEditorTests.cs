using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Xunit;

namespace Infragistics.Shared.Tests
{
	public class TagEditorTests
	{
		/// <summary>Stands for the PropertyGrid: the Tag's context and the drop-down service, where the user picks a type and presses Enter.</summary>
		private class Grid : ITypeDescriptorContext, IWindowsFormsEditorService
		{
			public string Pick;
			public bool Closed;
			private TestSubObject subObject;

			public Grid( object tag ) { this.subObject = new TestSubObject(); this.subObject.Tag = tag; }

			public object Instance { get { return this.subObject; } }
			public PropertyDescriptor PropertyDescriptor { get { return TypeDescriptor.GetProperties( this.subObject )["Tag"]; } }
			public IContainer Container { get { return null; } }
			/// <summary>
			/// Serving itself as the editor service routes the editor's drop-down here.
			/// </summary>
			public object GetService( Type serviceType ) { return serviceType == typeof( IWindowsFormsEditorService ) ? this : null; }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }

			public void DropDownControl( Control control )
			{
				ListBox list = (ListBox)control;
				// A null Pick leaves the drop-down with nothing chosen.
				if ( this.Pick == null )
					return;
				// Enter on the selected item counts as the user's pick, as
				// DropDownListBoxCountsEnterAsAClick shows.
				list.SelectedIndex = list.FindStringExact( this.Pick );
				Input.PressEnter( list );
			}

			public void CloseDropDown() { this.Closed = true; }
			public DialogResult ShowDialog( Form dialog ) { return DialogResult.None; }

			public object Edit( string pick )
			{
				this.Pick = pick;
				object value = this.PropertyDescriptor.GetValue( this.subObject );
				UITypeEditor editor = (UITypeEditor)this.PropertyDescriptor.GetEditor( typeof( UITypeEditor ) );
				// The grid is both the context and the service provider.
				return editor.EditValue( this, this, value );
			}

			public object FromText( string text )
			{
				return this.PropertyDescriptor.Converter.ConvertFrom( this, CultureInfo.InvariantCulture, text );
			}
		}

		[Fact]
		public void PickingATypeConvertsTheTag()
		{
			Grid grid = new Grid( "42" );
			// The editor closes the drop-down after a pick.
			Assert.Equal( 42, grid.Edit( "Int32" ) );
			Assert.True( grid.Closed );

			// Text that does not parse as the picked type gives that type's default, 0 for Int32.
			Assert.Equal( 0, new Grid( "forty-two" ).Edit( "Int32" ) );
			Assert.Equal( 'a', new Grid( "x" ).Edit( "Char" ) );
			Assert.Equal( 2.5d, new Grid( 2.5f ).Edit( "Double" ) );
			Assert.Null( new Grid( 1 ).Edit( "(null)" ) );
			Assert.Same( DBNull.Value, new Grid( 1 ).Edit( "DBNull" ) );
			// A null tag becomes an empty string. With no pick, the value comes back unchanged.
			Assert.Equal( string.Empty, new Grid( null ).Edit( "String" ) );
			Assert.Equal( 7L, new Grid( 7L ).Edit( null ) );
		}

		[Fact]
		public void TextIsConvertedToTheTagsType()
		{
			// Text is converted to the current tag's type: "" gives 0, and unparsable text keeps
			// the old value 5.
			Assert.Equal( 17, new Grid( 5 ).FromText( "17" ) );
			Assert.Equal( 0, new Grid( 5 ).FromText( "" ) );
			Assert.Equal( 5, new Grid( 5 ).FromText( "seventeen" ) );
			// A null tag takes text as a string and empty text as null. A DBNull tag stays DBNull.
			Assert.Equal( "text", new Grid( null ).FromText( "text" ) );
			Assert.Null( new Grid( null ).FromText( "" ) );
			Assert.Same( DBNull.Value, new Grid( DBNull.Value ).FromText( "text" ) );

			TypeConverter converter = new Grid( null ).PropertyDescriptor.Converter;
			// For display, null is empty and DBNull is "(DBNull)". Numbers follow the given
			// culture, so 2.5 in de-DE is "2,5".
			Assert.Equal( string.Empty, converter.ConvertToString( null, CultureInfo.InvariantCulture, null ) );
			Assert.Equal( "(DBNull)", converter.ConvertToString( null, CultureInfo.InvariantCulture, DBNull.Value ) );
			Assert.Equal( "2,5", converter.ConvertToString( null, new CultureInfo( "de-DE" ), 2.5 ) );
		}

		[Fact]
		public void DropDownListBoxCountsEnterAsAClick()
		{
			int clicks = 0;
			// false keeps the given order, and the initial value is preselected.
			using ( DropDownListBox list = new DropDownListBox( new object[] { "b", "a", "c" }, "c", false ) )
			{
				list.Click += ( s, e ) => clicks++;
				Assert.Equal( "c", list.SelectedItem );
				Assert.Equal( "b", list.Items[0] );
				Assert.False( list.WasItemClicked );

				// Enter raises Click and sets WasItemClicked, as a mouse click would.
				Input.PressEnter( list );
				Assert.True( list.WasItemClicked );
				Assert.Equal( 1, clicks );
			}

			// The two-argument form sorts the items. A null initial value selects nothing, giving
			// index -1.
			using ( DropDownListBox sorted = new DropDownListBox( new object[] { "b", "a" }, null ) )
			{
				Assert.Equal( "a", sorted.Items[0] );
				Assert.Equal( -1, sorted.SelectedIndex );
			}
		}
	}
}
