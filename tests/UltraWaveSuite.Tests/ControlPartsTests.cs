/*
 * Checks two Infragistics parts the program links against, apart from the program itself. An XYZ
 * chart series maps named DataTable columns to its X, Y and Z values. The formula builder's
 * initializing event args let a handler cancel a function or an operand through Cancel. The second
 * test also pins the FormulaBuilder assembly's name, version and product, so a different build of
 * the part fails here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Infragistics.UltraChart.Data.Series;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinCalcManager.FormulaBuilder;
using Xunit;

namespace UltraWaveSuite.Tests
{
    public class ControlPartsTests
    {
        /// <summary>
        /// Minimal IFormulaProvider; the function handler compares this instance by reference to
        /// tell its own provider from any other.
        /// </summary>
        class CellFormula : IFormulaProvider
        {
            public string Formula { get; set; }
        }

        // Part 002: an XYZ series names the table columns that give its X, Y and Z values.
        [Fact]
        public void XYZSeriesDataAppearance_MapsColumnsToAxes()
        {
            var table = new DataTable();
            table.Columns.Add("Time", typeof(double));
            table.Columns.Add("Frequency", typeof(double));
            table.Columns.Add("Amplitude", typeof(double));
            DataRow row = table.Rows.Add(0.5, 2000.0, 7.25);
            var series = new XYZSeriesDataAppearance { ValueXColumn = "Time", ValueYColumn = "Frequency", ValueZColumn = "Amplitude" };

            // The series holds only column names; indexing the row with them gives the values back
            // in X, Y, Z order: 0.5, 2000, 7.25.
            Assert.Equal(new object[] { 0.5, 2000.0, 7.25 }, new[] { row[series.ValueXColumn], row[series.ValueYColumn], row[series.ValueZColumn] });
            Assert.Equal("Infragistics.UltraChart.Data.Series", typeof(XYZSeriesDataAppearance).Assembly.GetName().Name);
        }

        // Part 005: a formula builder's handlers cancel functions and operands through the event args; the
        // part's assembly carries its AssemblyRef constants.
        [Fact]
        public void FormulaBuilderEventArgs_LetHandlersCancel()
        {
            var formula = new CellFormula();
            // Cancels RAND only when it comes from this provider, so SUM stays allowed.
            EventHandler<FunctionInitializingEventArgs> onFunction = (s, e) => e.Cancel = e.Function.Name == "RAND" && e.FormulaProvider == formula;
            // Cancels any operand whose context is not a DataColumn: [Amplitude] passes, while
            // [Speed], with a plain string context, is cancelled.
            EventHandler<OperandInitializingEventArgs> onOperand = (s, e) => e.Cancel = !(e.OperandContext is DataColumn);

            var rand = new FunctionInitializingEventArgs(new UltraCalcFunction("RAND"), formula);
            var sum = new FunctionInitializingEventArgs(new UltraCalcFunction("SUM"), formula);
            var column = new OperandInitializingEventArgs("[Amplitude]", new DataColumn("Amplitude"), formula);
            var other = new OperandInitializingEventArgs("[Speed]", "Speed", formula);
            onFunction(null, rand); onFunction(null, sum); onOperand(null, column); onOperand(null, other);

            // The two rules give true, false, false, true: RAND cancelled, SUM kept, the column
            // kept, the string operand cancelled.
            Assert.Equal(new[] { true, false, false, true }, new[] { rand.Cancel, sum.Cancel, column.Cancel, other.Cancel });
            Assert.IsAssignableFrom<CancelEventArgs>(column);
            Assembly part = typeof(OperandInitializingEventArgs).Assembly;
            Assert.Equal("Infragistics.Win.UltraWinCalcManager.v23.1.FormulaBuilder", part.GetName().Name);
            // The version 23.1.20231.111 agrees with the v23.1 in the assembly name; a new build
            // of the part changes both.
            Assert.Equal(new Version(23, 1, 20231, 111), part.GetName().Version);
            Assert.Equal("Infragistics.Win.UltraWinCalcManager", part.GetCustomAttribute<AssemblyProductAttribute>().Product);
        }
    }
}
