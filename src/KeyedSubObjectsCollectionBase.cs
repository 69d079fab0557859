using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Shared
{
	/// <summary>
	/// An generic keyed collection of subobjects.
	/// </summary>
    public abstract class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyedSubObjectsCollectionBase"/> class.
		/// </summary>
		protected KeyedSubObjectsCollectionBase()
		{
		}

		#endregion // Constructor

		#region Properties

        #region AllowDuplicateKeys

        /// <summary>
		/// Gets a value indiciating whether duplicate keys are allowed. This attribute defaults to false.
		/// </summary>
		public virtual bool AllowDuplicateKeys { get { return false; } }

        #endregion //AllowDuplicateKeys

        #region AllowEmptyKeys

        /// <summary>
		/// Gets a value indicating whether empty keys are allowed. If false, then all keys must be non-null and not <see langword="0"/> length.
		/// </summary>
		public virtual bool AllowEmptyKeys { get { return true; } }

        #endregion //AllowEmptyKeys

        #endregion // Properties

		#region Methods

		#region IndexOf(string)

		/// <summary>
		/// Gets the index of the member that has the specified key.
		/// </summary>
		/// <param name="key">Key of item whose index is to be determined</param>
		public virtual int IndexOf( string key)
		{
			// InternStrings chooses between a reference comparison of interned lowercase keys and
			// a culture-aware case-insensitive string comparison.
			return this.IndexOf( key, this.InternStrings );
		}

		/// <summary>
		/// A null or empty key always gives -1, so it never matches, not even an item whose own key
		/// is empty.
		/// </summary>
		private int IndexOf( string key, bool intern )
		{
			// If the key is bad, return -1.
			if ( key == null || key.Length < 1 )
				return -1;

			// If we are going to optimize (intern) strings, then set up the
			// comparison point using the interned string
			string interned = null;
			// Uses the same lowercasing and culture as KeyLowercaseInterned, so matching keys
			// intern to one instance. For example, "Name" and "NAME" both become the interned
			// "name".
			if ( intern )
				interned = string.Intern( key.ToLower( System.Globalization.CultureInfo.CurrentCulture ) );

			// Loop through the member collection and return the index
			// that has the matching key
			for( int i = 0 ; i < this.List.Count ; i++ )
			{
				// Throws InvalidCastException if an item does not implement IKeyedSubObject.
				IKeyedSubObject keyedObj = (IKeyedSubObject)this.GetItem( i );

				// If the key is an IKeyedSubObjectEx, then we can use the
				// interned lowercased key, and we can use a reference
				// based comparison instead of a string.Compare().
				if ( intern &&  keyedObj is IKeyedSubObjectEx)
				{
					// Reference equality holds only because both sides went through string.Intern;
					// an equal but non-interned string would not match.
					if ( object.ReferenceEquals(
						interned,
						((IKeyedSubObjectEx)keyedObj).KeyLowercaseInterned ) )
						return i;
				}
				else
				{
					// We can't use the optimized technique so just
					// do the string comparison, which can also be
					// more expensive, in general.
					if ( string.Compare( keyedObj.Key, key, true, CultureInfo.CurrentCulture ) == 0 )
						return i;
				}
			}

			// return a negative value to indicate an error.
			return -1;
		}
		#endregion IndexOf(string)

		#region GetItem

		/// <summary>
		/// Returns the collection element that matches the key specified. If there's no element that has that key an ArgumentException will be thrown. 
		/// </summary>
        /// <param name="key">Key of the item to return</param>
		protected virtual IKeyedSubObject GetItem( string key )
		{
			// Calls the virtual IndexOf(string), so a derived override also changes which item is
			// returned here.
			int index = this.IndexOf( key );

			// Throw an exception if the key wasn't found.
			if ( index < 0 )
				throw new System.ArgumentException( StringResources.GetString("LE_ArgumentException_10"), StringResources.GetString("LE_ArgumentException_11") );

			return (IKeyedSubObject)this.List[index];
		}

		#endregion // GetItem

		#region Exists

		/// <summary>
		/// Returns true if the collection already has a member with the specified key; otherwise, false.
		/// </summary>
        /// <param name="key">Key of the item to check for existence</param>
		public bool Exists( string key )
		{
			// A null or empty key always reports false.
			return this.IndexOf( key ) >= 0;
		}

		#endregion //Exists

		#region ValidateKey
        
        /// <summary>
        /// Helper method to validate input key ensuring that it's unique, no null and like. Will throw exceptions in case the validation fails.
        /// </summary>
        /// <param name="key">Key of an item</param>
		protected internal void ValidateKey(string key)
		{
			this.ValidateKey(key, null);
		}

		/// <summary>
		/// Helper function. Verifies the <paramref name="key"/> given for an object is valid. 
		/// </summary>
		/// <param name="key">Key to examine</param>
		/// <param name="ignoreObject">Object to verify the key against. If the given key
		/// value is the same as the one on this object then it is considered valid.</param>
		protected internal void ValidateKey(string key, IKeyedSubObject ignoreObject)
		{
			// Throw an exception if the null/empty value isn't allowed by the collection and the key
			// provided is null/empty.
			if (key == null || key.Length < 1)
			{
				// Empty keys are allowed by default. They then reach the duplicate check, where
				// IndexOf returns -1 for them, so several empty keys never collide.
				if (!this.AllowEmptyKeys)
					throw new System.ArgumentException(StringResources.GetString("LE_ArgumentException_12"), StringResources.GetString("LE_ArgumentException_14"));
			}

			// Don't check for duplicate keys if the collection allows them.
			if ( this.AllowDuplicateKeys == false)
			{
				// With the default of no duplicates, each validation scans the whole list. Filling
				// n items therefore does about n*n/2 comparisons.
				this.ValidateKeyDoesNotExist( key, ignoreObject );
			}
		}

		/// <summary>
		/// Helper function. Verifies that the <paramref name="key"/> given is valid for another object.  
		/// </summary>
		/// <param name="key">Key to examine</param>
		protected internal void ValidateKeyDoesNotExist(string key)
		{
			this.ValidateKeyDoesNotExist(key, null);
		}

		/// <summary>
		/// Helper function. Verifies that the <paramref name="key"/> given is valid for another object.  
		/// </summary>
		/// <param name="key">Key to examine</param>
		/// <param name="ignoreObject">Object to verify the key against. If the given key
		/// value is the same as the one on this object then it is considered valid.</param>
		protected internal void ValidateKeyDoesNotExist(string key, IKeyedSubObject ignoreObject)
		{
			// Generally when this method is used, if the key already exists, then an exception 
			// will be thrown. So let the IndexOf do a case insensitive compare and throw the 
			// exception if the index of the key was not -1.
			//
			int existingIdx = this.IndexOf( key, false );

			// The lookup above bypasses the interned cache, so a stale KeyLowercaseInterned cannot
			// hide a duplicate. Casing is ignored, so "Key" and "KEY" collide.
			if ( existingIdx < 0 )
				return;

			// Don't throw exceptions if the key already exists but is only being set to the 
			// same value as the member being checked, e.g. if the object that you're verifying
			// the key value against is also a member of the collection and the key hasn't changed.
			if ( null != ignoreObject )
			{
				try
				{
					// A match at the same index as ignoreObject means the object is keeping its
					// own key. An ignoreObject not in the list gives -1, which never equals a
					// found index, so the code throws.
					int indexOfIgnoredObject = this.IndexOf( ignoreObject );

					// If the key belongs to an existing object, then there is no problem.
					if ( existingIdx == indexOfIgnoredObject )
						return;
				}
				catch( Exception )
				{
					// ignore any exceptions since the object may not yet have been added to the collection
				}
			}

			// If the key that is being set already exists in the collection, then
			// throw an exception
			throw new System.ArgumentException(StringResources.GetString("LE_ArgumentException_13"), StringResources.GetString("LE_ArgumentException_14"));
		}

		#endregion // ValidateKey

		#endregion // Methods

		#region Public Methods

        #region All
        /// <summary>
		/// Returns an array of all sub objects in the collection.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object[] All
		{
			get
			{
			    return base.All;
			}
			set
			{
				// The read-only check comes before clearing, so a rejected assignment keeps the
				// current contents.
				if (this.IsReadOnly)
					throw new NotSupportedException();
				// clean up first
				this.InternalClear();

				if ( value != null && value.Length > 0 )
				{
					// Each element is validated against the items already added from this same
					// array. A duplicate or bad element throws part-way, and the earlier elements
					// remain in the list.
					foreach ( IKeyedSubObject obj in value )
						this.InternalAdd( obj );
				}
			}
		}

		/// <summary>
		/// Returns an array of object with count of the count of items in the collection.
		/// </summary>
		/// <returns>A new array sized to the number of items in the collection.</returns>
		protected override object[] CreateArray()
		{
			// A typed array; through array covariance it is still returned as object[], but
			// storing a non-IKeyedSubObject into it throws ArrayTypeMismatchException.
			return new IKeyedSubObject[this.Count];
		}
		#endregion All
        
		#region CopyTo

		/// <summary>
		/// Copies the items of the collection into the specified array.
		/// </summary>
        /// <param name="array">Item array to copy collection items into.</param>
        /// <param name="index">Index in collection from which to copy collection items</param>
		public void	CopyTo(IKeyedSubObject[] array, int index)
		{
			this.List.CopyTo(array, index);
		}
		#endregion // CopyTo

		#region Contains
        /// <summary>
        /// Returns true if an object as specified by the <paramref name="value"/> is
        /// present within the <see cref="KeyedSubObjectsCollectionBase"/>.
        /// </summary>
        /// <param name="value">Item to check for presence in the collection.</param>
        /// <returns>True if the object's reference is contained in the collection.</returns>
        public bool Contains(IKeyedSubObject value)
		{
			// Matches with the list's equality on the item itself, not by key.
			return this.List.Contains(value );
		}
		#endregion //Contains

		#region IndexOf

		/// <summary>
		/// Returns the index of the specified object reference. -1 is returned if the reference is 
		/// not found in the collection.
		/// </summary>
        /// <param name="value">Object reference whose index is to be returned.</param>
        /// <returns> The index of the value specified. For example, if the value was in the second position the return value would be '1'. If it was in the third position return value would be '2".<br/></returns>
		
		public int IndexOf( IKeyedSubObject value )
		{
			// Matches the item itself, not its key; -1 when absent.
			return this.List.IndexOf( value );
		}

		#endregion // IndexOf

		#endregion // Public Methods

		#region Protected Methods

		#region InternalAdd

		/// <summary>
		/// Adds an item to the collection.
		/// If <paramref name="obj"/> has an invalid key, <see cref="ArgumentNullException"/> will be thrown. 
		/// </summary>
        /// <param name="obj">The item to add</param>
		protected int InternalAdd( IKeyedSubObject obj )
		{
			// sanity check
			if ( obj == null )
				throw new ArgumentNullException( StringResources.GetString("LE_ArgumentNullException_15") ); 

			// Validation runs before List.Add, so a rejected key leaves the list unchanged. No
			// ignoreObject is passed, so any existing match throws.
			this.ValidateKey( obj.Key );

			// Add it to the list
			int index = this.List.Add( obj );

			// Let the object know that it has been added.
			obj.OnAddedToCollection( this );

			return index;
		}

		#endregion //InternalAdd

		#region InternalInsert
		/// <summary>
		/// Inserts an item into the collection at the specified index.
		/// </summary>
		/// <param name="index">Index at which to insert the item.</param>
        /// <param name="value">Item to insert</param>
		protected void InternalInsert(int index, IKeyedSubObject value)
		{
			// Validated before inserting; the list checks the index range only after the key has
			// passed.
			this.ValidateKey( value.Key );
			this.List.Insert( index, value);

			// Let the object know that it has been added.
			value.OnAddedToCollection(this);
		}

		#endregion //InternalInsert

		#region InternalClear

		// Clears off the list
        /// <summary>
        /// Clears the collection.
        /// </summary>
		protected void InternalClear()
		{
			// Notify the collection contents that they are being
			// removed from a collection first.
			for (int i = 0; i < this.Count; i++)
			{
				((IKeyedSubObject)this.GetItem(i)).OnRemovedFromCollection(this);
			}
			// All items are notified before the list is cleared, so each one is still in the
			// collection while it handles removal.
			this.List.Clear();
		}

		#endregion //InternalClear

		#region InternalRemove

		/// <summary>
		/// Removes the specified item from the collection if it exists in the list. If not nothing happens.
		/// </summary>
        /// <param name="value">The item to remove from the collection</param>
		protected void InternalRemove(IKeyedSubObject value )
		{
			// Let the object know that it has been removed.
			value.OnRemovedFromCollection(this);
			// The item is notified even when it is not in the list; its handler only clears the
			// primary reference if it matches this collection.
			this.List.Remove( value );
		}

		#endregion //InternalRemove

		#region InternalRemoveAt

        /// <summary>
		/// Removes the item at the specified index. 
		/// </summary>
        /// <param name="index">Index of the item to remove</param>
		protected void InternalRemoveAt(int index)
		{
			// Let the object know that it is being removed.
			((IKeyedSubObject)this.GetItem(index)).OnRemovedFromCollection(this);
			// The item is notified while it is still at index, before the removal.
			this.List.RemoveAt(index);
		}

		#endregion //InternalRemoveAt

		/// <summary>
		/// Determines whether the keys are to be interned for optimized quering. 
		/// </summary>
		protected virtual bool InternStrings { get { return true; } }

		#endregion Protected Methods
	}
}
