/*
 * Wraps the GDI GetDeviceCaps function in an internal static method: callers pass a device-context
 * handle and a capability index and get back the integer GDI reports, unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Infragistics.Shared
{
	#region HelperFunctions 

	[SuppressUnmanagedCodeSecurityAttribute]
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class GdiNativeMethods
	{
		#region BitsPerPixel

		internal const int BitsPerPixel = 12;

		#endregion // BitsPerPixel

		#region GetDeviceCaps

		[DllImport("gdi32", EntryPoint = "GetDeviceCaps", CharSet = CharSet.Auto, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		private static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

		/// <summary>
		/// Neither hDC nor nIndex is checked here; both go straight to the native call, so its
		/// return value is whatever GDI gives.
		/// </summary>
		internal static int GetDeviceCapsValue(IntPtr hDC, int nIndex)
		{
			return GetDeviceCaps(hDC, nIndex);
		}

		#endregion // GetDeviceCaps
	}

	#endregion // HelperFunctions
}
