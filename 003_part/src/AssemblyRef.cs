/*
 * Holds compile-time string constants for resource lookup, a strong-named design assembly and this
 * assembly's metadata, each built from one shared prefix.
 */
using System;
using System.Resources;

using System.Diagnostics.CodeAnalysis;


internal class AssemblyRef
{
	internal const string BaseResourceName = "Infragistics.Win.AppStyling.RunTime.strings";

	// assembly reference
	private const string AssemblyPrefix = "Infragistics";
	/// <summary>
	/// A full strong name: anything resolving it must match name, version, culture and public key
	/// token exactly.
	/// </summary>
	public const string Design = AssemblyPrefix + ".Win.v23.1.Design, Version=23.1.20231.111, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";


	// constants referencing assembly
	internal const string AssemblyName = AssemblyPrefix + ".Win.AppStylistSupport.v23.1";
	internal const string AssemblyProduct = AssemblyPrefix + ".Win.AppStylistSupport";
	internal const string AssemblyDescriptionBase = "Infragistics AppStylistSupport Control class library";
	internal const string Configuration = "Release";

	internal const string ProductTitleSuffix = "";
}
