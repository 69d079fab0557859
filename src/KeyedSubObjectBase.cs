using System;
using System.ComponentModel;


namespace Infragistics.Shared
{
    /// <summary>
	/// An abstract class which defines base behavior for classes which need to be keyed.
	/// </summary>
    public abstract class KeyedSubObjectBase : SubObjectBase, IKeyedSubObjectEx, IKeyedSubObject
	{
		#region Constructor
		/// <summary>
		/// This is the parameterless constructor for the KeyedSubObjectBase. This is required by the designers in order to design and serialize this object.
		/// </summary>
		protected KeyedSubObjectBase() : base()
		{
		}

		/// <summary>
		/// Initiates an instance of the KeyedSubObjectBase class with an associated key.
		/// </summary>
		/// <param name="key">The key to give to the newly created KeyedSubObjectBase.</param>
		protected KeyedSubObjectBase(string key) : base()
		{
			// The key is stored as given, null included. No collection validation runs because no
			// primary collection is attached yet.
			this.keyValue = key;
		}
        #endregion // Constructor

        #region Key

        /// <summary>
		/// Gets/sets the display name.
		/// </summary>
		[MergableProperty(false)]
		[LocalizedDescription("LD_KeyedSubObjectBase_P_Key")]
        public virtual string Key
		{
			get
			{
				// Null is replaced with String.Empty on read, so callers and the setter's Equals
				// never see a null key.
				if (this.keyValue == null)
					this.keyValue = String.Empty;

				return this.keyValue;
			}
			
			set
			{
				// Ordinal, case-sensitive comparison: setting an equal key skips validation and
				// notification, while "Abc" to "abc" counts as a change.
				if (!this.Key.Equals(value))
				{
					// Validation runs before the assignment, so a rejected key leaves the old key
					// in place. Only the primary collection is consulted.
					if (this.primaryCollection != null)
						this.primaryCollection.ValidateKey(value, this);

					this.keyValue = value;
					// Drops the cached lowercase interned key so the next read rebuilds it from
					// the new value.
					this.lcInternedKeyValue = null;
					this.NotifyPropChange(NotifyId.Key);
				}
			}
		}

        /// <summary>
        /// This property is interally used by the editors/designers to determine if the <see cref="Key"/> property should be serialized into the persistence mechanism. This property is actually called by the designer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ShouldSerializeKey()
        {
            string key = this.Key;
            // Key is never null here, because the getter maps null to empty. An empty key is
            // therefore not serialized.
            return key != null && key.Length > 0 ;
        }

        /// <summary>
        /// Resets the <see cref="Key"/> property to its default value.
        /// </summary>
        public virtual void ResetKey()
		{
			// Goes through the setter, so validation and notification still run. Afterwards the
			// key reads back as String.Empty.
			this.Key = null;
		}

		#endregion Key
		
		#region Methods

        #region PrimaryCollection

        /// <summary>
        /// Gets/sets the collection we were added to first (if any).
        /// </summary>
        protected KeyedSubObjectsCollectionBase PrimaryCollection
        {
            get { return this.primaryCollection; }
            set { this.primaryCollection = value; }
        }

        #endregion //PrimaryCollection

        #region OnRemovedFromCollection

        /// <summary>
        /// This is a virtual method that's called when the KeyedSubObjectBase is removed from a collection. Classes which override the <see cref="OnRemovedFromCollection"/> method should also call the method of the base. 
		/// </summary>
		/// <param name="primaryCollection">Reference to the primary collection that the KeyedSubObjectBase was removed from</param>
		protected virtual void OnRemovedFromCollection(KeyedSubObjectsCollectionBase primaryCollection)
		{
			// Clears the reference only when the object is removed from its primary collection;
			// removal from any other collection leaves it set.
			if (this.primaryCollection == primaryCollection)
				this.primaryCollection = null;
		}

        #endregion //OnRemovedFromCollection

        #region OnAddedToCollection

