using System;

namespace Infragistics.Shared
{
	#region SubObjectPropChangeEventHandler

	/// <summary>
	/// Delegate for the <see cref="SubObjectBase.SubObjectPropChanged"/> event.
	/// </summary>
	/// <param name="propChange">Describes the property that changed and the chain of changes that triggered it.</param>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	#endregion // SubObjectPropChangeEventHandler

	#region SubObjectDisposedEventHandler

	/// <summary>
	/// Delegate for the <see cref="SubObjectBase.SubObjectDisposed"/> event.
	/// </summary>
	/// <param name="sender">The object that has been disposed of.</param>
	public delegate void SubObjectDisposedEventHandler( SubObjectBase sender );

	#endregion // SubObjectDisposedEventHandler
}
