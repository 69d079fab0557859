using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Infragistics.Win
{
	/// <summary>
	/// An embeddable <see cref="ListBox"/> which can have a
	/// default item.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ToolboxItem(false)]
	public class DropDownListBox : System.Windows.Forms.ListBox
	{
		/// <summary>
		/// Set by a mouse click or by Enter. Nothing in this class resets it, so it stays true
		/// after the first pick.
		/// </summary>
		private bool wasItemClicked = false;
		/// <summary>
		/// True only while FillListItems runs, so selections made by code are not counted as user
		/// picks.
		/// </summary>
		private bool InitializingListItems = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownListBox"/> class.
        /// </summary>
		public DropDownListBox( object[]items, object defaultItem, bool sorted )
		{
			this.BorderStyle = BorderStyle.None;
			this.Visible = true;
			// If we're filling the box with items we want it sorted automagically
			// unless specified to not sort. The flag is used for drop downs whose
			// items order matters, ie. we leave the items order in the collection
			// for the enumerator to return them in the same order
			this.Sorted = sorted;

			// Sorted is set before filling, so items go in already sorted and defaultItem is
			// looked up at its sorted position.
			this.FillListItems( items, defaultItem );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DropDownListBox"/> class.
		/// </summary>
		public DropDownListBox( object[] items, object defaultItem )
			: this( items, defaultItem, true )
		{
		}

		/// <summary>
		/// Overrides IsInputKey to control keyboard interaction
		/// with the embedded ListBox.
		/// </summary>
		/// <param name="keyData">The key to check.</param>
		/// <returns>True if the key is handled by the list box.</returns>
		protected override bool IsInputKey( System.Windows.Forms.Keys keyData )
		{
			// We want Enter keys, so we can pick items from the 
			// list box
			if ( keyData == Keys.Enter )
				return true;

			return base.IsInputKey (keyData);
		}


		/// <summary>
		/// Overrides OnClick to assign the WasItemClicked value
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnClick(EventArgs e)
		{
			// EventArgs are not handled individually, but
			// rather chained to the base control to raise

			// Only check for user click item changes
			if ( !this.InitializingListItems )
				this.wasItemClicked = true;

			base.OnClick (e);
		}


		/// <summary>
		/// Overrides OnKeyDown to make Enter act like a click
		/// </summary>
		/// <param name="e">Key event arguments.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// If we've pressed the Enter key, that's the same as
			// clicking on an item in the list box.
			if ( e.KeyCode == Keys.Enter )
			{
				// Set here directly, not only through OnClick, because OnClick skips the flag
				// while InitializingListItems is true.
				this.wasItemClicked = true;
				this.OnClick( EventArgs.Empty );
				// Returns without calling base.OnKeyDown, so KeyDown handlers never see Enter.
				return;
			}

			base.OnKeyDown (e);
		}

		/// <summary>
		/// Our flag for determining if a list item has been clicked
		/// read-only
		/// </summary>
		public bool WasItemClicked { get { return this.wasItemClicked; } }


		#region Private

        /// <summary>
        /// Null items leaves the box empty and InitializingListItems untouched.
        /// </summary>
        private void FillListItems( object[] items, object defaultItem )
		{
			// Listbox is empty
			if ( items == null )
				return;

			// Turn off the OnClick event handler so item selection here
			// doesn't fire it. Otherwise, we can't distinguish user item
			// selection from the code based selection within a dialog that
			// uses this user control.
			this.InitializingListItems = true;

			// A defaultItem that is not in the list makes IndexOf return -1, and that
			// SelectedIndex leaves nothing selected.
			foreach ( object item in items )
				this.Items.Add( item );

			// Set the selection
			if ( defaultItem != null )
				this.SelectedIndex = this.Items.IndexOf( defaultItem );

			// Re-enable the OnClick handler to catch fire on user item
			// selection changes
			this.InitializingListItems = false;
		}

		#endregion Private

    }
}
