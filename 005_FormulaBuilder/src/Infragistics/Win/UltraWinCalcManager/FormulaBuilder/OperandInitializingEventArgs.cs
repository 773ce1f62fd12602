using System.ComponentModel;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
 /// <summary>
 /// Event argument for OperandInitializing event of the Infragistics.WinFormulaBuilder.FormulaBuilderTool control.
 /// </summary>
 public class OperandInitializingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only, so handlers can inspect the operand
        /// but not rename or retarget it; only the inherited Cancel flag is writable.
        /// </summary>
        private string operandName;
        private object operandContext;
        private IFormulaProvider formulaProvider;

        /// <summary>
        ///  Initializes a new instance of the Infragistics.Win.FormulaBuilder.OperandInitializingEventArgs class.
        /// </summary>
        /// <param name="operandName">The name of the operand being initialized.</param>
        /// <param name="operandContext">The context of the operand being initialized.</param>
        /// <param name="formulaProvider">The formula provider that will contain the operand if it is initialized.</param>
        public OperandInitializingEventArgs(string operandName, object operandContext, IFormulaProvider formulaProvider)
        {
            this.operandName = operandName;
            // Stored as given with no null check; the type of the context depends on whoever
            // raises the event, so handlers must test it before casting.
            this.operandContext = operandContext;
            // The provider identifies which formula owner is being edited, letting one handler
            // treat the same operand differently per owner.
            this.formulaProvider = formulaProvider;
        }

        /// <summary>
        /// Gets the name of the operand being initialized.
        /// </summary>
        public string OperandName
        {
            get { return this.operandName; }
        }

        /// <summary>
        /// Gets the context of the operand being initialized.
        /// </summary>
        public object OperandContext
        {
            get { return this.operandContext; }
        }

        /// <summary>
        /// Get the formula provider that will contain the operand if it is initialized.
        /// </summary>
        public IFormulaProvider FormulaProvider
        {
            get { return this.formulaProvider; }
        }        
    }
}
