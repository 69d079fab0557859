using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Infragistics.Shared.Tests
{
	public class PropertyPageTests : IDisposable
	{
		/// <summary>
		/// The object page keeps its settings under this current-user key. Clearing it before and
		/// after each test starts from defaults and leaves nothing behind; false means no error
		/// when the key is absent.
		/// </summary>
		private const string SettingsKey = @"Software\Infragistics\Shared\CustomPropertyPage";

		public PropertyPageTests() { Registry.CurrentUser.DeleteSubKeyTree( SettingsKey, false ); }

		public void Dispose() { Registry.CurrentUser.DeleteSubKeyTree( SettingsKey, false ); }

		/// <summary>Invokes the Custom Property Page verb as the designer host does and hands the dialog to the test.</summary>
		private static void ShowPropertyPages( System.ComponentModel.IComponent component, Action<Form> test )
		{
			// The site puts the component in design mode and serves IUIService, through which the
			// verb shows the dialog. The test runs while the form is open.
			TestSite site = new TestSite( component );
			Form shown = null;
			site.OnShowDialog = form => { shown = form; test( form ); };

			UltraComponentDesigner designer = new UltraComponentDesigner();
			designer.Initialize( component );
			// Verb 1 is "Custom Property Page"; verb 0 is "About".
			designer.Verbs[1].Invoke();
			Assert.NotNull( shown );
		}

		private static string[] Nodes( TreeNodeCollection nodes )
		{
			string[] texts = new string[ nodes.Count ];
			for ( int i = 0; i < nodes.Count; i++ )
				texts[i] = nodes[i].Text;
			return texts;
		}

		[Fact]
		public void ObjectPageShowsTheComponentsSubObjectsAndCollectionMembers()
		{
			BetaComponent component = new BetaComponent();
			component.Items.Add( new TestItem( "first" ) );
			component.Items.Add( new TestItem( "second" ) );

			ShowPropertyPages( component, form =>
			{
				// The title is built from the site's name.
				Assert.Equal( "testComponent1 Properties", form.Text );
				Assert.IsType<UltraObjectPropertiesPage>( Input.Find<TabControl>( form, "tabControlPages" ).TabPages[0].Controls[0] );

				TreeView tree = Input.Find<TreeView>( form, "treeViewObjects" );
				TreeNode root = tree.Nodes[0];
				Assert.Equal( "BetaComponent", root.Text );
				// Items is listed only once the collection has members. Compare the tree before
				// and after the late add in the hide-and-refresh test.
				Assert.Equal( new[] { "Appearance", "Items" }, Nodes( root.Nodes ) );
				// Collection members are labeled "index - ToString()", counting from 0.
				Assert.Equal( new[] { "0 - first", "1 - second" }, Nodes( root.Nodes[1].Nodes ) );

				PropertyGrid grid = Input.Find<PropertyGrid>( form, "propertyGridObject" );
				// A collection node leaves the grid empty, while a sub-object node shows that
				// object.
				tree.SelectedNode = root.Nodes[1];
				Assert.Null( grid.SelectedObject );
				tree.SelectedNode = root.Nodes[0];
				Assert.Same( component.Appearance, grid.SelectedObject );
			} );
		}

		[Fact]
		public void ObjectPageShowsACollectionThatHasAnExpandableConverter()
		{
			ListComponent component = new ListComponent();

			ShowPropertyPages( component, form =>
			{
				TreeView tree = Input.Find<TreeView>( form, "treeViewObjects" );
				// A component that is itself a collection with an expandable converter is shown as
				// itself from the root node.
				tree.SelectedNode = tree.Nodes[0];
				Assert.Same( component, Input.Find<PropertyGrid>( form, "propertyGridObject" ).SelectedObject );
			} );
		}

		[Fact]
		public void AttributePageGetsTheComponentAndApplyFollowsItsDirtyState()
		{
			PagedComponent component = new PagedComponent();

			ShowPropertyPages( component, form =>
			{
				TabPage tab = Input.Find<TabControl>( form, "tabControlPages" ).TabPages[0];
				Assert.Equal( "Test Page", tab.Text );
				TestPage page = Assert.IsType<TestPage>( tab.Controls[0] );
				Assert.Same( component, page.Component );

				Button apply = Input.Find<Button>( form, "buttonApply" );
				// Apply is enabled only while the page is dirty, and applying cleans the page. OK
				// applies a dirty page once more.
				Assert.False( apply.Enabled );
				page.MakeDirty();
				Assert.True( apply.Enabled );
				apply.PerformClick();
				Assert.Equal( 1, page.Applied );
				Assert.False( apply.Enabled );

				page.MakeDirty();
				Input.Find<Button>( form, "buttonOK" ).PerformClick();
				Assert.Equal( 2, page.Applied );
			} );
		}

		[Fact]
		public void ObjectPageHidesAndRefreshesItsTreeAndKeepsItsSettings()
		{
			BetaComponent component = new BetaComponent();

			ShowPropertyPages( component, form =>
			{
				TreeView tree = Input.Find<TreeView>( form, "treeViewObjects" );
				Assert.Equal( new[] { "Appearance" }, Nodes( tree.Nodes[0].Nodes ) );

				component.Items.Add( new TestItem( "late" ) );
				ToolBar toolBar = Input.Find<ToolBar>( form, "toolBarMain" );
				// The refresh button is clicked with mouse messages just inside its rectangle.
				// Refreshing picks up items added after the page opened.
				System.Drawing.Rectangle refresh = toolBar.Buttons[1].Rectangle;
				Input.Click( toolBar, refresh.X + 4, refresh.Y + 4 );
				Assert.Equal( new[] { "Appearance", "Items" }, Nodes( tree.Nodes[0].Nodes ) );

				Button close = Input.Find<Button>( form, "buttonCloseObjects" );
				// Closing the panel also releases the toolbar toggle that shows it.
				Input.Click( close, 4, 4 );
				Assert.False( Input.Find<Panel>( form, "panelObjects" ).Visible );
				Assert.False( toolBar.Buttons[0].Pushed );

				PropertyGrid grid = Input.Find<PropertyGrid>( form, "propertyGridObject" );
				// Item 3 of the grid's context menu toggles the help pane.
				grid.ContextMenu.MenuItems[3].PerformClick();
				Assert.True( grid.HelpVisible );
			} );

			// A page created after the dialog closed reads the saved settings: tree hidden, help
			// shown.
			using ( UltraObjectPropertiesPage page = new UltraObjectPropertiesPage() )
			{
				Assert.False( Input.Find<ToolBar>( page, "toolBarMain" ).Buttons[0].Pushed );
				Assert.True( Input.Find<PropertyGrid>( page, "propertyGridObject" ).HelpVisible );
			}
		}
	}
}
