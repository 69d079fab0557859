using System;
using System.Collections;
using System.Drawing;


namespace Infragistics.Shared {

	/// <summary>
	/// A class that implements most of a UI color palette's base class functionality by means
	/// of a .NET CollectionBase.
	/// </summary>
	/// <remarks>
	/// <p class="body">By deriving from this class, it is easy to create a UI object with its own custom color palette;
	/// simply override the FillColors method and add all the colors you would like.  The CollectionBase class inside
	/// ColorsCollectionBase will provide an IEnumerator for those colors and ColorsCollectionBase provides most of the
	/// 'meat' of the IList interface.</p>
	/// <p class="note"><b>Note:</b> If IList functionality is required, a derived class
	/// will still have to implement the read/write indexers as they are type-specific, but otherwise
	/// the IList interface is implemented by ColorsCollectionBase.</p>
	/// <p class="body">In a FillColors override, colors may be added to the collection in any order.</p>
	/// </remarks>
	[ System.Runtime.InteropServices.ComVisible( false ) ]
	public abstract class ColorsCollectionBase : System.Collections.CollectionBase
	{
		#region abstract functions

		/// <summary>
		/// Loads the Colors list with a set of default colors.
		/// </summary>
		protected abstract void FillColors();

		#endregion abstract functions

		#region constructor

		/// <summary>
		/// A default constructor that calls FillColors() to load the Colors list with a set of default colors.
		/// </summary>
		protected ColorsCollectionBase()
		{
			// This virtual call runs before the derived constructor's body. FillColors can rely on
			// the derived field initializers, but not on anything that constructor sets.
			FillColors();
		}

		#endregion constructor

		#region Add
		/// <summary>
		/// Adds a color to the list of colors
		/// </summary>
		/// <param name="color">Color to add to the color list.</param>
		protected void Add( Color color )
		{
			// Add, Insert and Remove work on InnerList, so CollectionBase's OnInsert, OnRemove and
			// OnValidate hooks are not raised.
			this.InnerList.Add( color );
		}

		#endregion Add

		#region Insert
		/// <summary>
		/// Inserts a color into the list of colors
		/// </summary>
		/// <param name="index">The index of where to insert the color</param>
		/// <param name="color">Color to insert into the list.</param>
		protected void Insert( int index, Color color )
		{
			// The index may equal Count, which appends. Outside 0..Count, ArrayList throws
			// ArgumentOutOfRangeException.
			this.InnerList.Insert( index , color );
		}

		#endregion Insert

		#region Remove
		/// <summary>
		/// Removes a color from the list of colors
		/// </summary>
		/// <param name="color">Color to remove from the list.</param>
		protected void Remove( Color color )
		{
			// Only the first equal entry is removed, and a color that is absent is ignored. Color
			// equality includes the name, so Color.Red does not match Color.FromArgb(255, 0, 0).
			this.InnerList.Remove( color );
		}

		#endregion Remove

		#region Contains
		/// <summary>
		/// Determines if a color is present in the list
		/// </summary>
		/// <param name="color">Color to look for.</param>
		/// <returns>Boolean value indicating if the color is present in the list or not.</returns>
		public bool Contains( Color color )
		{
			return this.InnerList.Contains( color );
		}

		#endregion Contains

		#region CopyTo
		/// <summary>
		/// Copy to the values of the current ColorsCollectionBase to another array at a specified index.
		/// </summary>
		/// <param name="array">The array to which to copy to</param>
		/// <param name="index">The starting index within the target array to copy to.</param>
		public void CopyTo( Color[] array , int index )
		{
			// Throws when the array from index onward is too short to hold every color.
			this.InnerList.CopyTo( array , index );
		}

		#endregion CopyTo

		#region IndexOf
		/// <summary>
		/// Returns the index within the colors collection of a color.
		/// </summary>
		/// <param name="color">The color to look for.</param>
		/// <returns>The index of the color within the ColorsCollectionBase or -1 if not found.</returns>
		public int IndexOf( Color color )
		{
			return this.InnerList.IndexOf( color );
		}

		#endregion IndexOf

		#region this
		/// <summary>
		/// Returns a color by it's index within the collection
		/// </summary>
		public Color this[ int index ]
		{
			get
			{
				// The indexer is read-only. An index outside 0..Count-1 throws
				// ArgumentOutOfRangeException.
				return (Color)this.InnerList[ index ];
			}
		}

		#endregion this
	}
}
