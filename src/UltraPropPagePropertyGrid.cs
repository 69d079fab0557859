#region Using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace Infragistics.Shared
{
	/// <summary>
	/// The property grid of the <see cref="UltraObjectPropertiesPage"/>.
	/// </summary>
	[ToolboxItem( false ),
	System.Runtime.InteropServices.ComVisible(false) ]
	internal class UltraPropPagePropertyGrid : PropertyGrid
	{
		#region Initialize

		/// <summary>
		/// Shows the specified component in the grid.
		/// </summary>
		/// <param name="component">The component whose properties are shown.</param>
		public void Initialize( Component component )
		{
			this.SelectedObject = component;
		}

		#endregion // Initialize
	}
}
