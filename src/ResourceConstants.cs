/// <summary>
/// Holds the names of the assembly's embedded resources.
/// </summary>
internal class ResourceConstants
{
	/// <summary>
	/// Must match the manifest name of the embedded strings resource. If they differ, string
	/// lookups cannot find the resource.
	/// </summary>
	public const string StringsResourceName = "Infragistics.Shared.strings";
}
