// The build constants that FormulaBuilderAssemblyInfo.cs names (the library's shared build files
// are not in this tree). Key name and neutral language stay out: the project defines
// INFRAGISTICS_WINFORMS_PUBLIC, which leaves the signing attributes out.

internal static class CoreAssemblyAttributes
{
    internal const string InternalUseAttrib = "";
    internal const string AssemblyCompany = "";
    internal const string AssemblyCopyright = "";
    internal const string AssemblyTrademark = "";
    internal const string AssemblyCulture = "";
}

internal static class AssemblyVersion
{
    // The version that the design-time references of parts 002, 003, 006 and 007 name.
    internal const string LibraryVersion = "23.1.20231.111";
}
