using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Runtime.Serialization;

using Infragistics.Shared.Serialization;

namespace Infragistics.Shared
{
	/// <summary>
	/// An abstract class which defines additional serialization support methods, such as a Tag property
    /// and SerializeTag/DeserializeTag helper methods.
	/// </summary>
	public abstract class SubObjectBase : DisposableObject
	{
		#region Event addition/removal interface

		/// <summary>
		/// Event triggered when a property of this object is changed.
		/// </summary>
		[Browsable( false )]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged  
		{
			add 
			{
				// Handlers live in a private field. Removing a handler that was never added leaves
				// the list unchanged.
				this.eventsSubObjectPropChanged = (SubObjectPropChangeEventHandler)Delegate.Combine( this.eventsSubObjectPropChanged, value ); 
			}
			remove 
			{
				this.eventsSubObjectPropChanged = (SubObjectPropChangeEventHandler)Delegate.Remove( this.eventsSubObjectPropChanged, value ); 
			}
		}

		/// <summary>
		/// Event triggered when the object is disposed of.
		/// </summary>
		[Browsable( false )]
		public event SubObjectDisposedEventHandler SubObjectDisposed  
		{
			add 
			{
				// Same combine/remove rules as SubObjectPropChanged.
				this.eventsSubObjectDisposed = (SubObjectDisposedEventHandler)Delegate.Combine( this.eventsSubObjectDisposed, value ); 
			}
			remove 
			{
				this.eventsSubObjectDisposed = (SubObjectDisposedEventHandler)Delegate.Remove( this.eventsSubObjectDisposed, value ); 
			}
		}
		#endregion //Event addition/removal interface

		#region Event Handlers

