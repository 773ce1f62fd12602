/*
 * Enums nested in the dynamic trending form for its display mode, the graph object being dragged,
 * and the special FFT function used.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Base_Classes;
namespace UltraWave_Suite.DomainGraphs
{
	public partial class frmDynamicTrending : System.Windows.Forms.Form
	{
		public enum DisplayMode
		{
			QuickView,
			Graph,
		}

		// Graph drag object types
		public enum DragObject
		{
			MarkerOne,
			MarkerTwo,
			DeltaOne,
			DeltaTwo,
			PeriodicOne,
			PeriodicOther,
			CommentDot,
			CommentText,
			/// <summary>
			/// None comes last, so its implicit value is 8, not 0.
			/// </summary>
			None
		}

		// Special FFT Functions to recalculate FFT
		public enum SpecialFFTFunction
		{
			None = 0,				// normal FFT 
			VibrationVelocity,		// Vibration Acceleration to velocity
		}
	}
}