        /// <summary>
        /// This is a virtual method that's called when the KeyedSubObjectBase is added to a collection.
        /// </summary>
        /// <remarks>
        /// <para class="body">Classes which override this method should also call the method of the base.</para>
        /// </remarks>
        /// <param name="primaryCollection">Reference to the collection that the KeyedSubObjectBase was added to</param>
        protected virtual void OnAddedToCollection(KeyedSubObjectsCollectionBase primaryCollection)
		{
			// The first collection wins; later additions never replace it.
			if ( this.primaryCollection == null )
				this.primaryCollection = primaryCollection;
		}

        #endregion //OnAddedToCollection

        #region IKeyedSubObjectEx.KeyLowercaseInterned

        /// <summary>
		/// Gets the internalred lowercased key.
		/// </summary>
		string IKeyedSubObjectEx.KeyLowercaseInterned 
		{ 
			get { return this.KeyLowercaseInterned; } 
		}

		#endregion // IKeyedSubObjectEx.KeyLowercaseInterned

		#region IKeyedSubObject.OnAddedToCollection

		void IKeyedSubObject.OnAddedToCollection(KeyedSubObjectsCollectionBase primaryCollection)
		{
			this.OnAddedToCollection(primaryCollection);
		}

		#endregion // IKeyedSubObject.OnAddedToCollection

		#region IKeyedSubObject.OnRemovedFromCollection

		void IKeyedSubObject.OnRemovedFromCollection(KeyedSubObjectsCollectionBase primaryCollection)
		{
			this.OnRemovedFromCollection(primaryCollection);
		}
		#endregion // IKeyedSubObject.OnRemovedFromCollection

		#endregion // Methods

		#region Instance Variables
		/// <summary>
		/// This is an accessor for the Key of this KeyedSubObjectBase. This member is key to being able to easily identify and access the members of the Keyed Collection that it's contained in. Also, the management of the collection's IndexOf, Exists, and operator[] will depend on this key for proper behavior.
		/// </summary>
		private string keyValue = null;
 
		/// <summary>
		/// Caches an internalized lowercased version of the key.
		/// </summary>
		private string lcInternedKeyValue = null;
 
        /// <summary>
        /// Used to cache reference to the collection that we were first added to (if any).
        /// </summary>
        private KeyedSubObjectsCollectionBase primaryCollection = null;
		#endregion // Instance Variables

		#region Properties

		#region InternedKeyValue.
		/// <summary>
		/// Returns an internalized (string.Intern) version
		/// to the Key property. Note that the key is
		/// cached here, so you MUST call ResetInternedKey
		/// if you change the Key manually (e.g. via reflection).
		/// </summary>
		protected virtual string KeyLowercaseInterned
		{
			// Lowercases with the culture current at the first read and caches the result until
			// the Key setter or ResetInternedKey clears it. An empty key is never cached.
			// Interning lets IndexOf compare by reference.
			get
			{
				// Return the current interned key
				if (this.lcInternedKeyValue != null)
					return this.lcInternedKeyValue;

				// Get the key value
				string key = this.Key;

				// Exit now if the key is badly formed
				if (key == null || key.Length < 1)
					return key;

				// Cache and return the internalized and lowercased
				// version of the key
				this.lcInternedKeyValue = 
					string.Intern(key.ToLower(System.Globalization.CultureInfo.CurrentCulture));
				return this.lcInternedKeyValue;
			}
		}
		#endregion // InternedKeyValue.

		#endregion // Properties

		#region Protected Internal Methods

		#region ResetInternedKey
		/// <summary>
		/// Resets the KeyLowercaseInterned value. This is necessary
		/// whenever the Key is changed manually (e.g. via reflection),
		/// because the setter won't get called, so the next time
		/// the value is retrieved, you'll be returning the old
		/// value.
		/// </summary>
		protected void ResetInternedKey()
		{
			// Only clears the cache; it is rebuilt on the next read of KeyLowercaseInterned.
			this.lcInternedKeyValue = null;
		}
		#endregion // ResetInternedKey
        
		#endregion // Protected Internal Methods
	}
}