		/// <summary>
		/// Protected property for accessing the event handler for when a sub object has changed.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				// Created once and reused, so subscribing and unsubscribing child objects does not
				// allocate a new delegate each time.
				if ( this.subObjectPropChangeEventHandler == null )
					this.subObjectPropChangeEventHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeEventHandler;
			}
		}

		#endregion //Event Handlers

		#region Event trigger methods

		/// <summary>
		/// Invoked when a sub object of this object has been changed.
		/// </summary>
		/// <param name="propChange">Describes what sub object changed and what property changed.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		/// <summary>
		/// Invoked when a sub property of this object has changed and the change doesn't affect the initialization or serialization processes.
		/// </summary>
		/// <param name="propId">The ID of the property that changed</param>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Invoked when a sub property of this object has changed and the change doesn't affect the initialization or serialization processes.
		/// </summary>
		/// <param name="propId">The ID of the property that changed</param>
		/// <param name="trigger">Describes what sub object triggered the change and what property change triggered this envent.</param>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			// The disposed check runs only when there are listeners; with none, a disposed object
			// returns without error.
			if ( this.eventsSubObjectPropChanged != null )
			{
				this.VerifyNotDisposed();
				// Wraps trigger in a new PropChangeInfo naming this object, so listeners can
				// follow the chain back to the original change.
				this.eventsSubObjectPropChanged( new PropChangeInfo( this, propId, trigger ) );
			}
		}

		/// <summary>
		/// Invoked when a sub property of this object has changed and the change doesn't affect the initialization or serialization processes.
		/// </summary>
		/// <param name="trigger">Describes what sub object triggered the change and what property change triggered this envent.</param>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void NotifyPropChange( PropChangeInfo trigger )
		{
			// Passes trigger on unchanged, without adding this object to the chain.
			if ( this.eventsSubObjectPropChanged != null )
			{
				this.VerifyNotDisposed();
				this.eventsSubObjectPropChanged( trigger );
			}
		}
		#endregion	//Event trigger methods

        #region NotifyId enum

        /// <summary>
        /// Enum which can be used as the property id passed to the <see cref="NotifyPropChange(Infragistics.Shared.PropChangeInfo)"/> method
        /// for notifying listeners of a change to the value of the "Tag" property.
        /// </summary>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
        /// <seealso cref="NotifyPropChange(Enum, PropChangeInfo)"/>
        /// <seealso cref="NotifyPropChange(Enum)"/>
        /// <seealso cref="NotifyPropChange(PropChangeInfo)"/>
        public enum NotifyId
        {
            /// <summary>
            /// <see cref="SubObjectBase.Tag"/> property.
            /// </summary>
            /// <seealso cref="SubObjectBase.Tag"/>
            /// <seealso cref="SubObjectBase.ShouldSerializeTag"/>
            /// <seealso cref="SubObjectBase.ResetTag"/>
            /// <seealso cref="SubObjectBase.InitializeTag(object)"/>
            /// <seealso cref="SubObjectBase.SerializeTag(SerializationInfo)"/>
            /// <seealso cref="SubObjectBase.DeserializeTag(SerializationInfo)"/>
            Tag = 16777216,

            /// <summary>
            /// <see cref="KeyedSubObjectBase.Key"/> property.
            /// </summary>
            /// <seealso cref="KeyedSubObjectBase.Key"/>
            /// <seealso cref="KeyedSubObjectBase.ShouldSerializeKey"/>
            /// <seealso cref="KeyedSubObjectBase.ResetKey"/>
            Key = 33554432,
        }

        #endregion //NotifyId enum

        #region Tag Properties

        /// <summary>
        /// User defined object
        /// </summary>
        [TypeConverter( typeof( PrimitiveTypeConverter ) )]
		[Editor( typeof( PrimitiveTypeUITypeEditor ), typeof( UITypeEditor ) )]
		[LocalizedDescription("LD_SubObjectBase_P_Tag")]
        public object Tag
        {
            get
            {
                return this.tagValue;
            }
            set
            {
                // Notifies on every assignment, even when the value is unchanged, unlike Key.
                this.tagValue = value;
                this.NotifyPropChange( NotifyId.Tag );
            }
        }
        /// <summary>
        /// Called by serialization apps. Indicates whether the specified property should be serialized
        /// </summary>
        /// <returns>True if the specified property should be serialized.</returns>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public bool ShouldSerializeTag()
        {
            object value = this.tagValue;

            if ( value == null )
                return false;

            // An empty string counts as unset and is not serialized.
            if ( value is String )
                return (value as String).Length > 0;

            // We may not need to do the Serializable check anymore as now we are doing that check in
            // the deserialization. We still want to do this check for Tag as we don't support serializing
            // designtime sateful tags.
            //
            // Support serialization of certain common primitve objects
            // For example Microsoft had this issue in their TreeNode class.
            return Utils.IsSafelySerializable( value );
        }

        /// <summary>
        /// Resets the Tag to its default value
        /// </summary>
        protected void ResetTag()
        {
            this.tagValue = null;
            this.NotifyPropChange( NotifyId.Tag );
        }


        /// <summary>
        /// Initializes the <see cref="Tag"/> property of this object.
        /// </summary>
        /// <param name="tagValue">Value to initialize the <see cref="Tag"/> to.</param>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
        protected void InitializeTag( object tagValue )
        {
            // Sets the value without raising SubObjectPropChanged.
            this.tagValue = tagValue;
        }

        #endregion Tag Properties
        
        #region Overrides

		/// <summary>
		/// Disposes of the object.
		/// </summary>
		protected override void OnDispose()
		{
			// notify listeners first so that they can clean up as needed
			//
			if ( this.eventsSubObjectDisposed != null )
				this.eventsSubObjectDisposed( this );

			// Properties
			//
            this.tagValue   = null;
		}

		#endregion // Overrides

		#region Serialize/Deserialize

        /// <summary>
        /// Helper method for serializing the <see cref="Tag"/> property of this object.
        /// </summary>
		/// <param name="info">Serialization info.</param>
        /// <param name="name">Serialization name of the persisted Tag property.</param>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
		protected void SerializeTag( SerializationInfo info, string name )
		{
			// Nothing is written when ShouldSerializeTag is false. SerializationInfo.GetValue
			// throws for a missing name, so DeserializeTag(info, name) must only be called when
			// the entry was written.
			if ( false == this.ShouldSerializeTag() )
				return;

			// Written inside an ObjectWrapper; on reading, IObjectReference turns it back into the
			// bare value.
			ObjectWrapper tagWrapper = new ObjectWrapper( this.Tag );

			info.AddValue( name, tagWrapper );
		}

        /// <summary>
        /// Helper method for serializing the <see cref="Tag"/> property of this object.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
        protected void SerializeTag( SerializationInfo info )
        {
            this.SerializeTag( info, TagSerializationName );
        }

        /// <summary>
        /// Name/Tag pair to use when serializing the tag object.
        /// </summary>
        protected const string TagSerializationName = "Tag";

        /// <summary>
        /// Helper method for deserializing the <see cref="Tag"/> property of this object.
        /// </summary>
        /// <param name="entry"><see cref="SerializationEntry"/> to get the value from</param>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
        protected void DeserializeTag( SerializationEntry entry )
        {
            this.DeserializeTag_CastValue( entry.Value );
        }

        /// <summary>
        /// Helper method for deserializing the <see cref="Tag"/> property of this object.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="name">Serialization name of the persisted Tag property.</param>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
        protected void DeserializeTag( SerializationInfo info, string name )
        {
            // Asking for System.Object returns whatever was stored, either an ObjectWrapper or the
            // value already unwrapped.
            this.DeserializeTag_CastValue( info.GetValue( name, typeof( System.Object ) ) );
        }

        /// <summary>
        /// Helper method for deserializing the <see cref="Tag"/> property of this object.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <seealso cref="Tag"/>
        /// <seealso cref="ShouldSerializeTag"/>
        /// <seealso cref="ResetTag"/>
        /// <seealso cref="InitializeTag(object)"/>
        /// <seealso cref="SerializeTag(SerializationInfo)"/>
        /// <seealso cref="DeserializeTag(SerializationInfo)"/>
        protected void DeserializeTag( SerializationInfo info )
        {
            this.DeserializeTag( info, TagSerializationName );
        }

        private void DeserializeTag_CastValue( object obj )
        {
			// Handles both the wrapped and the bare form, because the formatter may already have
			// replaced the wrapper with its value.
			if ( obj is ObjectWrapper )
			{
				obj = ( (ObjectWrapper)obj ).Value;
				// A wrapped non-null value rejected by IsSafelySerializable is dropped, and the
				// previous Tag is kept.
				if ( obj != null )
					if ( !Utils.IsSafelySerializable( obj ) )
						return;
				this.tagValue = obj;
			}

			// A bare value is stored only if it is null or accepted by IsSafelySerializable;
			// otherwise Tag stays as it was. No change notification is raised on this path.
			if ( obj == null || Utils.IsSafelySerializable( obj ) )
			{
				this.tagValue = obj;
			}
        }

		#endregion // Serialize/Deserialize

		#region Instance Variables

		/// <summary>
		/// Event used to notify listeners of when one of our sub objects has change.
		/// </summary>
		private SubObjectPropChangeEventHandler eventsSubObjectPropChanged = null;

		/// <summary>
		/// Event used to notify listeners of this object being disposed of.
		/// </summary>
		private SubObjectDisposedEventHandler eventsSubObjectDisposed = null;

		/// <summary>
		/// The event handler to use on the PropertyChangedEventHandler of our sub-objects.
		/// </summary>
		private SubObjectPropChangeEventHandler subObjectPropChangeEventHandler = null;

        /// <summary>
        /// Stores the value of the Tag property.
        /// </summary>
        protected object tagValue = null;
		#endregion Instance Variables
	}
}
