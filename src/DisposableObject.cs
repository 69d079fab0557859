#region Using directives

using System;
using System.IO;
using System.Security.Permissions;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

#endregion

namespace Infragistics.Shared
{
	#region DisposableObject Class

	/// <summary>
	/// This class provides components that aggregate this one
	/// a means of delegating the responsibility of having objects
	/// come from the Componet class (which we would like not to subclass)
	/// </summary>
	[ System.Runtime.InteropServices.ComVisible( false ) ]
	public abstract class DisposableObject : System.MarshalByRefObject, System.IDisposable
	{

        #region Infrastructure

		/// <summary>
		/// Matched as a suffix of the text before each '=' in an assembly's full name.
		/// </summary>
		private const string publicKeyToken = "PublicKeyToken";
		
		#endregion Infrastructure

		#region Private helper methods

		/// <summary>
		/// Provides a means, at runtime, to check if the specified type has the same PublicKeyToken as the DisposableObject
		/// </summary>
		/// <param name="type">The <see cref="Type"/> for which we are validating the runtime infragistics assembly</param>
		/// <returns>True if the <see cref="Type"/> is part of the same product that has access to any internal classes implemented in the current product as well as the DisposableObject</returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public static bool HasSamePublicKey( Type type )
		{
			// A null type gives false here, whereas GetPublicKeyToken throws on null.
			if ( type == null )
				return false;

			string publicKeyType = GetPublicKeyToken( type );

			string dispType = GetPublicKeyToken( typeof( DisposableObject ) );

			// Both tokens come from the same parsing, so the comparison is an ordinal,
			// case-sensitive match of their text.
			return publicKeyType.Equals( dispType );

		}

		/// <summary>
		/// Provides a means, at runtime, to retrieve an assembly's public key token as the <see cref="System.String"/>
		/// </summary>
		/// <param name="type">The <see cref="Type"/> for which we want to retrieve its assembly's public key token</param>
		/// <returns>String represeting the assemblie's public key token</returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public static string GetPublicKeyToken( Type type )
		{
			if ( type == null )
				throw new ArgumentNullException( StringResources.GetString( "LE_ArgumentNullException_2" ) );

			Assembly assembly = Assembly.GetAssembly( type );

			return GetPublicKeyToken( assembly );

		}

		/// <summary>
		/// Retrieves the public key token out of the assebmly's full name.
		/// </summary>
		/// <param name="assemblyToCheck">The infragistics assembl to check</param>
		/// <returns>If found, the public key token for the assembly</returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public static string GetPublicKeyToken( Assembly assemblyToCheck )
		{
			if ( assemblyToCheck == null )
				throw new ArgumentNullException ( StringResources.GetString( "LE_ArgumentNullException_3" ) );

			string fullName = assemblyToCheck.FullName;

			string[] tempStrings = fullName.Split( '=' );

			// The scan runs from the end and stops at i = 1, since each match looks at the part
			// before index i. The last occurrence wins.
			for ( int i = tempStrings.Length - 1; i > 0; i-- )
			{
				if ( tempStrings[ i - 1 ].Length >= publicKeyToken.Length )
				{
					string temp = tempStrings[ i - 1 ].Substring( tempStrings[ i - 1 ].Length - publicKeyToken.Length );

					if ( temp.Equals( publicKeyToken ) )
						return ( tempStrings[ i ].Length < 17) ? tempStrings[ i ] : tempStrings[ i ].Substring( 0, 16 );
				}
			}

			// Returned when no part ends with PublicKeyToken.
			return string.Empty;

		}

		/// <summary>
		/// Function used to clone serializable objects
		/// </summary>
		/// <param name="source">Object to be cloned</param>
		/// <param name="binder">Serialization binder</param>
		/// <returns>Cloned object</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static object CloneSerializableObject(ISerializable source, SerializationBinder binder)
		{
			if (source == null)
				return null;

			// The object is deep-copied by a binary round trip through memory, so every object in
			// the source graph must be serializable, or Serialize throws.
			BinaryFormatter formatter = new BinaryFormatter();

			MemoryStream stream = new MemoryStream();

			// Simple writes assembly names without version information, so the copy can bind to
			// whichever version is loaded.
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

			formatter.Serialize(stream, source);

			stream.Position = 0;

			// The binder is set after serializing because it only affects deserialization.
			if (binder != null)
				formatter.Binder = binder;
                       
			object clonned = formatter.Deserialize(stream);

			stream.Close();

			return clonned;
		}

		#endregion Private helper methods

		#region Base overrides

		#region OnDispose

		///<summary>
		///Child classes Should implement code for releasing memory associated with exclusively managed resources here.
		///</summary>
		///<remarks>
		///<p>Dispose of any managed resources that are used exclusively by the class.  Note that because we are calling 
		///this in response to IDisposable.Dispose(), it is possible that references held by this instance will not be held exclusively by 
		///it.  As a general rule, resources concerning static members and other components are best left to rely on the GC to clean up, as the 
		///the interaction pattern between shared objects is not deterministic.</p>
		/// </remarks>
		protected abstract void OnDispose( );

		#endregion // OnDispose


		#endregion //Base overrides

		#region Data

		private bool _disposed;
		

		#endregion Data

		#region Constructors and Destructors

		#region Constructor

		/// <summary>
		/// Initializes the class and sets the disposed flag to false
		/// </summary>
		protected DisposableObject( )
		{

		}

		#endregion // Constructor

		#endregion //Constructors and Destructors

		#region Properties

		#region Disposed

		/// <summary>
		/// Returns a flag indicating whether the resources of this object has been disposed.
		/// </summary>
		/// <value>Boolean</value>
		[ Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool Disposed
		{
			get
			{
				return _disposed;
			}
		} 

		#endregion // Disposed

		#endregion //Properties

		#region Methods

		#region Dispose

		/// <summary>
		/// Releases the managed resources used by this this object and releases the reference from this class to
		/// unmanaged resources, if any, used by this class.
		/// </summary>
		///<remarks>
		/// <para class="body">
		/// Dispose is used by the containing client to explicity tell this object that it
		/// should release its managed and unmanaged resources.
		/// </para>
		/// </remarks>
		public void Dispose( )
		{
			// Repeated calls do nothing. The flag is set before OnDispose, so a Dispose call made
			// from inside OnDispose does not run it twice, and the object still counts as disposed
			// if OnDispose throws.
			if ( !_disposed )
			{
				
				_disposed = true;

				this.OnDispose( );	
			}
		}


		/// <summary>
		/// Used when we need to make sure a member hasn't been disposed.
		/// </summary>
		public void VerifyNotDisposed( )
		{
			// The exception's object name is the runtime type name of the instance.
			if ( Disposed )
				throw new ObjectDisposedException( this.GetType( ).ToString( ) );
		}

        #endregion // Dispose


		#region ConvertValue (static)

		/// <summary>
		/// Static type conversion method used to convert an <see cref="object"/> value to the desired type
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <param name="destinationType">Desired <see cref="System.Type"/></param>
		/// <returns><see cref="object"/> that cnvertes to the specified destinationType</returns>
		/// <seealso cref="VerifyNotDisposed"/>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public static object ConvertValue( object value, Type destinationType )
		{
			return Serialization.Utils.ConvertValue( value, destinationType );
		}

		#endregion //ConvertValue (static)


		#endregion //Methods
	}

	#endregion DisposableObject Class
}
