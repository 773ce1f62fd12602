/// <summary>
/// Holds compile-time string constants naming this assembly, its product, its resource base name,
/// its companion design-time assembly and its build configuration.
/// </summary>
internal class AssemblyRef {
    public const string BaseResourceName = "Infragistics.Win.UltraWinLiveTileView.strings";
    internal const string AssemblyPrefix = "Infragistics";
    /// <summary>
    /// A full strong name with version, culture and public key token, which lets the runtime bind
    /// to the design-time assembly by exact identity.
    /// </summary>
    public const string Design = "Infragistics.Win.v23.1.Design, Version=23.1.20231.111, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
    internal const string BinderAssemblyName = "Infragistics.Win.UltraWinLiveTileView.v23.1";
    internal const string AssemblyName = "Infragistics.Win.UltraWinLiveTileView.v23.1";
    internal const string AssemblyProduct = "Infragistics.Win.UltraWinLiveTileView";
    internal const string AssemblyDescriptionBase = "Infragistics UltraLiveTileView Control class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
}
