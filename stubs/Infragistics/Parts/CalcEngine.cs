// Stand-in for the calculation engine types that part 005's FormulaBuilder event args carry:
// a function known by its name, and the owner of a formula.
namespace Infragistics.Win.CalcEngine
{
    /// <summary>A calculation function, known by its name (e.g. "SUM").</summary>
    public class UltraCalcFunction
    {
        public UltraCalcFunction(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>The object whose formula is being built.</summary>
    public interface IFormulaProvider
    {
        string Formula { get; set; }
    }
}
