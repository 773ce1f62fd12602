using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//

[assembly: AssemblyProduct(AssemblyRef.AssemblyProduct)]
[assembly: AssemblyTitle(AssemblyRef.AssemblyProduct + " Library")]
[assembly: AssemblyDescription(AssemblyRef.AssemblyDescriptionBase + CoreAssemblyAttributes.InternalUseAttrib)]
[assembly: AssemblyVersion(AssemblyVersion.LibraryVersion)]
[assembly: AssemblyConfiguration(AssemblyRef.Configuration)]
[assembly: AssemblyCompany(CoreAssemblyAttributes.AssemblyCompany)]
[assembly: AssemblyCopyright(CoreAssemblyAttributes.AssemblyCopyright)]
[assembly: AssemblyTrademark(CoreAssemblyAttributes.AssemblyTrademark)]
[assembly: AssemblyCulture(CoreAssemblyAttributes.AssemblyCulture)]
[assembly: SatelliteContractVersion(AssemblyVersion.LibraryVersion)]

#if !INFRAGISTICS_WINFORMS_PUBLIC
[assembly: AssemblyKeyName(CoreAssemblyAttributes.KeyName)]
[assembly: NeutralResourcesLanguageAttribute(CoreAssemblyAttributes.NeutralLanguage, UltraWinAssemblyRef.ResourceCustomizerValue)]
#endif


internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Win.UltraWinCalcManager.FormulaBuilder.strings";
    private const string AssemblyPrefix = "Infragistics";

    internal const string AssemblyName = "Infragistics.Win.UltraWinCalcManager.v23.1.FormulaBuilder";
    internal const string AssemblyProduct = "Infragistics.Win.UltraWinCalcManager";
    internal const string AssemblyDescriptionBase = "Infragistics UltraCalcManager" + " " + "component designer library";
    internal const string Configuration = "Release";
    public AssemblyRef()
        : base()
    {
    }
}


#region ResourceCustomizerLocator class
internal class ResourceCustomizerLocator
{
    public ResourceCustomizerLocator()
        : base()
    {
    }

    internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}
#endregion
