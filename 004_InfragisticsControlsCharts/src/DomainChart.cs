/*
 * Gives the chart class two static random number generators, created once and shared by every
 * chart instance.
 */
using System;
using System.ComponentModel;
using Infragistics.Controls.Toolbar;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
    internal abstract partial class DomainChart: IWidgetInternalObject, INotifyPropertyChanged, IDataLegendTarget, IToolbarTarget
    {
        private static readonly Random Randomizer = new Random();

        /// <summary>
        /// This is a separate generator object from Randomizer; the two keep no shared state.
        /// </summary>
        private static Random _rand = new Random();
    } 
}
