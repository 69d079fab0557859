using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Globalization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Infragistics.Win;
using System.Collections;
using System.Runtime.InteropServices;


namespace Infragistics.Shared
{
	#region PrimitiveTypeUITypeEditor


    /// <summary>
    /// Class that is used to provide a drop-down style editing 
    /// interface to allow the user to select the desired primitive
    /// type for the specified value.
    /// </summary>
	[ComVisible(false)]
    public class PrimitiveTypeUITypeEditor : UITypeEditor
    {
        #region Static Fields



        /// <summary>
        /// The array order is the order shown in the dropdown. The first entry has no Type and
        /// stands for a null value. Each string is a resource key for the caption, and the icon is
        /// the embedded resource named after Type.Name plus ".bmp".
        /// </summary>
        private static TypeEntry[] primitiveTypeInfos = new TypeEntry[]
            {
                new TypeEntry( null,				"TypeDesc_Null" ),
                new TypeEntry( typeof(DBNull),		"TypeDesc_DBNull" ),
                new TypeEntry( typeof(System.Int16),	"TypeDesc_I16" ),
                new TypeEntry( typeof(System.UInt16),		"TypeDesc_U16" ),
                new TypeEntry( typeof(System.Int32),	"TypeDesc_I32" ),
                new TypeEntry( typeof(System.UInt32),		"TypeDesc_U32" ),
                new TypeEntry( typeof(System.Int64),	"TypeDesc_I64" ),
                new TypeEntry( typeof(System.UInt64),		"TypeDesc_U64" ),
                new TypeEntry( typeof(System.Boolean),	"TypeDesc_Boolean" ),
                new TypeEntry( typeof(System.Byte),		"TypeDesc_Byte" ),
                new TypeEntry( typeof(System.SByte),		"TypeDesc_SByte" ),
                new TypeEntry( typeof(System.Char),		"TypeDesc_Char" ),
                new TypeEntry( typeof(System.Decimal),		"TypeDesc_Decimal" ),
                new TypeEntry( typeof(System.DateTime),		"TypeDesc_DateTime" ),
                new TypeEntry( typeof(System.Double),		"TypeDesc_Double" ),
                new TypeEntry( typeof(System.Single),		"TypeDesc_Single" ),
                new TypeEntry( typeof(System.String),		"TypeDesc_String" )
            };
		
		#endregion // Static Fields

		#region Private Vars

		/// <summary>
		/// The editor service is kept in a field so that OnClick can close the dropdown while
		/// DropDownControl is still waiting.
		/// </summary>
		private System.Windows.Forms.Design.IWindowsFormsEditorService fed = null;

		#endregion // Private Vars

		#region EditValue

		/// <summary>
		/// Edits the specified object's value using the editor style indicated by GetEditStyle.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <param name="provider">An IServiceProvider that this editor can use to obtain services.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>The new value of the object. If the value of the object has not changed, this should return the same object it was passed.</returns>
        public override object EditValue(ITypeDescriptorContext	context,
										 IServiceProvider		provider,
										 object					value)
		{
			// Return the object as is if we don't have the necessary services
			//
			if ( null == context || null == context.Instance || null == provider )
				return value;

			// Get the Windows Forms editor service
			//
			this.fed = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService( typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) );

			// Without the editor service no list is built and the value is returned unchanged.
			if ( null != this.fed )
			{
				// This stays null when the value's type is not in the list, and then nothing is
				// preselected.
				TypeEntry selectedPTI = null;

				// Create a listbox with a list of items. Also get a pointer
				// to the item which corresponds to the type of the value.
				//
				DropDownListBox listbox = this.GetListBox( value, ref selectedPTI );
				// Make the height of the listbox fit its contents if they are less than the full height.
				if (listbox.PreferredHeight < listbox.Height)
					listbox.Height = listbox.PreferredHeight;

				// Show the dropdown
				//
				this.fed.DropDownControl( listbox );
                
				// If we made a valid selection, return a value of the type corresponding
				// to the selected item.
				//
				if ( listbox.SelectedItem != null && listbox.WasItemClicked )
				{
					// Only an item actually clicked changes the value. Closing the dropdown any
					// other way returns the original value.
					selectedPTI = listbox.SelectedItem as TypeEntry;

					if ( null != selectedPTI )
					{
						// The null and DBNull entries are checked before any conversion because
						// they have no type to convert to. They replace the value outright.
						if (null == selectedPTI.Type)
							value = null;
						else if (typeof (System.DBNull) == selectedPTI.Type)
							value = System.DBNull.Value;
						else if (null == value || selectedPTI.Type != value.GetType() )
						{
							bool convertFailed = true;

							// Attempt to convert the value to the new selected type.
							//
							if (null != value && typeof( char ) != selectedPTI.Type)
							{
								try
								{
									// Going through a string keeps the decimal value the user
									// sees: 0.1f converted straight to Double gives
									// 0.100000001490116, while via the string "0.1" it gives 0.1.
									// Both steps use the current culture, so the round trip is
									// consistent.
									if (typeof (double) == selectedPTI.Type && typeof (float) == value.GetType ())
									{
										value = Infragistics.Shared.Serialization.Utils.ConvertValue ( value, typeof (string), true );
										// convert to string first. singles are converted to equivalent values
										// if we were to directly convert them to type double, hence we are doing
										// the string trick.
									}

									// Use true for the stringConversionSensitiveToCurrentCulture parameter because
									// here we are converting from the UI so that's appropriate.
									// 
									value = Infragistics.Shared.Serialization.Utils.ConvertValue(value, selectedPTI.Type, true);

									// A conversion counts only if it yields exactly the selected
									// type. A null result or a different type falls back to the
									// type's default value.
									if (null != value && value.GetType () == selectedPTI.Type)
										convertFailed = false;
								}
								catch {}
							}

							// This also covers choosing a type while the value is null, which
							// gives that type's default, for example 0 for Int32.
							if (convertFailed)
								value = PrimitiveTypeUITypeEditor.CreateDefaultValue( selectedPTI.Type );
						}
					}
				}

				// DropDownControl returns only after the dropdown closes, so the list box can be
				// disposed here.
				listbox.Dispose();
			}

			// Return the resulting value
			//
			return value;
		}

		#endregion // EditValue

		#region GetEditStyle

		/// <summary>
		/// Gets the editor style used by the EditValue method.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>Always returns UITypeEditorEditStyle.DropDown.</returns>
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		#endregion // GetEditStyle

		#region GetPaintValueSupported

