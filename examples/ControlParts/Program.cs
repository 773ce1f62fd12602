// Example of the control-library parts: maps a table's columns onto an XYZ series (part 002) and
// lets a formula builder's handlers decide which functions and operands to offer (part 005).
using System;
using System.ComponentModel;
using System.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinCalcManager.FormulaBuilder;

class Program
{
    class CellFormula : IFormulaProvider
    {
        public string Formula { get; set; }
    }

    static event EventHandler<FunctionInitializingEventArgs> FunctionInitializing;
    static event EventHandler<OperandInitializingEventArgs> OperandInitializing;

    static void Main()
    {
        // A reading table and the series that plots it: X = time, Y = frequency, Z = amplitude.
        var table = new DataTable("Readings");
        table.Columns.Add("Time", typeof(double));
        table.Columns.Add("Frequency", typeof(double));
        table.Columns.Add("Amplitude", typeof(double));
        table.Rows.Add(0.0, 1000.0, 12.5);
        table.Rows.Add(0.5, 2000.0, 7.25);
        var series = new XYZSeriesDataAppearance { ValueXColumn = "Time", ValueYColumn = "Frequency", ValueZColumn = "Amplitude" };
        Console.WriteLine($"XYZ series: X={series.ValueXColumn}, Y={series.ValueYColumn}, Z={series.ValueZColumn}");
        foreach (DataRow row in table.Rows)
            Console.WriteLine($"  point ({row[series.ValueXColumn]}, {row[series.ValueYColumn]}, {row[series.ValueZColumn]})");

        // The handlers: offer no random function, and no operand outside the Readings table.
        FunctionInitializing += (s, e) => e.Cancel = e.Function.Name == "RAND";
        OperandInitializing += (s, e) => e.Cancel = !(e.OperandContext is DataColumn c && c.Table == table);

        var formula = new CellFormula { Formula = "" };
        foreach (var name in new[] { "SUM", "AVERAGE", "RAND" })
        {
            var args = new FunctionInitializingEventArgs(new UltraCalcFunction(name), formula);
            FunctionInitializing(null, args);
            Console.WriteLine($"Function {args.Function.Name}: {(args.Cancel ? "left out" : "offered")}");
        }
        var other = new DataTable("Other").Columns.Add("Speed");
        foreach (DataColumn column in new[] { table.Columns["Amplitude"], other })
        {
            var args = new OperandInitializingEventArgs("[" + column.ColumnName + "]", column, formula);
            OperandInitializing(null, args);
            if (!args.Cancel) args.FormulaProvider.Formula = "SUM(" + args.OperandName + ")";
            Console.WriteLine($"Operand {args.OperandName} of {column.Table.TableName}: {(args.Cancel ? "left out" : "offered")}");
        }
        Console.WriteLine($"Formula: {formula.Formula}");
    }
}
