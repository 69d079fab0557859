using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	///  This structure is used when you have an object that
	///  you need to serialize, but you don't know beforehand 
	///  if it is serializable.
	/// </summary>
	/// <remarks>This structure is used internally by the SubObjct class,
	/// to implement the Tag functionality. It can be used to serialize
	/// and deserialize the Tag, but in addition, ObjectWrapper 
	/// serializes additional data about the type, allowing it to work
	/// around class-versioning problems, where the stored type is
	/// different (perhaps in very minor ways) from the currently registered
	/// type.
	/// The other important difference is that the Value returned by ObjectWrapper
	/// will never be null. It will be null only if the wrapped object was null,
	/// or if it was of an unrecognized type. In all other cases, it will contain either
	/// the original type or a substitute one.
	/// 
	/// ObjectWrapper only supports  serialization of simple 
	/// objects - strings, booleans, integral types, and types
	/// implementing the IWireComparable interface.
	/// No support for array types.
	/// </remarks>
	[System.Runtime.InteropServices.ComVisible(false)]
	[Serializable()]
	public struct ObjectWrapper : IObjectReference
	{
		/// <summary>  The object to be wrapped </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object objectValue;

		
		/// <summary>  Default constructor. Constructs an
		/// ObjectWrapper, using the specified initial value.</summary>
		/// <param name="value">The object to be wrapped.</param>
		public ObjectWrapper( object value )
		{
			// The constructor refuses any value Utils.IsSafelySerializable rejects, throwing
			// NotSupportedException.
			if ( !Utils.IsSafelySerializable( value ) )
				throw new NotSupportedException("Only simple types may be wrapped");
			this.objectValue = value;
		}


		/// <summary>
		/// During deserialization the formatter replaces the wrapper with this object, so readers
		/// receive the wrapped value rather than an ObjectWrapper.
		/// </summary>
		object IObjectReference.GetRealObject(StreamingContext context)
		{
            return this.objectValue;
		}

		/// <summary>  Returns the wrapped object.</summary>
        public object Value { get { return this.objectValue; } }

		/// <summary>
		/// Overridden.
		/// </summary>
		/// <returns>Returns the wrapped object value.</returns>
		public override string ToString()
		{
			// A null value falls back to the struct's default ToString.
			if ( null != this.Value )
				return System.String.Format( "ObjectWrapper: Value = {0}, Type = {1}", 
											this.Value.ToString(),
											this.Value.GetType().ToString() );
			else
				return base.ToString();
		}
	}
}
