/*
 * Base control for property pages that track unsaved edits. Subclasses load an object through
 * InitializeControl, commit through ApplyChanges, and call Dirty or Clean as their state changes.
 * DirtyStateChanged fires only on an actual transition, so a host can enable or disable its apply
 * command from it. CancelChanges and SaveState do nothing unless overridden.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
#endregion

namespace Infragistics.Shared
{
	/// <summary>
	/// Base class for property pages that keep track of a dirty state.
	/// </summary>
	
	[ToolboxItem( false )]
	[ComVisible(false)]
	public abstract class UltraPropertyPageBase : UserControl
	{
		#region Private Vars


		private bool isDirty = false;


		#endregion

		#region Abstract Methods
		
		public abstract void InitializeControl( object baseObject );

		public abstract void ApplyChanges();

		#endregion

		#region Public Properties

		public bool IsDirty
		{
			get
			{
				return this.isDirty;
			}
		}

		#endregion

		#region Events
		public event EventHandler DirtyStateChanged;
		#endregion

		#region Protected Methods

		/// <summary>
		/// Calling Dirty twice raises a single event; the second call returns before raising
		/// anything.
		/// </summary>
		protected void Dirty()
		{
			if( this.isDirty == true )
				return;
			this.isDirty = true;
			if( null != this.DirtyStateChanged )
				this.DirtyStateChanged( this, EventArgs.Empty );
		}

		/// <summary>
		/// Clean follows the same rule: it raises the event only when the page was dirty.
		/// </summary>
		protected void Clean()
		{
			if( this.isDirty == false )
				return;
			this.isDirty = false;
			if( null != this.DirtyStateChanged )
				this.DirtyStateChanged( this, EventArgs.Empty );
		}

		#endregion

		#region Virtual Methods

		public virtual void CancelChanges()
		{
			return;
		}

		#endregion		
		
		#region Protected Internal Methods

		protected internal virtual void SaveState()
		{
		}

		#endregion

	}
}
