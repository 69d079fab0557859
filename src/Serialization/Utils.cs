#region Using directives

using System;
using System.ComponentModel;
using System.Globalization;

#endregion

namespace Infragistics.Shared.Serialization
{
	#region Utils Class

	/// <summary>
	/// Helper methods used to convert and serialize values.
	/// </summary>
	[ System.Runtime.InteropServices.ComVisible( false ) ]
	public static class Utils
	{
		#region ConvertValue

		/// <summary>
		/// Converts the value to the specified type using the invariant culture.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <param name="destinationType">Type to convert the value to.</param>
		/// <returns>The converted value, or null if the value is null.</returns>
		public static object ConvertValue( object value, Type destinationType )
		{
			return Utils.ConvertValue( value, destinationType, CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// Converts the value to the specified type using either the current or the invariant culture.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <param name="destinationType">Type to convert the value to.</param>
		/// <param name="stringConversionSensitiveToCurrentCulture">True to use the current culture, false to use the invariant culture.</param>
		/// <returns>The converted value, or null if the value is null.</returns>
		public static object ConvertValue( object value, Type destinationType, bool stringConversionSensitiveToCurrentCulture )
		{
			return Utils.ConvertValue( value, destinationType, 
				stringConversionSensitiveToCurrentCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// Converts the value to the specified type using the specified culture. Throws an exception
		/// if the value can't be converted.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <param name="destinationType">Type to convert the value to.</param>
		/// <param name="culture">Culture used to convert to and from strings.</param>
		/// <returns>The converted value, or null if the value is null.</returns>
		public static object ConvertValue( object value, Type destinationType, CultureInfo culture )
		{
			if ( value == null || destinationType.IsInstanceOfType( value ) )
				return value;

			if ( destinationType.IsEnum )
			{
				if ( value is string )
					return Enum.Parse( destinationType, (string)value, true );

				return Enum.ToObject( destinationType, value );
			}

			if ( value is IConvertible )
			{
				try
				{
					return Convert.ChangeType( value, destinationType, culture );
				}
				catch ( InvalidCastException )
				{
				}
			}

			return TypeDescriptor.GetConverter( destinationType ).ConvertFrom( null, culture, value );
		}

		#endregion // ConvertValue

		#region ConvertEnum

		/// <summary>
		/// Converts an enum, its name or its number to the type of the default value.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <param name="defaultValue">Value returned when the value can't be converted.</param>
		/// <returns>The converted value, or the default value.</returns>
		public static Enum ConvertEnum( object value, Enum defaultValue )
		{
			try
			{
				Enum result = Utils.ConvertValue( value, defaultValue.GetType() ) as Enum;

				return null != result ? result : defaultValue;
			}
			catch ( Exception )
			{
				return defaultValue;
			}
		}

		#endregion // ConvertEnum

		#region IsSafelySerializable

		/// <summary>
		/// Returns true if the value is null or of one of the primitive types that can be
		/// serialized safely: DBNull, the integral types, Boolean, Char, Decimal, DateTime,
		/// Double, Single and String.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <returns>True if the value can be serialized safely; otherwise, false.</returns>
		public static bool IsSafelySerializable( object value )
		{
			if ( value == null )
				return true;

			Type type = value.GetType();

			return !type.IsEnum && Type.GetTypeCode( type ) != TypeCode.Object;
		}

		#endregion // IsSafelySerializable
	}

	#endregion // Utils Class
}
