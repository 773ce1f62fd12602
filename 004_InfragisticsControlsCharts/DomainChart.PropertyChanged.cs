using System.ComponentModel;

namespace Infragistics.Controls.Charts
{
    // The part of DomainChart (src/DomainChart.cs) that carries its INotifyPropertyChanged event.
    internal abstract partial class DomainChart
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Tells the listeners that the named property of this chart changed.</summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
