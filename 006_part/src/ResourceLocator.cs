#pragma warning disable 1591

using Infragistics.Shared;
using System;

internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.WordWriter.strings";

	internal const string AssemblyPrefix = "Infragistics";

	internal const string DesignAssemblyPrefix = "Infragistics";

	/// <summary>
	/// Full strong-name display string for the design-time assembly, with version, culture and
	/// public key token.
	/// </summary>
	public const string Design = "Infragistics.Win.v23.1.Design, Version=23.1.20231.111, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.WordWriter.v23.1";
    internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid.WordWriter";
    internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Word Writer class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";
}

/// <summary>
/// Customizable Resources Locator Class
/// </summary>
internal class ResourceCustomizerLocator
{
    /// <summary>
    /// The resource customizer locator for the Infragistics UltraWinGrid Word Writer assembly.
    /// </summary>
    internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
}

#pragma warning restore 1591