		/// <summary>
		/// Indicates whether the specified context supports painting a representation of an object's value within the specified context.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>true if PaintValue is implemented; otherwise, false.</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// Painting is offered only when there is a context.
			return null != context;
		}
		
		#endregion // GetPaintValueSupported

		#region PaintValue

		/// <summary>
		/// Paints a value representation within a specified context using the specified System.Drawing.Graphics drawing surface.
		/// </summary>
		/// <param name="e">A System.Drawing.Design.PaintValueEventArgs that indicates what to paint and where to paint it.</param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			// Return if we don't have any value
			//
			if ( null == e.Value )
				return;

			// The painted value is either a list entry or a real value whose type is looked up in
			// the table. Null values and unlisted types paint nothing.
			TypeEntry pti = e.Value as TypeEntry;

			if ( null == pti )
			{
				Type type = e.Value.GetType();

				// Check the PTI collection for the appropriate item
				//
				foreach ( TypeEntry loopPti in primitiveTypeInfos )
				{
					if ( type == loopPti.Type )
					{
						pti = loopPti;
						break;
					}
				}	// foreach...

				if ( null == pti )
					return;
			}

			PaintImage_( pti, e.Bounds, e.Graphics );
		}
		
		#endregion // PaintValue

        #region GetListBox

        /// <summary>
        /// Creates the ListBox containing the list of supported types and which item to select.
        /// </summary>
        /// <param name="val">Underlying value of the prop.</param>
        /// <param name="selectedPTI">The primitive type info to select. When this method returns, 
        /// contains the PTI corresponding to the value <paramref name="val"/>.</param>
        /// <returns>The list box to select.</returns>
        private Infragistics.Win.DropDownListBox GetListBox( object val, ref TypeEntry selectedPTI )
        {
            object[] ptis = this.GetPrimitiveTypes_( val, ref selectedPTI );

            Infragistics.Win.DropDownListBox list = new Infragistics.Win.DropDownListBox( ptis, selectedPTI, false );

            // Clicking an item closes the dropdown, which lets DropDownControl in EditValue
            // return.
            list.Click += new EventHandler( this.OnClick );
			// Need to set ownerdraw on the list box so our UI Type Editors may
			// look consistent on other platforms as well.
			//
			list.DrawItem += new DrawItemEventHandler( this.OnDrawItem );
			// Owner draw is fixed height, so every row uses the ItemHeight set in
			// InitializeListBox.
			list.DrawMode = DrawMode.OwnerDrawFixed;
			// This runs after the draw setup, so derived classes can override row height or other
			// properties.
			this.InitializeListBox( list );

            return list;
		}

        #endregion // GetListBox

        #region CreateDefaultValue

        /// <summary>
        /// Each listed type gets zero, false, 'a', DateTime.MinValue or an empty string. Null and
        /// unlisted types give null.
        /// </summary>
        internal static object CreateDefaultValue( Type type )
		{
			object newValue = null;

			if (typeof (System.DBNull) == type)
				newValue = System.DBNull.Value;
			else if (typeof (System.Int16) == type)
				newValue = (Int16)0;
			else if (typeof (System.Int32) == type)
				newValue = (Int32)0;
			else if (typeof (System.Int64) == type)
				newValue = (Int64)0;
			else if (typeof (System.UInt16) == type)
				newValue = (UInt16)0;
			else if (typeof (System.UInt32) == type)
				newValue = (UInt32)0;
			else if (typeof (System.UInt64) == type)
				newValue = (UInt64)0;
			else if (typeof (System.Boolean) == type)
				newValue = false;
			else if (typeof (System.Byte) == type)
				newValue = (Byte)0;
			else if (typeof (System.SByte) == type)
				newValue = (SByte)0;
			else if (typeof (System.Char) == type)
				newValue = 'a';
			else if (typeof (System.Decimal) == type)
				newValue = (Decimal)0;
			else if (typeof (System.DateTime) == type)
				// The min value is probably best default value for the DateTime.
				//
				newValue = DateTime.MinValue;
			else if (typeof (System.Double) == type)
				newValue = (Double)0;
			else if (typeof (System.Single) == type)
				newValue = (Single)0;
			else if (typeof (System.String) == type)
				newValue = String.Empty;
			else
				newValue=null;
			return newValue;
		}

		#endregion // CreateDefaultValue


		#region Private Methods

        #region GetPrimitiveTypes_

        private object[] GetPrimitiveTypes_(object val,  ref TypeEntry selectedPTI )
		{
			Type type = null;
			
			if (null != val)
				type = val.GetType ();


			// Create a list of the TypeEntry objects that are supported
			// and return it as an array.
			//

			System.Collections.ArrayList ptis = new System.Collections.ArrayList( primitiveTypeInfos.Length );

			foreach ( TypeEntry pti in primitiveTypeInfos )
			{
				// See if we should add it
				if ( this.IsTypeSupported( pti.Type ) )
				{
					ptis.Add( pti );

					// A null value has a null type and so matches the first entry. A null value
					// therefore preselects the null item.
					if (pti.Type == type)
						selectedPTI = pti;
				}
			}

			// The array is typed as object[] because the list box takes object items.
			return ( ptis.ToArray( typeof( object ) ) ) as object[];
		}

        #endregion // GetPrimitiveTypes_

		#region InitializeListBox

		/// <summary>
		/// Initializes the listbox (sets up necessary properties etc...).
		/// </summary>
		/// <param name="listbox"></param>
		protected virtual void InitializeListBox( System.Windows.Forms.ListBox listbox )
		{
			// With 18-pixel rows the icon box in OnDrawItem is 20 by 16 pixels.
			listbox.ItemHeight = 18;
		}

		#endregion // InitializeListBox

		#region IsTypeSupported

		/// <summary>
		/// Determines whether the specified type is supported.
		/// </summary>
		/// <param name="type"></param>
		protected virtual bool IsTypeSupported( Type type )
		{
			return true;
		}

		#endregion // IsTypeSupported
		#region OnDrawItem

		/// <summary>
		/// Called to draw an item in the listbox.
		/// </summary>
		/// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnDrawItem( object sender, System.Windows.Forms.DrawItemEventArgs e )
		{
			System.Windows.Forms.ListBox list = sender as System.Windows.Forms.ListBox;

			if ( null == list )
				return;

			e.DrawBackground();

			TypeEntry pti = (TypeEntry)list.Items[e.Index];

			// Create imagebox
			//
			Size size = new Size( 20, e.Bounds.Height - 2 );
			// For an 18-pixel row at x = 0, the box is 20×16 at (1,1), and the text starts at x =
			// 22.
			Rectangle rect = new Rectangle( e.Bounds.Location, size );
			rect.Offset(1,1);
			this.PaintImage_( pti, rect, e.Graphics );

			// Draw text
			//
			StringFormat sf = new StringFormat( StringFormatFlags.NoWrap );
			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Near;
			string text = pti.ToString();

			Brush brush = new SolidBrush( e.ForeColor );
			Rectangle textRect = new Rectangle( rect.Right+1, e.Bounds.Top, e.Bounds.Width-(rect.Right+1), e.Bounds.Height );
			e.Graphics.DrawString( text, e.Font, brush, textRect, sf );

			// Cleanup
			//
			brush.Dispose();
			sf.Dispose();

			// The focus rectangle is drawn last so that it sits on top of the icon and text.
			if ( 0 != ( e.State & DrawItemState.Focus ) )
				e.DrawFocusRectangle();
		}

		#endregion // OnDrawItem

		#region OnClick

		private void OnClick( Object sender, System.EventArgs e )
		{
			if ( null != this.fed )
				this.fed.CloseDropDown();
		}

		#endregion // OnClick

		#region PaintImage_

		private void PaintImage_( TypeEntry pti, Rectangle bounds, Graphics g )
		{
			System.Drawing.Image image = pti.Image;

			if ( null == image )
				return;

			// Create background of the image
			//
			GraphicsPath path = new GraphicsPath();
			Rectangle inflatedRect = bounds;
			// The gradient path is 10 pixels wider and 7 pixels taller than the box on each side,
			// so a 20×16 box gets a 40×30 path. Only the inner part is filled, so the edges never
			// reach full ControlDark.
			inflatedRect.Inflate( 10, 7 );
			path.AddRectangle( inflatedRect );
			PathGradientBrush brush = new PathGradientBrush( path );
			brush.CenterColor = SystemColors.ControlLight;
			brush.SurroundColors = new Color[] { SystemColors.ControlDark };
			brush.CenterPoint = new Point( bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2 );
			g.FillRectangle( brush, bounds );

			// Cleanup
			//
			brush.Dispose();
			path.Dispose();

			// Create an image attributes to use for drawing the outer image
			//
            System.Drawing.Imaging.ColorMap[] cMaps = new System.Drawing.Imaging.ColorMap[2];
			// Magenta pixels in the bitmaps become transparent. Black becomes ControlText, so the
			// glyph follows the system colors.
			cMaps[0] = new System.Drawing.Imaging.ColorMap();
			cMaps[0].NewColor = Color.Transparent;
			cMaps[0].OldColor = Color.Magenta;

			cMaps[1] = new System.Drawing.Imaging.ColorMap();
			cMaps[1].NewColor = SystemColors.ControlText;
			cMaps[1].OldColor = Color.Black;

			ImageAttributes ia = new ImageAttributes();
			ia.SetRemapTable( cMaps );

			// Determine where the image is supposed to be drawn.
			//
			Rectangle destRect = new Rectangle( bounds.Location, image.Size );
			// The image is centered in the bounds. A 16-pixel image in a 20-pixel box moves right
			// by 2, and an image larger than the box gets a negative offset.
			if ( bounds.Width != destRect.Width )
				destRect.X += ( bounds.Width - destRect.Width ) / 2;
			if ( bounds.Height != destRect.Height )
				destRect.Y += ( bounds.Height - destRect.Height ) / 2;

			// Draw
			//
			g.DrawImage( image, destRect, 
						 0, 0, image.Width, image.Height, 
						 System.Drawing.GraphicsUnit.Pixel, ia );

			ia.Dispose();
		}

		#endregion // PaintImage_

		#endregion // Private Methods


		#region TypeEntry


		/// <summary>
		/// Class that is used to contain the type and the image for it.
		/// </summary>
		private class TypeEntry
		{
			#region Private Variables

			private Type	type			= null;
			private string	toString		= null;
			private string	descResName		= null;
			private System.Drawing.Image image			= null;

			#endregion Private Variables

			#region Constructor

			internal TypeEntry( Type type, string descriptionResourceName )
			{
				this.type = type;
				this.descResName = descriptionResourceName;
			}

			#endregion Constructor

			#region Type

			internal Type Type
			{
				get
				{
					return this.type;
				}
			}

			#endregion Type

			#region Image

			internal System.Drawing.Image Image
			{
				get
				{
					// Cache it
					//
					if ( null == this.image && null != this.type )
					{
						// The resource name is resolved relative to TypeEntry's namespace. The
						// entry for a null value has no type and therefore no image.
						System.IO.Stream stream = typeof(TypeEntry).Module.Assembly.GetManifestResourceStream(typeof(TypeEntry), this.type.Name + ".bmp");
						if( stream != null )
							this.image = System.Drawing.Image.FromStream( stream );
					}

					return this.image;
				}
			}

			#endregion Image

			#region ToString

			public override string	ToString()
			{
				// The caption is computed once and cached. A missing resource or a lookup
				// exception falls back to the type name, or "(null)" for the null entry.
				if ( null == this.toString )
				{
					try
					{
						this.toString = StringResources.GetString( this.descResName );
					}
					catch {}

					if ( null == this.toString )
					{
						if ( this.type != null )
							this.toString = this.type.Name;
						else
							this.toString = "(null)";
					}
				}

				return this.toString;
			}

			#endregion ToString
		}

		#endregion TypeEntry



	}

	#endregion // PrimitiveTypeUITypeEditor

	#region PrimitiveTypeConverter

	/// <summary>
	/// TypeConverter for primitive types
	/// </summary>
	public sealed class PrimitiveTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context,
			Type sourceType)
		{
			if(sourceType == typeof (string))
				return true;

			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context,
			Type destinationType)
		{
			if(destinationType == typeof (string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

        /// <summary>
        /// Converts the given value to the type of this converter.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns>Underlying value of the prop.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context,
			CultureInfo culture,
			object value)
		{
			// The target type comes from the property's current value, not from the converter.
			// Without a context, instance or property descriptor there is no target type, so the
			// input is returned unchanged.
			if ( null == context || null == context.Instance || null == context.PropertyDescriptor )
				return value;

			object originalVal = context.PropertyDescriptor.GetValue( context.Instance );

			// When the property is currently null, an empty string keeps it null. A non-empty
			// string is returned as the string itself, so the property then holds a String.
			if (originalVal == null)
			{
				if (value == null)
					return value;

				if (value is string)
				{
					if( ((string)value).Length < 1)
						return originalVal;
					else
						return value;
				}
			}

			// A DBNull property accepts only null or DBNull. Any other input, including text,
			// leaves it at DBNull.
			if (originalVal == System.DBNull.Value)
			{
				if (value == null || value == System.DBNull.Value )
					return value;
				
				return originalVal;
			}

			// Empty text resets the property to its type's default. For example, an Int32 property
			// becomes 0 and a DateTime property becomes DateTime.MinValue.
			if ( value is string && ((string)value).Length < 1 )
				return PrimitiveTypeUITypeEditor.CreateDefaultValue( originalVal.GetType() );
               
			// Catch exceptions and return original value.
			//
			try
			{
                // A failed conversion keeps the old value. For an Int32 property holding 5, "abc"
                // returns 5 and "12" returns 12, parsed with the given culture.
                return Infragistics.Shared.Serialization.Utils.ConvertValue(value, originalVal.GetType(), culture);
            }
			catch
			{
				return originalVal;
			}

		}
		
		public override object ConvertTo(ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			if ( null == destinationType )
				throw new ArgumentNullException( StringResources.GetString( "LE_ArgumentNullException_173" ) );

			object ret;
			
			if (destinationType  == typeof (string))
			{
				// Null and DBNull must produce different text so that ConvertFrom can tell them
				// apart. Null maps to "", which ConvertFrom reads back as null or a default;
				// DBNull maps to the DBNullLiteral resource.
				if (value == null)
                {
                    // return an empty string. This corresponds to the null prop value.
                    //
                    return string.Empty;
                }
                
                if (value == null || value == System.DBNull.Value) 
					return StringResources.GetString("DBNullLiteral");

                // Use the Utils.ConvertValue method to do the actual conversion.
                try { ret = Infragistics.Shared.Serialization.Utils.ConvertValue(value, destinationType, culture); }
                catch { ret = value.ToString(); }
			}
			else
                // Call the base class.
                //
                return base.ConvertTo(context, culture, value, destinationType);

			return ret;
		}
	}
	#endregion // PrimitiveTypeConverter

	#region ResourceCustomizer
	/// <summary>
	/// An object that is used to customize the localized strings.
	/// Used by the Infragistics.Shared.Resources.Customizer.
	/// </summary>
	[ComVisible(false)]
	public sealed class ResourceCustomizer
	{
		#region Private Vars

		private System.Collections.Hashtable customizedStrings = null;

		#endregion Private Vars

		#region Properties

		#region Private Properties

		private System.Collections.Hashtable CustomizedStrings
		{
			get
			{
				// The table is created on first use, so a customizer that is never written to
				// allocates nothing.
				if ( null == this.customizedStrings )
					this.customizedStrings = new System.Collections.Hashtable();

				return this.customizedStrings;
			}
		}

		#endregion Private Properties

		#endregion Properties

		#region Methods

		#region GetCustomizedString
		/// <summary>
		/// Returns the customized version of the specified resource string or null if one has not
		/// been specified.
		/// </summary>
		/// <param name="name">The name of the resource to customize.</param>
		/// <returns>The customized version of the specified resource string or null if one has not
		/// been specified.</returns>
		public string GetCustomizedString ( string name )
		{
			if ( this.CustomizedStrings.Contains( name ) )
				return this.CustomizedStrings[ name ] as string;

			return null;
		}
		#endregion GetCustomizedString

		#region ResetAllCustomizedStrings
		/// <summary>
		/// Resets all of the customized string to their <b>null</b> values.
		/// </summary>
		public void ResetAllCustomizedStrings() 
		{
			// If the table was never created there is nothing to clear. Going through the field
			// instead of the property avoids allocating an empty table.
			if ( null != this.customizedStrings )
				this.customizedStrings.Clear();
		}
		#endregion ResetAllCustomizedStrings

		#region ResetCustomizedString
		/// <summary>
		/// Resets the customized version of the specified resource string to the <b>null</b>
		/// value.
		/// </summary>
		/// <param name="name">The name of the customized resource string.</param>
		public void ResetCustomizedString ( string name ) 
		{
			this.SetCustomizedString( name, null );
		}
		#endregion ResetCustomizedString

		#region SetCustomizedString
		/// <summary>
		/// Sets the customized version of the specified resource string. To reset a resource string
		/// to its default English version, use either <b>ResetCustomizedString</b> or set this parameter
		/// to <b>null</b>.
		/// </summary>
		/// <param name="name">The name of the customized resource string.</param>
		/// <param name="customizedText">The value of the customized resource string.</param>
		public void SetCustomizedString ( string name, string customizedText )
		{
			// The old entry is removed first because Hashtable.Add throws on an existing key. A
			// null text leaves the entry removed, which is how a reset works. The name must not be
			// null, since Hashtable rejects null keys.
			if ( this.CustomizedStrings.Contains( name ) )
				this.CustomizedStrings.Remove( name );

			if ( null != customizedText )
				this.CustomizedStrings.Add( name, customizedText );
		}
		#endregion SetCustomizedString


		#endregion Methods

	}
	#endregion // ResourceCustomizer
}

