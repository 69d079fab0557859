using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Shared
{
	/// <summary>
	/// An generic collection of subobjects.
	/// </summary>
	public abstract class SubObjectsCollectionBase : DisposableObjectCollectionBase
	{
		#region Constructor
		/// <summary>
		/// This is the protected constructor for this class required for Serialization.
		/// </summary>
		protected SubObjectsCollectionBase()
		{
		}
		#endregion
 
		#region Public Methods

        #region All

        /// <summary>
		/// Returns an array of all sub objects in the collection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable( false )]
		public virtual object[] All
		{
			get
			{
				// CreateArray is virtual, so derived collections can return a typed array; CopyTo
				// fills it in list order.
				object[] all = this.CreateArray();

				// An empty collection yields a zero-length array, never null.
				if ( this.Count > 0 )
					this.List.CopyTo( all, 0);

				return all;
			}
			set
			{
				// The read-only check comes before clearing, so a read-only collection keeps its
				// items.
				if (this.IsReadOnly)
					throw new NotSupportedException();
				// clean up first
				this.List.Clear();

				if ( value != null && value.Length > 0 )
				{
					// Grows capacity once before adding, instead of reallocating repeatedly during
					// the loop.
					if ( this.List.Capacity < value.Length )
						this.List.Capacity = value.Length;

					// Each element is cast to SubObjectBase. A wrong type throws
					// InvalidCastException and a null throws ArgumentNullException, leaving the
					// earlier elements added.
					for ( int i = 0; i < value.Length; i++ )
						this.InternalAdd((SubObjectBase)value[i] );
				}
			}
		}

		/// <summary>
		/// Returns an array of object with count of the count of items in the collection.
		/// </summary>
		/// <returns>A new array sized to the number of items in the collection.</returns>
		protected virtual object[] CreateArray()
		{
			return new object[this.Count];
		}
 
        #endregion //All

        #region InternalAdd

        /// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="obj">The item to add.</param>
		/// <returns>The index at which the item was added.</returns>
		protected int InternalAdd( SubObjectBase obj )
		{
			if ( obj == null )
				throw new ArgumentNullException( StringResources.GetString("LE_ArgumentNullException_16") ); 

			return this.List.Add( obj );
		}

        #endregion //InternalAdd

        #region InternalInsert

        /// <summary>
		/// Inserts an item into the collection at the specified index.
		/// </summary>
		/// <param name="index">Index at which to insert the item.</param>
        /// <param name="obj">Item to insert</param>
		protected void InternalInsert(int index, SubObjectBase obj)
		{
			if ( obj == null )
				throw new ArgumentNullException( StringResources.GetString("LE_ArgumentNullException_16") );

			// The list range-checks index after the null check has passed.
			this.List.Insert( index, obj );
		}

        #endregion //InternalInsert

        #region InternalClear

        /// <summary>
		/// Clears the collection.
		/// </summary>
		protected void InternalClear()
		{
			this.List.Clear(); // clears off the list
		}

        #endregion //InternalClear

        #region InternalRemove

        /// <summary>
		/// Removes the specified item from the collection if it exists in the list. If not nothing happens.
		/// </summary>
        /// <param name="value">The item to remove from the collection</param>
		protected void InternalRemove(SubObjectBase value)
		{
			this.List.Remove(value);
		}

        #endregion //InternalRemove

        #region InternalRemove

        /// <summary>
		/// Removes the item at the specified index. 
		/// </summary>
        /// <param name="index">Index of the item to remove</param>
		protected void InternalRemove(int index)
		{
			// An index outside 0 to Count - 1 makes RemoveAt throw.
			this.List.RemoveAt(index);
		}

        #endregion //InternalRemove

        #endregion //Public Methods
	} // SubObjectsCollectionBase
} // namespace Infragistics.Shared
