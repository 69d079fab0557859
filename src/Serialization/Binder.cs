#region Using directives

using System;
using System.Reflection;
using System.Resources;

#endregion

namespace Infragistics.Shared.Serialization
{
	#region Binder Class

	/// <summary>
	/// Bind to the Type class when serializing, in order to allow consumers to determine how 
	/// a type should be un-serialized (i.e. the extraction select its Name, Assembly Qualified Name
	/// or Full Name).
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// When serializing objects with un-serializable data (i.e. templates or any object that encloses
	/// a reference to that object, for that matter), you would assign an instance of this class to
	/// either the inherited Binder property on the SubObjectBase class or the Binder property on the
	/// Serializer class (when you are working directly with an instance of this class).
	/// </p>
	/// <p class="body">
	/// When the type cannot be resolved from the given assembly, the loaded assemblies are searched
	/// for a type with the same full name.
	/// </p>
    /// <p class="body">
    /// The assembly string will check for entries whose name starts with the text Infragistics.Shared
    /// and change to use the assembly from the current installation in order to be able to deserialize between versions
    /// </p>
	/// <seealso cref="Infragistics.Shared.SubObjectBase.Binder"/>
	/// <seealso cref="Infragistics.Shared.Serialization.Serializer.Binder"/>
	/// </remarks>
	[ System.Runtime.InteropServices.ComVisible( false ) ]
	public class Binder : System.Runtime.Serialization.SerializationBinder
	{
        /// <summary>
		/// Implementation of base abstract method that is called when a type is deserialized and 
		/// returns the resolved Type.
		/// </summary>
		/// <param name="assemblyName">The name of the assembly</param>
		/// <param name="typeName">The full type name.</param>
		public override Type BindToType( string assemblyName, string typeName ) 
		{
            Type type = null;

            // A null assembly name, or one starting with Infragistics.Shared, is redirected to the
            // assembly that holds SubObjectBase. This lets data written by another version bind to
            // the one that is loaded.
            if (assemblyName == null || assemblyName.StartsWith("Infragistics.Shared"))
            {
                try
                {
                    assemblyName = typeof(SubObjectBase).Assembly.FullName;
                }
                catch
                {
                    assemblyName += ".v2";
                }
            }
            else
		    {
                // For other assemblies, loaded assemblies are matched by simple name only, so
                // version, culture and key are ignored. The first match in load order is returned.
                Type resolvedType = null;

                Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                string simpleName = new AssemblyName(assemblyName).Name;

                foreach (Assembly assembly in loadedAssemblies)
                {
                    resolvedType = FindTypeInAssembly(assembly, simpleName, typeName);

                    if (resolvedType != null)
                        return resolvedType;
                }							
            }
            
            // A failure to resolve or load the type is swallowed here. A null result falls through
            // to the search below.
            try
            {
                type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
            }
            catch { }

            // As a last resort, any loaded assembly with a type of the same full name is used,
            // whatever that assembly's name.
            if (type == null)
            {
                Type resolvedType = null;

                Assembly[] loadedAssemblies
                    = AppDomain.CurrentDomain.GetAssemblies();

                foreach (Assembly assembly in loadedAssemblies)
                {
                    resolvedType = FindTypeInAssembly(assembly, null, typeName);

                    if (resolvedType != null)
                        return resolvedType;
                }
            }		
            return type;
		}

		private Type FindTypeInAssembly(Assembly currentAssembly, string assemblyName, string typeName)
		{
            // A null assemblyName matches every assembly.
            if (assemblyName == null || currentAssembly.GetName().Name == assemblyName)
            {
                Type[] types;
                try
                {
                    // An assembly whose types cannot all be loaded is skipped entirely rather than
                    // partly searched.
                    types = currentAssembly.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    return null;
                }

                foreach (Type type in types)
                {
                    // Type.FullName uses '+' for nested types, so a nested typeName must be
                    // written in that form to match.
                    if (type.FullName == typeName)
                        return type;
                }
            }
			return null;
		}
	}
	#endregion Binder Class
}