internal class CustomizerHolder
{
    /// <summary>
    /// A single shared instance serves both Resources.Customizer and StringResources.
    /// Customizations made through the public property therefore affect every customized lookup.
    /// </summary>
    internal static readonly Infragistics.Shared.ResourceCustomizer customizer = new Infragistics.Shared.ResourceCustomizer();


}
namespace Infragistics.Shared
{
	#region Resources
	/// <summary>
    /// Public class that provides access to the resource manager and
    /// methods to easily retrieve and modify individual strings.
    /// </summary>
	[ComVisible(false)]
	public sealed class Resources
	{
		private Resources()
		{
		}

		#region Public Properties

			#region Customizer
		/// <summary>
		/// Returns the customizer object that is used to perform customization of the 
		/// resource strings.
		/// </summary>
		public static ResourceCustomizer Customizer
		{
			get
			{
				return CustomizerHolder.customizer;
			}
		}
			#endregion Customizer

		#endregion Public Properties
	}
	#endregion Resources

	#region StringResources

	/// <summary>
	/// Internal class that provides access to the resource manager.
	/// </summary>
	internal sealed class StringResources
	{
		#region Vars

		// Single instance of the manager
		//
		static private StringResources SingleInstance = null;

		// The resource manager
		//
		private System.Resources.ResourceManager resourceManager = null;

