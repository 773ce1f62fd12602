namespace Infragistics.UltraChart.Data.Series
{
	using System;
	using System.ComponentModel;

	using Infragistics.UltraChart.Shared;


	/// <summary>
	/// Describes the Chart Data set which consists of Numeric data points with X, Y and Z values.
	/// </summary>
	/// <seealso cref="Infragistics.UltraChart.Data.Series.SeriesDataAppearance"/>
	/// <seealso cref="Infragistics.UltraChart.Data.Series.NumericSeriesDataAppearance"/>
	/// <seealso cref="Infragistics.UltraChart.Data.Series.TimeSeriesDataAppearance"/>
	/// <seealso cref="Infragistics.UltraChart.Data.Series.CompositeSeriesDataAppearance"/>
	public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Each field holds a column name as a plain string, and nothing here checks it against a
		/// real column, so a misspelled or absent name is stored as given.
		/// </summary>
		private string _ValueXColumn;
		private string _ValueYColumn;
		private string _ValueZColumn;




		/// <summary>
		/// Constructor
		/// </summary>
		public XYZSeriesDataAppearance() : this( null )
		{
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="chartComponent"></param>
		public XYZSeriesDataAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}





		/// <summary>
		/// Gets/sets a data column to be the source for the X values
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v23.1.Design, Version=23.1.20231.111, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueXColumn
		{
			// The getter returns whatever was last assigned, including null, which is the value on
			// a fresh instance; callers must treat null as "no column chosen".
			get{return this._ValueXColumn;}
			// Assignment has no validation, change notification or side effect, so setting the
			// same name twice or naming one column for several axes is accepted as is.
			set{this._ValueXColumn = value;}
		}


		/// <summary>
		/// Gets/sets a data column to be the source for the Y values
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v23.1.Design, Version=23.1.20231.111, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueYColumn
		{
			get{return this._ValueYColumn;}
			set{this._ValueYColumn = value;}
		}

		
		/// <summary>
		/// Gets/sets a data column to be the source for the Z values
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v23.1.Design, Version=23.1.20231.111, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueZColumn
		{
			// Z follows the same rules as X and Y; the three names are independent and none is
			// required by this class.
			get{return this._ValueZColumn;}
			set{this._ValueZColumn = value;}
		}

	
	}
}
