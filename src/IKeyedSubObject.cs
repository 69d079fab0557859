using System;

namespace Infragistics.Shared
{
	#region IKeyedSubObject Interface

	/// <summary>
	/// Interface implemented by the members of a <see cref="KeyedSubObjectsCollectionBase"/>.
	/// </summary>
	public interface IKeyedSubObject
	{
		/// <summary>
		/// Gets the key that identifies the object in its collection.
		/// </summary>
		string Key { get; }

		/// <summary>
		/// Called when the object has been added to a collection.
		/// </summary>
		/// <param name="primaryCollection">The collection that the object was added to.</param>
		void OnAddedToCollection( KeyedSubObjectsCollectionBase primaryCollection );

		/// <summary>
		/// Called when the object has been removed from a collection.
		/// </summary>
		/// <param name="primaryCollection">The collection that the object was removed from.</param>
		void OnRemovedFromCollection( KeyedSubObjectsCollectionBase primaryCollection );
	}

	#endregion // IKeyedSubObject Interface

	#region IKeyedSubObjectEx Interface

	/// <summary>
	/// Extends <see cref="IKeyedSubObject"/> with the cached lowercased, interned key that
	/// <see cref="KeyedSubObjectsCollectionBase"/> compares by reference.
	/// </summary>
	public interface IKeyedSubObjectEx : IKeyedSubObject
	{
		/// <summary>
		/// Gets the interned lowercased key.
		/// </summary>
		string KeyLowercaseInterned { get; }
	}

	#endregion // IKeyedSubObjectEx Interface
}