		#endregion // Vars

		#region Constructor

		/// <summary>
		/// Constructor. Made private so the Singleton design pattern can be enforced. 
		/// </summary>
		private StringResources()
		{
			this.resourceManager = 
					new System.Resources.ResourceManager( ResourceConstants.StringsResourceName, this.GetType().Assembly );
		}
		#endregion Constructor

		#region GetResourceManager_

		/// <summary>
		/// Returns the single instance of the resource manager.
		/// </summary>
		private static StringResources GetResourceManager_()
		{
			if ( SingleInstance == null )
			{
				Type type = typeof( StringResources );
				// This is double-checked locking on the type object. The inner null test stops two
				// threads from each creating a ResourceManager.
				System.Threading.Monitor.Enter( type );
				try
				{
					if ( SingleInstance == null )
						SingleInstance = new StringResources();
				}
				finally
				{
					System.Threading.Monitor.Exit( type );
				}
			}

			return SingleInstance;
		}

		#endregion GetResourceManager_

		#region Public Methods

		#region GetString
		/// <summary>
		/// Returns a localized resource string.
		/// </summary>
		/// <param name="name">The name of the resource</param>
		/// <returns>The localized resource string</returns>
		public static string GetString ( string name )
		{ 
			return StringResources.GetStringCulture( null, name );
		}
		#endregion GetString

