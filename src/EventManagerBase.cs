using System;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Shared
{
	/// <interalonly/>
	/// <summary>
	/// Provides support for keeping track of the execution depth of events.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class EventManagerBase
	{
		#region Instance Variables

		/// <summary>
		/// One bit per event index; a set bit means the event is enabled. The constructor sets
		/// every bit, so all events start enabled.
		/// </summary>
		private BitArray events;
		/// <summary>
		/// Nesting count per event; InProgress reports true for any value above zero. It has the
		/// same length as events, so one bounds check covers both arrays.
		/// </summary>
		private short[] eventInProgressDepth;

		#endregion // Instance Variables

		#region Constructor
		/// <summary>
		/// Initialzies the object with an specificed number of bool elements in the events array, all of which will be initialized to true.
		/// </summary>
		/// <param name="eventCount">The number of events that this EventManagerBase will be managing.</param>
		protected EventManagerBase( int eventCount )
		{
			// Both arrays are sized from the same eventCount, which keeps their lengths equal. A
			// negative count throws during allocation.
			this.eventInProgressDepth = new short[ eventCount ];
			this.events = new BitArray( eventCount, true );
		}
		#endregion // Constructor

		#region Methods

		/// <summary>
		/// Given an event index, this method checks to see if that event is currently in progress.
		/// </summary>
		/// <param name="eventIndex">The bool index of the event to be checked.</param>
		/// <returns>True if the event is currently being processed; otherwise, false.</returns>
		protected bool InProgress( int eventIndex )
		{
			// Valid indexes run from 0 to eventCount - 1.
			if ( eventIndex < 0 || eventIndex >= this.eventInProgressDepth.Length )
				throw new ArgumentOutOfRangeException( StringResources.GetString("LE_ArgumentOutOfRangeException_4"), StringResources.GetString("LE_ArgumentOutOfRangeException_5") );


			return this.eventInProgressDepth[eventIndex] > 0;

		}
		
		/// <summary>
		/// Checks if a specifed event is currently enabled.
		/// </summary>
		/// <param name="eventIndex">The bool index of the event to be checked.</param>
		/// <returns>True if the event is currently enabled; otherwise, false.</returns>
		protected bool IsEnabled( int eventIndex )
		{
			// The bound comes from eventInProgressDepth, but that length equals events.Length
			// because both were built from eventCount.
			if ( eventIndex < 0 || eventIndex >= this.eventInProgressDepth.Length )
				throw new ArgumentOutOfRangeException( StringResources.GetString("LE_ArgumentOutOfRangeException_8"), StringResources.GetString("LE_ArgumentOutOfRangeException_8") );

			return this.events.Get( eventIndex );
		}

		/// <summary>
		/// Checks if all events under the given array of event indexes are enabled.
		/// </summary>
		/// <param name="eventIndexes">An array of event indexes to be checked.</param>
		/// <returns>
		/// True if all events indexes specified are enabled; 
		/// False if any one of the indexes are false.
		/// </returns>
		protected bool IsEnabled( int[] eventIndexes )
		{
			// Stops at the first disabled index, so a bad index after it is never checked. An
			// empty array returns true.
			for ( int i = 0; i < eventIndexes.Length; i++ )
				if ( !this.IsEnabled( eventIndexes[i] ) )
					return false;

			return true;
		}

		/// <summary>
		/// Enables/Disables a specifed event.
		/// </summary>
		/// <param name="eventIndex">The bit index of the event to be modified.</param>
		/// <param name="enabled">The value to set the event to.</param>
		protected void SetEnabled( int eventIndex, bool enabled )
		{
			if ( eventIndex < 0 || eventIndex >= this.eventInProgressDepth.Length )
				throw new ArgumentOutOfRangeException( StringResources.GetString("LE_ArgumentOutOfRangeException_9"), StringResources.GetString("LE_ArgumentOutOfRangeException_9") );


			this.events.Set( eventIndex, enabled );
		}
		
		/// <summary>
		/// Enables/Disables an array of events.
		/// </summary>
		/// <param name="eventIndexes">The bit indexes of the events to be modified.</param>
		/// <param name="enabled">The value to set the events to.</param>
		protected void SetEnabled( int[] eventIndexes, bool enabled )
		{
			// Indexes are applied one at a time. An out-of-range index throws after the earlier
			// indexes have already changed.
			for ( int i = 0; i < eventIndexes.Length; i++ )
				this.SetEnabled( eventIndexes[i], enabled );
		}

		#endregion // Methods

		#region Properties

		/// <summary>
		/// Enables or disables all events that are being properly managed by this EventManager.
		/// </summary>
		/// <remarks>
		/// Getting this property will return true when all events being managed are not disabled.
		/// Seting this property will not affect any of the properly managed event's "InProgress" status, if any of these events is already in progress.
		/// </remarks>
		public bool AllEventsEnabled
		{
			get
			{
				// With zero managed events there is nothing to scan, so this reports true.
				for ( int i = 0; i < this.events.Length; i++ )
				{
					if ( !this.events.Get( i ) )
						return false;
				}

				return true;
			}

			set
			{
				// Changes only the enable bits; the in-progress depths stay as they are.
				this.events.SetAll( value );
			}
		}
		#endregion // Properties
	}
}
