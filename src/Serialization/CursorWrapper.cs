using System;
using Infragistics.Shared;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{

	/// <summary>
	/// A struct that wraps a Cursor, facilitating serialization for that object.
	/// </summary>
	[System.Serializable]
	[ System.Runtime.InteropServices.ComVisible( false ) ]
    public struct CursorWrapper : IObjectReference
	{
		#region members

		/// <summary>
		/// Places to store the cursor.  It's tough to store a Cursor:
		/// during serialization, returning an already serialized Cursor
		/// causes a null reference, but if we serialize a Cursor, the 
		/// resulting serialized object is around 200 bytes which is a TON 
		/// of data!  For that reason, we've made this class a simple wrapper
		/// that does serialization-specific optimizations to only serialize
		/// one of Cursors' 28 standard values instead.  
		/// </summary>
		public object objectValue;

		/// <summary>
		/// Place to put the un-serialized final version of this object.
		/// </summary>
		[ NonSerialized ]
		private Cursor cursor;

		#endregion members

		#region constructor

		/// <summary>
		/// Instantiates a CursorWrapper around a Cursor.
		/// </summary>
		/// <remarks>This is more than a wrapper, however, it actually does serialization-specific
		///  optimizations to a Cursor to minimize the size of the serialized data.</remarks>
		/// <param name="cursor">The cursor that this instance wraps.</param>
		public CursorWrapper(System.Windows.Forms.Cursor cursor)
		{
			// default(CursorWrapper) bypasses this check. Its objectValue is null, so its Cursor
			// is null.
			if (cursor == null)
			{
				throw new ArgumentNullException("cursor", "A valid cursor must be specified");
			}

			// A standard cursor is stored as a small CursorId value. Any other cursor is stored as
			// the Cursor object itself and serialized in full.
			this.objectValue = ConvertToObject(cursor);
			this.cursor = cursor;
		}

		#endregion constructor

		#region Methods

		#region ConvertToObject ()

		private static object ConvertToObject(Cursor cursor)
		{
			// The checks run in order and the first match wins. Each Cursors entry here has a
			// matching case in ConvertToCursor.
			if (cursor == Cursors.AppStarting)
			{
				return CursorId.AppStarting;
			}
			if (cursor == Cursors.Arrow)
			{
				return CursorId.Arrow;
			}
			if (cursor == Cursors.Cross)
			{
				return CursorId.Cross;
			}
			if (cursor == Cursors.Default)
			{
				// Cursors.Default is stored as Standard and restored as Cursors.Default.
				return CursorId.Standard;
			}
			if (cursor == Cursors.Hand)
			{
				return CursorId.Hand;
			}
			if (cursor == Cursors.Help)
			{
				return CursorId.Help;
			}
			if (cursor == Cursors.HSplit)
			{
				return CursorId.HSplit;
			}
			if (cursor == Cursors.IBeam)
			{
				return CursorId.IBeam;
			}
			if (cursor == Cursors.No)
			{
				return CursorId.No;
			}
			if (cursor == Cursors.NoMove2D)
			{
				return CursorId.NoMove2D;
			}
			if (cursor == Cursors.NoMoveHoriz)
			{
				return CursorId.NoMoveHoriz;
			}
			if (cursor == Cursors.NoMoveVert)
			{
				return CursorId.NoMoveVert;
			}
			if (cursor == Cursors.PanEast)
			{
				return CursorId.PanEast;
			}
			if (cursor == Cursors.PanNE)
			{
				return CursorId.PanNE;
			}
			if (cursor == Cursors.PanNorth)
			{
				return CursorId.PanNorth;
			}
			if (cursor == Cursors.PanNW)
			{
				return CursorId.PanNW;
			}
			if (cursor == Cursors.PanSE)
			{
				return CursorId.PanSE;
			}
			if (cursor == Cursors.PanSouth)
			{
				return CursorId.PanSouth;
			}
			if (cursor == Cursors.PanSW)
			{
				return CursorId.PanSW;
			}
			if (cursor == Cursors.PanWest)
			{
				return CursorId.PanWest;
			}
			if (cursor == Cursors.SizeAll)
			{
				return CursorId.SizeAll;
			}
			if (cursor == Cursors.SizeNESW)
			{
				return CursorId.SizeNESW;
			}
			if (cursor == Cursors.SizeNS)
			{
				return CursorId.SizeNS;
			}
			if (cursor == Cursors.SizeNWSE)
			{
				return CursorId.SizeNWSE;
			}
			if (cursor == Cursors.SizeWE)
			{
				return CursorId.SizeWE;
			}
			if (cursor == Cursors.UpArrow)
			{
				return CursorId.UpArrow;
			}
			if (cursor == Cursors.VSplit)
			{
				return CursorId.VSplit;
			}
			if (cursor == Cursors.WaitCursor)
			{
				return CursorId.WaitCursor;
			}
			// A cursor that is not one of the standard ones is kept as it is.
			return cursor;
		}

		#endregion ConvertToObject()

		#region ConvertToCursor ()

		private static Cursor ConvertToCursor(object objectValue)
		{
			if (objectValue == null)
			{
				return null;
			}

			// A custom cursor stored whole comes back as that same object.
			if (objectValue is Cursor)
			{
				return objectValue as Cursor;
			}

			// Any value that is not a Cursor is treated as a CursorId, with Standard passed as the
			// fallback.
			CursorId state = (CursorId)Utils.ConvertEnum(objectValue, CursorId.Standard);
			switch (state)
			{
				case (CursorId.AppStarting):
					return Cursors.AppStarting;
				case (CursorId.Arrow):
					return Cursors.Arrow;
				case (CursorId.Cross):
					return Cursors.Cross;
				case (CursorId.Standard):
					return Cursors.Default;
				case (CursorId.Hand):
					return Cursors.Hand;
				case (CursorId.Help):
					return Cursors.Help;
				case (CursorId.HSplit):
					return Cursors.HSplit;
				case (CursorId.IBeam):
					return Cursors.IBeam;
				case (CursorId.No):
					return Cursors.No;
				case (CursorId.NoMove2D):
					return Cursors.NoMove2D;
				case (CursorId.NoMoveHoriz):
					return Cursors.NoMoveHoriz;
				case (CursorId.NoMoveVert):
					return Cursors.NoMoveVert;
				case (CursorId.PanEast):
					return Cursors.PanEast;
				case (CursorId.PanNE):
					return Cursors.PanNE;
				case (CursorId.PanNorth):
					return Cursors.PanNorth;
				case (CursorId.PanNW):
					return Cursors.PanNW;
				case (CursorId.PanSE):
					return Cursors.PanSE;
				case (CursorId.PanSouth):
					return Cursors.PanSouth;
				case (CursorId.PanSW):
					return Cursors.PanSW;
				case (CursorId.PanWest):
					return Cursors.PanWest;
				case (CursorId.SizeAll):
					return Cursors.SizeAll;
				case (CursorId.SizeNESW):
					return Cursors.SizeNESW;
				case (CursorId.SizeNS):
					return Cursors.SizeNS;
				case (CursorId.SizeNWSE):
					return Cursors.SizeNWSE;
				case (CursorId.SizeWE):
					return Cursors.SizeWE;
				case (CursorId.UpArrow):
					return Cursors.UpArrow;
				case (CursorId.VSplit):
					return Cursors.VSplit;
				case (CursorId.WaitCursor):
					return Cursors.WaitCursor;
			}

			// An id outside 0–27 yields null.
			return null;
		}

		#endregion ConvertToCursor()

		#endregion Methods

		#region Properties

		#region Cursor

		/// <summary>
		/// Retrieves the cursor.
		/// </summary>
		public System.Windows.Forms.Cursor Cursor
		{
			get
			{
				// The cursor field is not serialized, so after deserialization it is rebuilt here
				// from objectValue on first access.
				if (this.cursor == null && this.objectValue != null)
				{
					this.cursor = ConvertToCursor(this.objectValue);
				}

				return this.cursor;
			}
		}

		#endregion Cursor

		#endregion Properties	

		#region Interfaces
		#region IObjectReference Members
		object IObjectReference.GetRealObject(StreamingContext context)
		{
			// Through IObjectReference, the deserializer replaces the wrapper with the Cursor
			// returned here, so the deserialized graph holds a Cursor rather than a CursorWrapper.
			return this.Cursor;
		}
		#endregion IObjectReference Members

		#endregion Interfaces

		#region Nested data structures

		/// <summary>
		/// Internal enum for serialization optimization purposes.
		/// </summary>
		private enum CursorId
		{
			/// <summary>
			/// These numbers are written into serialized data. Renumbering or reordering them would
			/// restore the wrong cursor from existing streams.
			/// </summary>
			AppStarting = 0,
			Arrow = 1,
			Cross = 2,
			Standard = 3,
			Hand = 4,
			Help = 5,
			HSplit = 6,
			IBeam = 7,
			No = 8,
			NoMove2D = 9,
			NoMoveHoriz = 10,
			NoMoveVert = 11,
			PanEast = 12,
			PanNE = 13,
			PanNorth = 14,
			PanNW = 15,
			PanSE = 16,
			PanSouth = 17,
			PanSW = 18,
			PanWest = 19,
			SizeAll = 20,
			SizeNESW = 21,
			SizeNS = 22,
			SizeNWSE = 23,
			SizeWE = 24,
			UpArrow = 25,
			VSplit = 26,
			WaitCursor = 27
		}

		#endregion Nested data structures
	}
}