		#region GetFormattedString

		/// <summary>
		/// Returns a localized resource string and formats the
		/// error message with the supplied parameters.
		/// </summary>
		/// <param name="name">The name of the resource</param>
		/// <param name="args">
		/// The parameters that correspond to the format items in the resource string.
		/// </param>
		/// <returns>A resource string and formats the error message with the supplied parameters.</returns>
		public static string GetFormattedString ( string name, params object[] args )
		{
			return StringResources.GetFormattedStringCulture( null, name, args );
		}
		#endregion GetFormattedString

		#region GetStringCulture

		/// <summary>
		/// Returns a localized resource string for the specified culture.
		/// </summary>
		/// <param name="culture">The culture object used to find the appropriate resource</param>
		/// <param name="name">The name of the resource</param>
		/// <returns>A localiazed resource string for the specified culture.</returns>
		public static string GetStringCulture ( System.Globalization.CultureInfo culture, string name )
		{
			// Null arguments mean no string.Format call is made.
			return StringResources.GetFormattedStringCulture( culture, name, null );
		}
		#endregion GetStringCulture

		#region GetFormattedStringCulture

		/// <summary>
		/// Returns a localized resource string for the specified culture.
		/// as well as parameters.
		/// </summary>
		/// <param name="culture">The culture object used to find the appropriate resource</param>
		/// <param name="name">The name of the resource</param>
		/// <param name="args">
		/// The parameters that correspond to the format items in the resource string.
		/// </param>
		/// <returns>A localized resource string for the specified culture and parameters array.</returns>
		public static string GetFormattedStringCulture ( System.Globalization.CultureInfo culture, 
			string name, params object[] args )
		{
			return StringResources.GetString_( true, culture, name, args );
		}
		#endregion GetFormattedStringCulture

		#region GetString_

		private static string GetString_ ( bool customized, System.Globalization.CultureInfo culture, 
			string name, params object[] args )
		{
			// Get the resource string from the resource manager
			//
			string s = null;

			// Check if it the string was customized
			//
			if ( customized )
				s = CustomizerHolder.customizer.GetCustomizedString( name );

			// If one wasn't found, then look for it in the resources
			//
			if ( null == s )
			{
				// Get the single instance of the resource manager class - this is necessary
				//
				StringResources rm = StringResources.GetResourceManager_();

				// If the resource manager is null, then cleanup and return null
				//
				if ( null == rm )
					return null;

				// Retrieve the resource string from the resource manager
				//
				s = rm.resourceManager.GetString( name, culture );
			}

			// If there are parameters, then apply them using the format capability
			//
			if ( args != null && args.Length > 0 )
				s = string.Format( s, args );

			// Return the localized string
			return s;
		}
		#endregion GetString_

		#region GetLocalizedString
		/// <summary>
		/// Returns the uncustomized version of the resource string.
		/// </summary>
		/// <param name="name">The name of the resource</param>
		/// <returns>The uncustomized version of the resource string</returns>
		public static string GetLocalizedString ( string name )
		{ 
			// The uncustomized lookup is used by the localized attributes below. Category,
			// description and property page captions therefore ignore ResourceCustomizer entries.
			return StringResources.GetLocalizedStringCulture( null, name );
		}
		#endregion GetLocalizedString

		#region GetLocalizedFormattedString

		/// <summary>
		/// Returns the uncustomized version of the resource string and formats the
		/// error message with the supplied parameters.
		/// </summary>
		/// <param name="name">The name of the resource</param>
		/// <param name="args">
		/// The parameters that correspond to the format items in the resource string.
		/// </param>
		/// <returns>An uncustomized version of the resource string and formats the error message with the supplied parameters.</returns>
		public static string GetLocalizedFormattedString ( string name, params object[] args )
		{
			return StringResources.GetLocalizedFormattedStringCulture( null, name, args );
		}
		#endregion GetLocalizedFormattedString

		#region GetLocalizedStringCulture

		/// <summary>
		/// Returns the uncustomized version of the resource string for the specified culture.
		/// </summary>
		/// <param name="culture">The culture object used to find the appropriate resource</param>
		/// <param name="name">The name of the resource</param>
		/// <returns>The uncustomized version of the resource string for the specified culture.</returns>
		public static string GetLocalizedStringCulture ( System.Globalization.CultureInfo culture, string name )
		{
			return StringResources.GetLocalizedFormattedStringCulture( culture, name, null );
		}
		#endregion GetLocalizedStringCulture

		#region GetLocalizedFormattedStringCulture

		/// <summary>
		/// Returns the uncustomized version the localized resource string for the specified culture.
		/// as well as parameters.
		/// </summary>
		/// <param name="culture">The culture object used to find the appropriate resource</param>
		/// <param name="name">The name of the resource</param>
		/// <param name="args">
		/// The parameters that correspond to the format items in the resource string.
		/// </param>
		/// <returns>
		/// The uncustomized version of the localized resource string for the specified culture 
		/// and parameters array.
		/// </returns>
		public static string GetLocalizedFormattedStringCulture ( System.Globalization.CultureInfo culture, 
			string name, params object[] args )
		{
			return StringResources.GetString_( false, culture, name, args );
		}
		#endregion GetLocalizedFormattedStringCulture

		#region GetObject
		
		/// <summary>
		/// Returns the resource object for the specified name.
		/// </summary>
		/// <param name="name">The name of the resource object to return.</param>
		/// <returns>The localized resource object.</returns>
		public static object GetObject ( string name )
		{
			return StringResources.GetObjectCulture( null, name );
		}
		#endregion GetObject

		#region GetObjectCulture
		
