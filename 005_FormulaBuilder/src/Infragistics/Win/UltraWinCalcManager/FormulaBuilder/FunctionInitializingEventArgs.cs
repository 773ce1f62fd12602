using System.ComponentModel;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
    /// <summary>
 /// Event argument for FunctionInitializing event of the Infragistics.WinFormulaBuilder.FormulaBuilderTool control.
 /// </summary>
 public class FunctionInitializingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The function and provider never change after construction; a handler's only lever is
        /// Cancel from CancelEventArgs.
        /// </summary>
        private UltraCalcFunction function;
        private IFormulaProvider formulaProvider;

        /// <summary>
        ///  Initializes a new instance of the Infragistics.Win.FormulaBuilder.FunctionInitializingEventArgs class.
        /// </summary>
        /// <param name="function">The function being initialized.</param>
        /// <param name="formulaProvider">The formula provider that will contain the function if it is initialized.</param>
        public FunctionInitializingEventArgs(UltraCalcFunction function, IFormulaProvider formulaProvider)
        {
            // No null check is made here, so Function returns exactly what the raiser passed in.
            this.function = function;
            // Lets a handler cancel a function for some formula owners while keeping it for
            // others.
            this.formulaProvider = formulaProvider;
        }

        /// <summary>
        /// Gets the function being initialized.
        /// </summary>
        public UltraCalcFunction Function
        {
            get { return this.function; }
        }

        /// <summary>
        /// Get the formula provider that will contain the function if it is initialized.
        /// </summary>
        public IFormulaProvider FormulaProvider
        {
            get { return this.formulaProvider; }
        }        
    }
}
