/// <summary>
/// String constants holding the separate parts of the assembly version.
/// </summary>
internal static class AssemblyVersion
{
    public const string MAJOR_VERSION = "2";
    public const string MINOR_VERSION = "1";
    public const string REVISION_VERSION = "33";
    public const string RELEASE_TYPE = "";
}