		/// <summary>
		/// Returns the resource object for the specified name and culture.
		/// </summary>
		/// <param name="culture">The CultureInfo object to use when retrieving the resource.</param>
		/// <param name="name">The name of the resource object to return.</param>
		/// <returns>The localized resource object.</returns>
		public static object GetObjectCulture ( System.Globalization.CultureInfo culture, string name )
		{
			StringResources rm = StringResources.GetResourceManager_();

			// If the resource manager is null, then cleanup and return null
			//
			if ( null == rm )
				return null;

			return rm.resourceManager.GetObject( name, culture );
		}
		#endregion GetObjectCulture

		#endregion Public Methods
	}
	#endregion StringResources
}

namespace Infragistics.Shared
{
	#region LocalizedCategoryAttribute
	/// <summary>
	/// Inherits from the CategoryAttribute class so that the category attribute
	/// can be localized.  Instead of passing a literal, the Category attribute is passed
	/// the resource id.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple=false)]
	internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
	{
		#region Constructor
		/// <summary>
		/// Constructor for the LocalizedCategoryAttribute class.
		/// </summary>
		/// <param name="category">The resource string for the resource manager to retrieve.</param>
		public LocalizedCategoryAttribute ( string category ) : base( category )
		{
		}
		#endregion Constructor

		#region GetLocalizedString
		/// <summary>
		/// Returns the localized string for the value.
		/// </summary>
		/// <param name="value">The resource string specified in the constructor.</param>
		/// <returns>The localized string representation of the resource string specified in the constructor.</returns>
		protected override string GetLocalizedString( string value ) 
		{
			return StringResources.GetLocalizedString( value );
		}

		#endregion GetLocalizedString
	}
	#endregion LocalizedCategoryAttribute

	#region LocalizedDescriptionAttribute
	/// <summary>
	/// Inherits from the DescriptionAttribute class so that the description attribute
	/// can be localized.  Instead of passing a literal, the Description attribute is 
	/// passed the resource id.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple=false)]
	internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		#region Private Variables

		// The localized description is retrieved only once per attribute
		// and cached instead of being calculated each time.
		//
		private bool alreadyRetrievedDescription = false;

		#endregion Private Variables

		#region Constructor
		/// <summary>
		/// Constructor for the LocalizedDescriptionAttribute.
		/// </summary>
		/// <param name="description">The resource string for the resource manager to retrieve.</param>
		public LocalizedDescriptionAttribute( string description ) : base( description )
		{
		}

		#endregion Constructor

		#region Description

		/// <summary>
		/// Returns the localized string using the key specified in the constructor.
		/// </summary>
		public override string Description
		{
			get
			{
				if ( ! this.alreadyRetrievedDescription )
				{
					// The flag is set before the lookup so the resource is read at most once.
					// DescriptionValue is then overwritten with the localized text, and
					// base.Description returns that text from then on.
					this.alreadyRetrievedDescription = true;
					base.DescriptionValue = StringResources.GetLocalizedString( base.Description );
				}

				return base.Description;
			}
		}

