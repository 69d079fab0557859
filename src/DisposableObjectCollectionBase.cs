using System;
using System.Collections;
using System.ComponentModel;


namespace Infragistics.Shared
{
	/// <summary>
	/// DisposableObjectCollectionBase
	/// </summary>
	public abstract class DisposableObjectCollectionBase : SubObjectBase, ICollection
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DisposableObjectCollectionBase"/> class.
		/// </summary>
		protected DisposableObjectCollectionBase()
		{

		}

		#endregion // Constructors
		
		#region Properties

		#region IsReadOnly [Abstract}

		/// <summary>Gets a value indicating whether the collection is read-only.</summary>
		public abstract bool IsReadOnly { get; }

		#endregion // IsReadOnly

		#region InitialCapacity [Abstract]

		/// <summary>
		/// InitialCapacity
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected abstract int InitialCapacity { get; }

		#endregion // InitialCapacity

		#region SyncRoot

		/// <summary>
		/// Gets an object that can be used to synchronize access to the <see cref="IList"/>.
		/// </summary>
		public virtual Object SyncRoot
		{
			// Reading this creates the inner list if no item has been touched yet, as Count and
			// IsSynchronized also do.
			get{ return this.List.SyncRoot; }
		}

		#endregion // SyncRoot

		#region IsSynchronized

		/// <summary>
		/// Gets a value indicating whether access to the <see cref="IList"/> is synchronized (thread safe).
		/// </summary>
		public virtual bool IsSynchronized
		{
			get{ return this.List.IsSynchronized; }
		}

		#endregion // IsSynchronized

		#region Count

		/// <summary>
		/// Gets the number of items for the contained in the list. 
		/// </summary>
		public virtual int Count
		{
			get{ return this.List.Count; }
		}

		#endregion // Count

		#region List

		/// <summary>
		/// Protected property to access the ArrayList that holds the items of the collection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual ArrayList List
		{
			// The list is created on first access rather than in the constructor, so
			// InitialCapacity is read once, from the derived class, and later changes to it have
			// no effect. A negative capacity makes the ArrayList constructor throw.
			get
			{
				if ( this.innerList == null )
					this.innerList = new ArrayList( this.InitialCapacity );
				return this.innerList;
			}
		}

		#endregion // List

		#endregion // Properties

		#region Methods

		#region GetItem

		/// <summary>
		/// Returns the item at the specified index.
		/// </summary>
		/// <param name="index">Zero-based index of the item to retrieve.</param>
		/// <returns>The item at the specified index.</returns>
		public virtual object GetItem( int index )
		{
			// The ArrayList indexer throws ArgumentOutOfRangeException for an index outside 0 to
			// Count - 1.
			return this.List[index];
		}

		#endregion // GetItem

		#region DisposeCollectionItems

		/// <summary>
		/// Performs the clean up of the items.
		/// </summary>
		protected virtual void DisposeCollectionItems()
		{
			// Items are disposed but left in the list, and entries that are null or not
			// IDisposable are skipped.
			for ( int i = 0; i < this.List.Count; i++	)
			{
				IDisposable disposable = this.List[i] as IDisposable;
				disposable?.Dispose();
			}
		}

		#endregion //DisposeCollectionItems

		#region CopyTo
		/// <summary>
		/// Copies the elements of the <see cref="DisposableObjectCollectionBase"/> to a one-dimensional 
		/// <see cref="Array"/>, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The <see cref="Array"/> that receives the elements of the 
		/// <see cref="DisposableObjectCollectionBase"/>.</param>
		/// <param name="index">Zero-based index value in <c>array</c> at which copying 
		/// begins.</param>
		public virtual void CopyTo(Array array, int index)
		{
			// This throws if array is null, if index is negative, or if the items do not fit after
			// index.
			this.List.CopyTo(array, index);
		}
		#endregion // CopyTo

		#region Contains

        /// <summary>
        /// Determines whether an item is in the <see cref="DisposableObjectCollectionBase"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to locate in the
        /// <see cref="DisposableObjectCollectionBase"/>.</param>
        /// <returns><b>true</b> if value is found in the
        /// <see cref="DisposableObjectCollectionBase"/>; otherwise, <b>false</b>.</returns>
        public bool Contains( object obj )
        {
            return this.List.Contains( obj );
        }
		#endregion // Contains

		#region IndexOf

		/// <summary>
		/// Returns the zero-based index of the first occurrence of the specified item 
		/// within the list. 
		/// </summary>
        /// <param name="obj">The object to locate in the collection</param>
		/// <returns>
		/// The index of value if found in the list; otherwise, -1.
		/// </returns>
		public virtual int IndexOf( object obj )
		{
			// Items are matched with Equals, so null can be searched for and gives the first null
			// entry.
			return this.List.IndexOf( obj );
		}

		#endregion // IndexOf

		#region GetEnumerator
		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		/// <returns>An System.Collections.IEnumerator that can be used to iterate through the collection.</returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			// The enumerator reads the live list on each step and does no version check, so adding
			// or removing items while enumerating does not throw.
			return new DisposableObjectEnumeratorBase( this );
		}
		#endregion // GetEnumerator

		#endregion // Methods

		#region Instace Variables

		/// <summary>
		/// This stays null until List is first read.
		/// </summary>
		private ArrayList innerList = null;

		#endregion // Instance Variables
	}

	/// <summary>
	/// <see cref="IEnumerator"/> object for the <see cref="DisposableObjectCollectionBase"/>.
	/// </summary>
	public class DisposableObjectEnumeratorBase : IEnumerator
	{
		private DisposableObjectCollectionBase objects;
		/// <summary>
		/// -1 places the enumerator before the first item.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:DisposableObjectEnumeratorBase"/> class.
		/// </summary>
		/// <param name="objects">The collection to enumerate.</param>
		public DisposableObjectEnumeratorBase( DisposableObjectCollectionBase objects) 
		{
			this.objects = objects;
		}

		/// <summary>
		/// Moves the enumerator to the next item in the collection.
		/// </summary>
		/// <returns>True if the enumerator moved to the next item; false if the end was reached.</returns>
		public bool MoveNext()
		{
			// Count is read again on each call. With Count 3 the index steps 0, 1, 2, then false.
			// An empty collection returns false at once. The index stays on the last item after
			// the end.
			if ( this.index < this.objects.Count - 1)
			{
				this.index++;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Resets the enumerator.
		/// </summary>
		public void Reset()
		{
			this.index = -1;
		}

		/// <summary>
		/// Reading this before MoveNext calls GetItem(-1), which throws.
		/// </summary>
		object IEnumerator.Current { get { return this.objects.GetItem( this.index ); } }

	}
}
