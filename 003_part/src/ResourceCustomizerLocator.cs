/*
 * Exposes one shared ResourceCustomizer, created once when the type initializes, to every caller.
 */
using Infragistics.Shared;

internal class ResourceCustomizerLocator
{
	internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
}