		#endregion Description
	}
	#endregion // LocalizedDescriptionAttribute

	#region UltraPropertyPageAttribute

	/// <summary>
	/// This attribute indicates a property page that can be hosted in
	/// UltraPropertyPageDialog. Since there can be more than one property page,
	/// multiple instances of this attribute are allowed.
	/// </summary>
	[ComVisible(false)]
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	public class UltraPropertyPageAttribute : System.Attribute
	{
		#region Private Variables

		private string tabCaption;
		private System.Type ultraPropControlType;
		private string ultraPropControlTypeName;

		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tabCaption">The caption to show for the tab of this property page.</param>
		/// <param name="ultraPropControlType">
		/// The type of the control to use as the property page. 
		/// The type must derive from UltraPropertyPageBase.
		/// </param>
		public UltraPropertyPageAttribute( string tabCaption, System.Type ultraPropControlType )
		{
			if ( null == ultraPropControlType )
				throw new ArgumentNullException();

			if ( !ultraPropControlType.IsSubclassOf( typeof( UltraPropertyPageBase ) ) )
				throw new ArgumentException( StringResources.GetString( "LE_ArgumentException_20" ) );

			// This constructor checks the type and turns a null caption into "". The string-name
			// constructor does neither, so there the caption may be null and
			// UltraPropertyControlType is null.
			this.tabCaption = null == tabCaption ? string.Empty : tabCaption;
			this.ultraPropControlType = ultraPropControlType;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tabCaption">The caption to show for the tab of this property page.</param>
		/// <param name="ultraPropControlType">
		/// The assembly qualified name of the type of the control to use as the property page.
		/// </param>
		public UltraPropertyPageAttribute( string tabCaption, string ultraPropControlType )
		{
			this.ultraPropControlTypeName = ultraPropControlType;
			this.tabCaption = tabCaption;
		}

		#endregion Constructor

		#region UltraPropertyControlType

		/// <summary>
		/// The type of the control used as the property page.
		/// </summary>
		public System.Type UltraPropertyControlType
		{
			get { return this.ultraPropControlType; }
		}

		#endregion UltraPropertyControlType

		#region TabCaption

		/// <summary>
		/// Caption for the tab.
		/// </summary>
		public virtual string TabCaption
		{
			get { return this.tabCaption; }
		}

		#endregion TabCaption

		#region PropertyPageTypeName

		internal string PropertyPageTypeName
		{
			get
			{
				// The two forms differ: a Type gives FullName without the assembly, while the
				// string form is returned exactly as it was passed.
				if ( null != this.ultraPropControlType )
					return this.ultraPropControlType.FullName;

				return this.ultraPropControlTypeName;
			}
		}

		#endregion PropertyPageTypeName
	}

	#endregion UltraPropertyPageAttribute

	#region LocalizedPropertyPageAttribute

	/// <summary>
	/// This class can be used to indicate property pages that can be hosted in
	/// UltraPropertyPageDialog (see the class for more information).
	/// Since there can be more than one property pages, this attribute extends
	/// System.Attribute and allows multiple.
	/// </summary>
    [AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	internal sealed class LocalizedPropertyPageAttribute : UltraPropertyPageAttribute
	{
		#region Constructor
		/// <summary>
		/// Constructor for the LocalizedPropertyPageAttribute.
		/// </summary>
		/// <param name="tabCaption">
		/// Specifies that what caption to show for the tab for this property page 
		/// control in the UltraPropertyPageDialog property dialog. The caption is
		/// resource string specified and will be retrieved from the resource
		/// using the resource manager.
		/// </param>
		/// <param name="ultraPropControlType">
		/// Specifies the the type of the control to use as the specified property page. 
		/// The type must derive from UltraPropertyPageBase.
		/// </param>
		public LocalizedPropertyPageAttribute ( string tabCaption, 
			System.Type ultraPropControlType ) : base( tabCaption, ultraPropControlType ) 
		{
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tabCaption">
		/// Specifies that what caption to show for the tab for this property page 
		/// control in the UltraPropertyPageDialog property dialog. The caption is
		/// resource string specified and will be retrieved from the resource
		/// using the resource manager.
		/// </param>
		/// <param name="ultraPropControlType">
		/// Specifies the the assembly qualified name of the type of the control to 
		/// use as the specified property page. The type must derive from 
		/// UltraPropertyPageBase.
		/// </param>
		public LocalizedPropertyPageAttribute ( string tabCaption, 
			string ultraPropControlType ) : base( tabCaption, ultraPropControlType ) 
		{
		}

		#endregion Constructor	

		#region TabCaption

		/// <summary>
		/// Caption for the tab.
		/// </summary>
        public override string TabCaption
        {
            get
            {
                // The stored caption is a resource key. It is looked up, uncustomized, on every
                // read.
                return StringResources.GetLocalizedString( base.TabCaption );
            }
        }

		#endregion TabCaption
	}
	#endregion LocalizedPropertyPageAttribute
}
namespace Infragistics.Shared
{
	#region PropChangeInfo
	/// <summary>
	/// PropChangeInfo class is used to trace the cange cause and source of a property change.
	/// Trigger properrty pointing to this object or another PropChangeInfo object of its own
	/// tells us which property\object initiated the change.
	/// </summary>
	public class PropChangeInfo
	{
		private PropChangeInfo	trigger = null;
		private object source;
		private Enum propId;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="source"></param>
		/// <param name="propId"></param>
		/// <param name="trigger"></param>
		public PropChangeInfo ( object source, Enum propId, PropChangeInfo trigger )
		{
			this.source		= source;
			this.propId		= propId;
			this.trigger	= trigger;
		}
		/// <summary>
		/// PropChangeInfo which nitiated this PropChange
		/// </summary>
		public PropChangeInfo Trigger
		{
			get { return this.trigger; }
		}

		/// <summary>
		/// source of the property identified by PropId
		/// </summary>
		public object Source
		{
			get { return this.source; }
		}
		
		/// <summary>
		/// Prop id of the property that was changed
		/// </summary>
		public Enum PropId
		{
			get { return this.propId; }
		}

		/// <summary>
		/// Finds PropId in the Trigger chain
		/// </summary>
		/// <param name="propId"></param>
		/// <returns></returns>
		public PropChangeInfo FindPropId (Enum propId)
		{
			// The enum types are compared first because Enum.CompareTo throws when the two enums
			// are of different types. Equal numeric values from different enums never match.
			if (this.propId.GetType() == propId.GetType() && this.propId.CompareTo(propId) == 0)
				return this;

			// This walks the Trigger chain recursively toward the change that started it. The
			// chain must not loop back on itself, or the recursion never ends.
			if (null != this.trigger)
				return this.trigger.FindPropId(propId);
			return null;
		}

		/// <summary>
		/// For developer convinience. 
		/// Find the source of the Property chanage with type of specified type
		/// in the PropChangeInfo chain
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public object FindSource (Type type)
		{
			// The match is on the exact type only. A source of a derived type is not found when
			// searching by its base type.
			if (this.source.GetType() == type)
				return this.source;

			if (null != this.trigger)
				return this.trigger.FindSource(type);
			return null;
		}

		/// <summary>
		/// Print teh PropChangeInfo for debugging purpose
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			PropChangeInfo p = this;
			int level = 0;
			while(null != p)
			{
				if (level != 0)
				{
					sb.Append("\r\n");
					// Each deeper trigger is indented three more spaces. A three-level chain
					// prints as "A.X", then "   B.Y", then "      C.Z", one per line.
					sb.Append(' ', level * 3);
				}
				sb.Append(p.Source.GetType().Name);
				sb.Append(".");
				sb.Append(p.propId.ToString());
				level++;
				p = p.Trigger;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Finds the PropChangeInfo in the Trigger chain whose source is the specified object.
		/// </summary>
		public PropChangeInfo FindTrigger (object source)
		{
			if (source == this.source)
				return this;

			if (null != this.trigger)
				return this.trigger.FindTrigger(source);

			// A null source matches the first entry whose source is null. Failing that, it returns
			// the last entry in the chain rather than null.
			if (null == source)
				return this;
			return null;
		}
	}
	#endregion // PropChangeInfo

	#region SystemColorsCollection
	/// <summary>
	/// Colors Collection of System
	/// </summary>
	[ComVisible(false)]
	public class SystemColorsCollection : ColorsCollectionBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SystemColorsCollection()
		{
		}

		/// <summary>
		/// Fills up colors.
		/// </summary>
		protected override void FillColors()
		{
			// The order of these calls is the order of the collection.
			Add( System.Drawing.SystemColors.ActiveBorder);
			Add( System.Drawing.SystemColors.ActiveCaption);
			Add( System.Drawing.SystemColors.ActiveCaptionText);
			Add( System.Drawing.SystemColors.AppWorkspace);
			Add( System.Drawing.SystemColors.Control);
			Add( System.Drawing.SystemColors.ControlDark);
			Add( System.Drawing.SystemColors.ControlDarkDark);
			Add( System.Drawing.SystemColors.ControlLight);
			Add( System.Drawing.SystemColors.ControlLightLight);
			Add( System.Drawing.SystemColors.ControlText);
			Add( System.Drawing.SystemColors.Desktop);
			Add( System.Drawing.SystemColors.GrayText);
			Add( System.Drawing.SystemColors.Highlight);
			Add( System.Drawing.SystemColors.HighlightText);
			Add( System.Drawing.SystemColors.HotTrack);
			Add( System.Drawing.SystemColors.InactiveBorder);
			Add( System.Drawing.SystemColors.InactiveCaption);
			Add( System.Drawing.SystemColors.InactiveCaptionText);
			Add( System.Drawing.SystemColors.Info);
			Add( System.Drawing.SystemColors.InfoText);
			Add( System.Drawing.SystemColors.Menu);
			Add( System.Drawing.SystemColors.MenuText);
			Add( System.Drawing.SystemColors.ScrollBar);
			Add( System.Drawing.SystemColors.Window);
			Add( System.Drawing.SystemColors.WindowFrame);
			Add( System.Drawing.SystemColors.WindowText);
		}
	}
	#endregion // SystemColors

	#region UltraComponentDesigner
	/// <summary>
	/// Performs the common tasks of a designer to show the About dialog box
	/// </summary>
	[ComVisible(false)]
	public class UltraComponentDesigner : ComponentDesigner
	{
		private bool initialized = false;

		/// <summary>
		/// Returns the Verbs
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				System.ComponentModel.Design.DesignerVerbCollection verbs = base.Verbs;

				// The flag keeps repeated reads of Verbs from adding the same verbs again. Only
				// IUltraLicensedComponent components get these verbs at all.
				if (!this.initialized && this.Component is IUltraLicensedComponent && null != verbs)
				{
					// The About verb needs the component type to pass HasSamePublicKey. The custom
					// property page verb is added regardless.
					if ( DisposableObject.HasSamePublicKey( this.Component.GetType() ) )
						verbs.Add(new System.ComponentModel.Design.DesignerVerb(StringResources.GetString( "UltraComponentDesignerVerbAbout"), new EventHandler(this.OnShowAbout)));

					String label = StringResources.GetString("UltraComponentDesignerVerbCustomPropertyPage");

					verbs.Add( new DesignerVerb( label, new EventHandler(this.OnShowCustomPropPage)) );

					this.initialized = true;
				}

				return verbs;
			}
		}

		private void OnShowAbout(object sender, EventArgs e)
		{
			IUltraLicensedComponent lc = this.Component as IUltraLicensedComponent;

			if (null != lc)
			{
				AboutDialog about = new AboutDialog(lc);
				try
				{
					about.ShowDialog();
				}
				finally
				{
					about.Dispose();
				}
			}
		}

		private void OnShowCustomPropPage(object sender, EventArgs e)
		{
			if ( null == this.Component )
				return;

			UltraPropertyPageDialog dialog = new UltraPropertyPageDialog(this.Component);

			// Since this is a modal dialog, use GetService method to obtain the
			// IUIService service, which will take care of assigning the owner to
			// the dialog for us.
			//
			System.Windows.Forms.Design.IUIService uiService 
				= this.GetService( typeof( System.Windows.Forms.Design.IUIService ) ) as System.Windows.Forms.Design.IUIService;
			if ( null != uiService )
				uiService.ShowDialog( dialog );
			else dialog.ShowDialog();
			dialog.Dispose();
		}
	}
	#endregion // UltraComponentDesigner

	#region UltraLicense
	/// <summary>
	/// You don't normally need to look at this class. This class provides information
	/// about the license when used with System.ComponentModel.LicenseManager.
	/// </summary>
	/// <seealso cref="System.ComponentModel.LicenseManager"/>
	[ComVisible(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class UltraLicense : System.ComponentModel.License
	{
		private UltraProductInfoBase productInfo;
		private string LicenseKey_ = null;
		private string componentName;

		internal UltraLicense( string componentName, UltraProductInfoBase productInfo )
		{
			this.productInfo = productInfo;
			this.componentName = componentName;
		}

		internal UltraLicense( string componentName, UltraProductInfoBase productInfo, string key )
		{
			this.productInfo = productInfo;
			this.LicenseKey_ = key;
			this.componentName = componentName;
		}

		/// <summary>
		/// Contains information about the product the license is pointing to.
		/// </summary>
		public UltraProductInfoBase ProductInfo
		{
			get { return this.productInfo; }
		}

        /// <summary>
        /// Contains the component name the license is pointing to.
        /// </summary>
        public string ComponentName
        {
            get { return this.componentName; }
        }

        /// <summary>
        /// LicenseKey
        /// </summary>
        public override string LicenseKey
        {
            get
            {
                // Use the key supplied to the constructor if there is one,
                // otherwise fall back to the key of the product.

                if (this.LicenseKey_ != null)
                    return this.LicenseKey_;

                return this.productInfo.Key;
            }
        }

		/// <summary>
		/// Required by the <see cref="License"/> class. Does nothing.
		/// </summary>
		public override void Dispose()
		{
			// ignore this since there is really nothing to dispose
		}
	}
	#endregion UltraLicense

	#region UltraLicenseBaseAttribute
	/// <summary>
	/// The abstract base class for all ultra licensed objects.
	/// </summary>
	[ComVisible(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class UltraLicenseBaseAttribute : System.Attribute
	{
		private string componentName = null;
		private ArrayList products = null;

		/// <summary>
		/// Abstract Method that returns the list of UltraProductInfo objects 
		/// that this license object is linked with
		/// </summary>
		public abstract UltraProductInfoBase[] GetLicensedWithProducts();

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="componentName"></param>
        protected UltraLicenseBaseAttribute(string componentName)
        {
            // Only derived attribute types that pass HasSamePublicKey may be constructed; any
            // other type throws NotSupportedException.
            if (!DisposableObject.HasSamePublicKey(this.GetType()))
                throw new NotSupportedException(StringResources.GetString("LE_NotSupportedException_17"));

            this.componentName = componentName;
		}

		/// <summary>
		/// Name of the component the license belongs to
		/// </summary>
		public string ComponentName
		{
			get { return this.componentName; }
		}

        /// <summary>
        /// Gets the all products of the license.
        /// </summary>
        /// <value>The all products.</value>
		internal UltraProductInfoBase[] AllProducts
		{
			get
			{
				// The list is built once, on first access. Each read then returns a fresh array
				// copy, so callers cannot change the cached list.
				if (null == this.products)
				{
					this.products = new ArrayList(3);
					this.InitProducts();
				}
                return (UltraProductInfoBase[])products.ToArray(typeof(UltraProductInfoBase));
            }
		}

        /// <summary>
        /// Initializes the products.
        /// </summary>
        private void InitProducts()
		{
			UltraProductInfoBase[] ltugProducts = this.GetLicensedWithProducts();

			if (null == ltugProducts || 0 == ltugProducts.Length)
				return;

			foreach (UltraProductInfoBase ltugProduct in ltugProducts)
			{
				// An UltraProductInfo also brings in its AllNewerProducts, right after itself. No
				// duplicates are removed, so a product listed twice appears twice.
				if (!(ltugProduct is UltraProductInfo))
				{
					this.products.Add(ltugProduct);
				}
				else
				{
					UltraProductInfo temp = (UltraProductInfo)ltugProduct;

					this.products.Add(temp);

					UltraProductInfoBase[] newerProducts = temp.AllNewerProducts;

					if (null != newerProducts && 0 < newerProducts.Length)
						this.products.AddRange(newerProducts);
				}
			}
		}
	}
	#endregion UltraLicenseBaseAttribute
}
