/*
 * A property page showing two views. On the left is a tree of the objects reachable through the
 * properties of a base object; on the right is a property grid for whichever node is selected.
 * InitializeControl passes the object to the grid and rebuilds the tree with PopulateObjectTree.
 * That method walks properties recursively through PopulateTreeNodes, filtering them with
 * IncludeNode and guarding against cycles with IsDescendant. Selecting a node puts its Tag into
 * the grid. The object tree, the grid toolbar and the description pane can be toggled; these
 * preferences are read from the current user's registry in the constructor and written back only
 * when SaveState is called.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Shared.Serialization;
#endregion

namespace Infragistics.Shared
{
	/// <summary>
	/// Summary description for UltraObjectPropertiesPage.
	/// </summary>
	[ToolboxItem( false ),
	System.Runtime.InteropServices.ComVisible(false) ]	
	public class UltraObjectPropertiesPage : UltraPropertyPageBase
	{
		#region Constants
		/// <summary>
		/// Subkey under HKEY_CURRENT_USER, opened read-only on startup and created or written by
		/// SaveRegistrySettings.
		/// </summary>
		private const string RegistryKeyPath = @"Software\Infragistics\Shared\CustomPropertyPage";
		#endregion

		#region Controls
		private System.Windows.Forms.ContextMenu contextMenuPropertyGrid;
		private System.Windows.Forms.MenuItem controlMenuResetPropertyValue;
		private System.Windows.Forms.MenuItem controlMenuSeparator;
		private System.Windows.Forms.MenuItem controlMenuShowToolbar;
		private System.Windows.Forms.MenuItem controlMenuShowDescription;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBarMain;
		private System.Windows.Forms.TreeView treeViewObjects;
		private System.Windows.Forms.Label labelObjects;
		private UltraPropPagePropertyGrid propertyGridObject;
		private Infragistics.Shared.UltraObjectPropertiesPage.CloseButton buttonCloseObjects;
		private System.Windows.Forms.Panel panelObjects;
		private System.Windows.Forms.Panel panelObjectsTitle;
		private System.Windows.Forms.Splitter splitterVert;
		private System.Windows.Forms.ImageList imageListToolbar;
		private System.Windows.Forms.ToolBarButton toolBarButtonObjectTree;
		private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		#endregion

		/// <summary>
		/// The object most recently passed to PopulateObjectTree, stored even when it is null. The
		/// Refresh button rebuilds the tree from it.
		/// </summary>
		private object currentBaseObject = null;

		#region Public Properties

		/// <summary>
		/// When true, the tree has a single root named after the object's type and holding the
		/// object itself; when false, the object's properties become the root nodes. It is read
		/// only while the tree is built, so a change takes effect on the next populate or Refresh.
		/// </summary>
		private bool includeBaseObject = true;
		public bool IncludeBaseObject
		{
			get
			{
				return this.includeBaseObject;
			}
			set
			{
				this.includeBaseObject = value;
			}
		}

		#endregion

		public UltraObjectPropertiesPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			#region Code

			// Localized texts replace the designer defaults. This must run after
			// InitializeComponent, which creates these controls.
			this.controlMenuResetPropertyValue.Text = StringResources.GetString("CustomPropertiesPageMenuReset");
			this.controlMenuShowDescription.Text = StringResources.GetString("CustomPropertiesPageMenuShowDescription");
			this.controlMenuShowToolbar.Text = StringResources.GetString("CustomPropertiesPageMenuShowToolBar");
			
			this.toolBarButtonObjectTree.Text = StringResources.GetString("CustomPropertiesPageToolBarObject");
			this.toolBarButtonRefresh.Text = StringResources.GetString("CustomPropertiesPageToolBarRefresh");
			
			this.labelObjects.Text = StringResources.GetString("CustomPropertiesPageLabelObjects");
			this.toolBarMain.ButtonSize = (Size)StringResources.GetObject("CustomPropertiesPageToolbarButtonSize" );

			// Obtain the preferences from Reg on startup
			this.RetrieveRegistrySettings();

			#endregion	
		}

		/// <summary>
		/// Runs the full default setup, including the registry restore, before loading the object.
		/// </summary>
		public UltraObjectPropertiesPage(	object	obj ) : this()
		{
			this.InitializeControl( obj );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows.Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UltraObjectPropertiesPage));
			this.contextMenuPropertyGrid = new System.Windows.Forms.ContextMenu();
			this.controlMenuResetPropertyValue = new System.Windows.Forms.MenuItem();
			this.controlMenuSeparator = new System.Windows.Forms.MenuItem();
			this.controlMenuShowToolbar = new System.Windows.Forms.MenuItem();
			this.controlMenuShowDescription = new System.Windows.Forms.MenuItem();
			this.toolBarMain = new System.Windows.Forms.ToolBar();
			this.toolBarButtonObjectTree = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.panelObjects = new System.Windows.Forms.Panel();
			this.treeViewObjects = new System.Windows.Forms.TreeView();
			this.panelObjectsTitle = new System.Windows.Forms.Panel();
			this.buttonCloseObjects = new Infragistics.Shared.UltraObjectPropertiesPage.CloseButton();
			this.labelObjects = new System.Windows.Forms.Label();
			this.splitterVert = new System.Windows.Forms.Splitter();
			this.propertyGridObject = new UltraPropPagePropertyGrid();
			this.panelObjects.SuspendLayout();
			this.panelObjectsTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuPropertyGrid
			// 
			this.contextMenuPropertyGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.controlMenuResetPropertyValue,
																									 this.controlMenuSeparator,
																									 this.controlMenuShowToolbar,
																									 this.controlMenuShowDescription});
			this.contextMenuPropertyGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.contextMenuPropertyGrid.Popup += new System.EventHandler(this.contextMenuPropertyGrid_Popup);
			// 
			// controlMenuResetPropertyValue
			// 
			this.controlMenuResetPropertyValue.Enabled = false;
			this.controlMenuResetPropertyValue.Index = 0;
			this.controlMenuResetPropertyValue.Text = "Reset";
			this.controlMenuResetPropertyValue.Click += new System.EventHandler(this.controlMenuResetPropertyValue_Click);
			// 
			// controlMenuSeparator
			// 
			this.controlMenuSeparator.Index = 1;
			this.controlMenuSeparator.Text = "-";
			// 
			// controlMenuShowToolbar
			// 
			this.controlMenuShowToolbar.Checked = true;
			this.controlMenuShowToolbar.Index = 2;
			this.controlMenuShowToolbar.Text = "Show ToolBar";
			this.controlMenuShowToolbar.Click += new System.EventHandler(this.controlMenuShowToolbar_Click);
			// 
			// controlMenuShowDescription
			// 
			this.controlMenuShowDescription.Index = 3;
			this.controlMenuShowDescription.Text = "Show Description";
			this.controlMenuShowDescription.Click += new System.EventHandler(this.controlMenuShowDescription_Click);
			// 
			// toolBarMain
			// 
			this.toolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.toolBarButtonObjectTree,
																							this.toolBarButtonRefresh});
			this.toolBarMain.ButtonSize = new System.Drawing.Size(64, 22);
			this.toolBarMain.DropDownArrows = true;
			this.toolBarMain.ImageList = this.imageListToolbar;
			this.toolBarMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.ShowToolTips = true;
			this.toolBarMain.Size = new System.Drawing.Size(380, 25);
			this.toolBarMain.TabIndex = 9;
			this.toolBarMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarMain_ButtonClick);
			// 
			// toolBarButtonObjectTree
			// 
			this.toolBarButtonObjectTree.ImageIndex = 0;
			this.toolBarButtonObjectTree.Pushed = true;
			this.toolBarButtonObjectTree.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonObjectTree.Text = "Objects";
			// 
			// toolBarButtonRefresh
			// 
			this.toolBarButtonRefresh.ImageIndex = 1;
			this.toolBarButtonRefresh.Text = "Refresh";
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelObjects
			// 
			this.panelObjects.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.treeViewObjects,
																					   this.panelObjectsTitle});
			this.panelObjects.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelObjects.Location = new System.Drawing.Point(0, 25);
			this.panelObjects.Name = "panelObjects";
			this.panelObjects.Size = new System.Drawing.Size(184, 383);
			this.panelObjects.TabIndex = 10;
			// 
			// treeViewObjects
			// 
			this.treeViewObjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewObjects.FullRowSelect = true;
			this.treeViewObjects.HideSelection = false;
			this.treeViewObjects.ImageIndex = -1;
			this.treeViewObjects.Indent = 19;
			this.treeViewObjects.ItemHeight = 16;
			this.treeViewObjects.Location = new System.Drawing.Point(0, 22);
			this.treeViewObjects.Name = "treeViewObjects";
			this.treeViewObjects.PathSeparator = ".";
			this.treeViewObjects.SelectedImageIndex = -1;
			this.treeViewObjects.Size = new System.Drawing.Size(184, 361);
			this.treeViewObjects.TabIndex = 7;
			this.treeViewObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewObjects_AfterSelect);
			// 
			// panelObjectsTitle
			// 
			this.panelObjectsTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.buttonCloseObjects,
																							this.labelObjects});
			this.panelObjectsTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelObjectsTitle.Name = "panelObjectsTitle";
			this.panelObjectsTitle.Size = new System.Drawing.Size(184, 22);
			this.panelObjectsTitle.TabIndex = 0;
			// 
			// buttonCloseObjects
			// 
			this.buttonCloseObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCloseObjects.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCloseObjects.Font = new System.Drawing.Font("Marlett", 7F);
			this.buttonCloseObjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCloseObjects.Location = new System.Drawing.Point(166, 4);
			this.buttonCloseObjects.Name = "buttonCloseObjects";
			this.buttonCloseObjects.Size = new System.Drawing.Size(16, 16);
			this.buttonCloseObjects.TabIndex = 14;
			this.buttonCloseObjects.Text = "r";
			this.buttonCloseObjects.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.buttonCloseObjects.Click += new System.EventHandler(this.buttonCloseObjects_Click);
			// 
			// labelObjects
			// 
			this.labelObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelObjects.BackColor = System.Drawing.Color.Transparent;
			this.labelObjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelObjects.Location = new System.Drawing.Point(4, 4);
			this.labelObjects.Name = "labelObjects";
			this.labelObjects.Size = new System.Drawing.Size(160, 16);
			this.labelObjects.TabIndex = 1;
			this.labelObjects.Text = "Objects";
			// 
			// splitterVert
			// 
			this.splitterVert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitterVert.Location = new System.Drawing.Point(184, 25);
			this.splitterVert.Name = "splitterVert";
			this.splitterVert.Size = new System.Drawing.Size(4, 383);
			this.splitterVert.TabIndex = 11;
			this.splitterVert.TabStop = false;
			// 
			// propertyGridObject
			// 
			this.propertyGridObject.CommandsVisibleIfAvailable = false;
			this.propertyGridObject.ContextMenu = this.contextMenuPropertyGrid;
			this.propertyGridObject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGridObject.HelpVisible = false;
			this.propertyGridObject.LargeButtons = false;
			this.propertyGridObject.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGridObject.Location = new System.Drawing.Point(188, 25);
			this.propertyGridObject.Name = "propertyGridObject";
			this.propertyGridObject.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.propertyGridObject.Size = new System.Drawing.Size(192, 383);
			this.propertyGridObject.TabIndex = 12;
			this.propertyGridObject.Text = "propertyGrid1";
			this.propertyGridObject.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGridObject.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// UltraObjectPropertiesPage
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.propertyGridObject,
																		  this.splitterVert,
																		  this.panelObjects,
																		  this.toolBarMain});
			this.Name = "UltraObjectPropertiesPage";
			this.Size = new System.Drawing.Size(380, 408);
			this.panelObjects.ResumeLayout(false);
			this.panelObjectsTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private/Protected Methods
		#region Code Event Handlers

		/// <summary>
		/// Toggles the ToolBar visibilty
		/// </summary>
		private void controlMenuShowToolbar_Click(object sender, System.EventArgs e)
		{
			// The menu check and the grid toolbar are kept in step. The check state is what
			// SaveRegistrySettings persists.
			this.controlMenuShowToolbar.Checked = !this.controlMenuShowToolbar.Checked;
			this.propertyGridObject.ToolbarVisible = this.controlMenuShowToolbar.Checked;
		}

		/// <summary>
		/// Toggles the description pane's visiblity
		/// </summary>
		private void controlMenuShowDescription_Click(object sender, System.EventArgs e)
		{
			// Same pairing as the toolbar toggle: the check state drives HelpVisible and is what
			// gets saved.
			this.controlMenuShowDescription.Checked = !this.controlMenuShowDescription.Checked;
			this.propertyGridObject.HelpVisible = this.controlMenuShowDescription.Checked;
		}

		/// <summary>
		/// Enables/Disables the Reset menuitem
		/// </summary>
		private void contextMenuPropertyGrid_Popup(object sender, System.EventArgs e)
		{
			// Recomputed on every popup, because the selected property can change between openings
			// of the menu.
			this.controlMenuResetPropertyValue.Enabled = this.CanReset( propertyGridObject );
		}

		/// <summary>
		/// Resets the property in the grid
		/// </summary>
		private void controlMenuResetPropertyValue_Click(object sender, System.EventArgs e)
		{
			// Reset the value of the selected object
			try
			{
				propertyGridObject.ResetSelectedProperty( );
			}
			catch( Exception ex )
			{
				// Walks to the innermost exception, so the box shows the deepest message. For
				// example, an ArgumentException wrapped in a TargetInvocationException shows the
				// ArgumentException text.
				Exception exc = ex;
				string errMsg = exc.Message;
				while( exc.InnerException != null )
				{
					errMsg = exc.InnerException.Message;
					exc = exc.InnerException;
				}
				MessageBox.Show( this.FindForm(), errMsg, StringResources.GetString("PropertySetErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		#endregion

		#region Private Methods

        /// <summary>
        /// Returns true only if no selected object reports that the selected property cannot be
        /// reset. When the grid item has a parent item, the parent's value is tested instead of the
        /// selected object. An InvalidCastException disables Reset, while any other exception is
        /// ignored for that object.
        /// </summary>
        private bool CanReset( PropertyGrid grid )
		{
			if ( null == grid )
				return false;

			// With no selection, or no property descriptor on the selected item, there is nothing
			// to reset.
			if ( null == grid.SelectedObjects || 0 == grid.SelectedObjects.Length || null == grid.SelectedGridItem || null == grid.SelectedGridItem.PropertyDescriptor )
				return false;

			foreach ( Object selectedObject in grid.SelectedObjects )
			{
				try
				{
					GridItem	selectedGridItem = grid.SelectedGridItem;
					if ( null != selectedGridItem.Parent )
					{
						if ( !selectedGridItem.PropertyDescriptor.CanResetValue(selectedGridItem.Parent.Value) )
							return false;
					}
					else
					{
						if ( !selectedGridItem.PropertyDescriptor.CanResetValue( selectedObject ) )
							return false;
					}
				}
				catch (System.InvalidCastException)
				{
					return false;
				}
				catch ( Exception )
				{
				}
			}

			return true;
		}

		/// <summary>
		/// Clears the tree before anything else, so a null object leaves an empty tree but still
		/// becomes the Refresh target.
		/// </summary>
		private void PopulateObjectTree( object	obj )
		{
			TreeView objectTree = this.treeViewObjects;
			TreeNodeCollection rootNodes = objectTree.Nodes;
			rootNodes.Clear( );

			currentBaseObject = obj;

			if ( obj == null )
				return;

			Type objType = obj.GetType();
		
			TreeNode baseNode = null;

			if ( this.includeBaseObject )
			{
				baseNode = rootNodes.Add( objType.Name ); 
				baseNode.Tag = obj;
			}

			PopulateTreeNodes( ( null == baseNode ) ? rootNodes : baseNode.Nodes, obj, null );
		}

		
		/// <summary>
		/// Adds one node per included property with a non-null, non-empty value, and tags each node
		/// with that value. A node is drilled into when its converter is missing or exposes
		/// properties; otherwise, if the value is enumerable, a child node is added per item. An
		/// exception while handling a property removes that property's node and its partly built
		/// children, then continues with the next property.
		/// </summary>
		private void PopulateTreeNodes( System.Windows.Forms.TreeNodeCollection rootNodes, object obj, System.ComponentModel.TypeConverter converter )
		{	
			if ( obj == null || rootNodes == null )
				return;

			if ( null == converter )
				converter = TypeDescriptor.GetConverter( obj );
			
			if ( null != converter )
			{
				if ( false == converter.GetPropertiesSupported( ) )
					return;
				
				// Get all the properties for the type
				PropertyDescriptorCollection properties = converter.GetProperties( obj );
				if ( 1 > properties.Count )
					return;

				PropertyDescriptor[] sortedProperties = new PropertyDescriptor[ properties.Count ];
				properties.CopyTo( sortedProperties, 0 );
				// Sorting is skipped for a single property, since there is nothing to order.
				if ( 1 < properties.Count )
					TypeDescriptor.SortDescriptorArray( sortedProperties );

				foreach ( PropertyDescriptor property in sortedProperties )
				{
					TreeNode node = null;
				
					try
					{
						if ( !IncludeNode( property.PropertyType ) )
							continue;

						object value = property.GetValue(obj);

						// If value is null or if value is a collection without any items in it, ignore
						if ( null == value || ( (value is ICollection) && ((ICollection)value).Count == 0 ) )
							continue;
						
						node = new TreeNode( property.DisplayName );
						rootNodes.Add( node );
						node.Tag = value; 

						System.ComponentModel.TypeConverter propConverter = property.Converter;
						if ( null == propConverter )
							propConverter = TypeDescriptor.GetConverter( value );

						// if the object/attribute cannot be converted to a well known format,
						// treat it as a custom object and drill down its properties and so on...
						if ( null == propConverter || propConverter.GetPropertiesSupported( ) )
						{
							// Skips expansion when an ancestor already holds this value, which
							// stops endless recursion on circular object graphs.
							if ( !IsDescendant( node, value ) )
							{
								PopulateTreeNodes( node.Nodes, value, propConverter );
							}
						}
						// if the object/attribute can be converted to a well known format,
						// check if it is a collection
						else if( value is IEnumerable )
						{
							IEnumerable collection = (IEnumerable)value;
							int index = 0;
							foreach (object item in collection)
							{
								if ( null == item || !IncludeNode( item.GetType( ) ) )
									continue;

								// Example: an item at index 2 whose ToString is "Red" is labelled
								// "2 - Red". If ToString returns "" or "2", the label is just "2".
								string itemIndex = index.ToString();
								System.Text.StringBuilder itemInfo = new System.Text.StringBuilder(3);

								itemInfo.Append( itemIndex );
								string itemValue = item.ToString( );
								if ( itemValue.Length > 0 && itemValue != itemIndex)
								{
									itemInfo.Append( " - " );
									itemInfo.Append( itemValue );
								}
								TreeNode itemNode = new TreeNode( itemInfo.ToString() );
								itemNode.Tag = item;
								node.Nodes.Add( itemNode );
								// Items recurse with a null converter, so each item's own
								// converter is looked up.
								if ( !IsDescendant( itemNode, item ) )
								{
									PopulateTreeNodes( itemNode.Nodes, item, null );
								}
									
								index++;
							}
							// A collection with no includable items leaves no empty node behind.
							if ( node.Nodes.Count == 0 )
								node.Remove();
						}
					}
					catch (Exception )
					{
						if ( null != node )
							node.Remove();
					}
				}
			}
		}

		/// <summary>
		/// Checks whether to add the node to the tree or not. 
		/// </summary>
        private bool IncludeNode( System.Type propType )
		{
			// IsClass is false for interfaces as well, so properties declared with an interface
			// type are excluded along with value types. For collection items, the item's runtime
			// type is tested.
			if ( !propType.IsClass || propType.IsValueType )
				return false;

			// exclude objects that are only relevant design-time
			if ( propType.IsSubclassOf( typeof( System.ComponentModel.Component ) ) )
				return false;
			// These are exact type matches. That is why Bitmap is listed separately from Image: a
			// type derived from one of these is not excluded by this test.
			if ( propType == typeof( string ) ||
				propType == typeof( System.Windows.Forms.ControlBindingsCollection ) ||
				propType == typeof( System.Drawing.Image ) ||
				propType == typeof( System.Drawing.Bitmap ) ||
				propType == typeof( System.Drawing.Icon ) ||
				propType == typeof( System.Windows.Forms.Cursor ) ||
				propType == typeof( object ) ||
				propType == typeof( System.Type ) ||
				propType == typeof( System.Drawing.Font )
				)
				return false;

			// Matched by full name, so no reference to the assemblies declaring these types is
			// needed.
			switch ( propType.FullName )
			{
				case "Infragistics.Win.FontData":
				case "Microsoft.VisualStudio.Configuration.ComponentSettings":
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true if any of the ancestors of the specified node has a Tag property
		/// equal to the specified object. Used for safeguarding against infinite recursion.
		/// </summary>
        private bool IsDescendant( TreeNode node, object newNodeTag )
		{
			// A null tag counts as already present, so such a node is never expanded. The search
			// starts at the parent because the node's own Tag normally equals the value being
			// tested.
			if ( null == node )
				return false;

			if ( null == newNodeTag )
				return true;

			TreeNode parent = node.Parent;
			while ( null != parent )
			{
				if ( parent.Tag.Equals( newNodeTag ) )
					return true;
				parent = parent.Parent;
			}
			return false;
		}

		private void treeViewObjects_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Enumerable tags go to the grid only when their converter is an
			// ExpandableObjectConverter; otherwise the grid is cleared. If assigning the object
			// throws, the grid is cleared as well.
			object nodeObject = e.Node.Tag;
			if ( null != nodeObject && nodeObject is IEnumerable )
			{
				if ( !( TypeDescriptor.GetConverter( nodeObject ) is ExpandableObjectConverter ) )
					nodeObject = null;
			}
			try
			{
				propertyGridObject.SelectedObject = nodeObject;
			}
			catch ( Exception )
			{
				propertyGridObject.SelectedObject = null;
			}
		}

		private void buttonCloseObjects_Click(object sender, System.EventArgs e)
		{
			// Unpushing the toolbar button keeps it consistent with the hidden tree, so the next
			// click shows the tree again.
			this.panelObjects.Visible = false;
			this.splitterVert.Visible = false;
			this.toolBarButtonObjectTree.Pushed = false;
		}

		private void toolBarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if ( e.Button == this.toolBarButtonObjectTree )
			{
				// Reads Pushed, which the toggle-style button has already flipped by the time
				// ButtonClick is raised.
				bool tree = e.Button.Pushed;
				this.panelObjects.Visible = tree;
				this.splitterVert.Visible = tree;
				// Sending the toolbar to the back makes it dock first, so it keeps the full top
				// edge above the tree panel and splitter.
				this.toolBarMain.SendToBack();
			}
			else if ( e.Button == this.toolBarButtonRefresh )
			{
				this.PopulateObjectTree( this.currentBaseObject );
			}
		}
		#region CloseButton Class

		/// <summary>
		/// A button that cannot take focus and never draws focus cues, so clicking it leaves focus
		/// where it was.
		/// </summary>
		private class CloseButton : Button
		{
			public CloseButton()
			{
				SetStyle(ControlStyles.Selectable,false);
			}

			protected override bool ShowFocusCues
			{
				get
				{
					return false;
				}
			}
		}
		#endregion		
		#endregion


		#endregion

		#region Account for Dirty State

		/// <summary>
		/// The page does not buffer edits, so there is nothing to commit.
		/// </summary>
		public override void ApplyChanges()
		{
			// Nothing to do here
		}

		#endregion

		#region UltraPropertyPageBase Members

		/// <summary>
		/// The grid receives the object only if it is a Component, and null otherwise. The tree is
		/// built from the object regardless of its type.
		/// </summary>
		public override void InitializeControl( object baseObject )
		{
			this.propertyGridObject.Initialize( baseObject as System.ComponentModel.Component );	
			this.PopulateObjectTree( baseObject );
		}

		#endregion UltraPropertyPageBase Members	
		
		#region Registry Save & Restore write/read functions

		/// <summary>
		/// SplitPosition is stored as a number, ObjectTree as an invariant-culture string, and the
		/// two menu flags as passed. The key is closed in finally even when a write throws; the
		/// exception itself still propagates.
		/// </summary>
		private void SaveRegistrySettings()
		{
			RegistryKey key = null;
			try
			{
				key = Registry.CurrentUser.CreateSubKey( RegistryKeyPath );
				
				if( null != key )
				{
					key.SetValue("SplitPosition",this.splitterVert.SplitPosition);
					key.SetValue("ObjectTree",this.toolBarButtonObjectTree.Pushed.ToString(System.Globalization.CultureInfo.InvariantCulture));
					key.SetValue("ShowToolbar",this.controlMenuShowToolbar.Checked);
					key.SetValue("ShowDescription",this.controlMenuShowDescription.Checked);
				}
			}
			finally
			{
				if ( null != key )
					key.Close();
			}
			
		}

		private bool GetRegistryValue(RegistryKey key, string name, bool defaultValue)
		{
			// The default is supplied to GetValue as an invariant-culture string, so it is in the
			// same form as the saved text. The default is also passed to Utils.ConvertValue.
			return (bool)Utils.ConvertValue(key.GetValue(name,defaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture)),typeof(bool), defaultValue);
		}

		/// <summary>
		/// If the key is missing, the designer defaults stay in effect: tree shown, toolbar on,
		/// description off. If the key exists but lacks ObjectTree, the default of false hides the
		/// tree.
		/// </summary>
		private void RetrieveRegistrySettings()
		{
			RegistryKey key = null;
			try
			{
				key = Registry.CurrentUser.OpenSubKey( RegistryKeyPath );
				
				if( null != key )
				{	
					// Using the current position as the default leaves the splitter unchanged when
					// the value is absent.
					int position = Convert.ToInt32(key.GetValue("SplitPosition",this.splitterVert.SplitPosition));
					this.splitterVert.SplitPosition = position;

				
					bool tree = GetRegistryValue(key,"ObjectTree",false);
					if(!tree)
					{
						this.panelObjects.Visible = false;
						this.splitterVert.Visible = false;
						this.toolBarButtonObjectTree.Pushed = false;
						this.toolBarMain.SendToBack();
					}

					bool showToolbar = GetRegistryValue(key,"ShowToolbar",true);
					bool showDescription = GetRegistryValue(key,"ShowDescription",false);

					// The chained assignment sets both the menu check and the grid from one value,
					// keeping them in step.
					this.propertyGridObject.HelpVisible= this.controlMenuShowDescription.Checked = showDescription;
					this.propertyGridObject.ToolbarVisible = this.controlMenuShowToolbar.Checked = showToolbar;
				}
			}
			finally
			{
				if( null != key )
					key.Close();
			}
		}

		#endregion
		
		#region Protected Internal Methods

		/// <summary>
		/// Preferences persist only when the host calls SaveState; toggling alone writes nothing.
		/// </summary>
		protected internal override void SaveState()
		{
			this.SaveRegistrySettings();
		}

		#endregion
	}
}
