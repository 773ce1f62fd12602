using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace UltraWave_Suite.DomainGraphs
{
	class DomainGraphNew
	{
		/// <summary>
		/// The frequency and velocity lists hold the same form type and differ only by the Add
		/// method used.
		/// </summary>
		private static List<FormTimeDomain> m_TimeDomainList = new List<FormTimeDomain>();
		private static List<FormFrequencyDomain> m_FreqDomainList = new List<FormFrequencyDomain>();
		private static List<FormFrequencyDomain> m_VibrationVelocityList = new List<FormFrequencyDomain>();

		public static void AddTimeDomainGraph(FormTimeDomain Graph)
		{
			m_TimeDomainList.Add(Graph);
		}

		public static List<FormTimeDomain> TimeDomainList
		{
			get
			{
				return m_TimeDomainList;
			}
		}

		public static List<FormFrequencyDomain> FreqDomainList
		{
			get
			{
				return m_FreqDomainList;
			}
		}

		public static List<FormFrequencyDomain> VibrationVelocityList
		{
			get
			{
				return m_VibrationVelocityList;
			}
		}

		public static void AddFrequencyDomainGraph(FormFrequencyDomain Graph)
		{
			m_FreqDomainList.Add(Graph);
		}

		public static void AddVibrationVelocityGraph(FormFrequencyDomain Graph)
		{
			m_VibrationVelocityList.Add(Graph);
		}

		public static List<FormTimeDomain> FindAllTimeDomainGraphs(int NodeID)
		{
			// Goes through TimeDomainPanel, so each listed form needs a panel with a loaded wave
			// file or the match throws.
			return m_TimeDomainList.FindAll(
				delegate(FormTimeDomain Obj)
				{
					return Obj.TimeDomainPanel.CurrentWaveFile.CategoryID == NodeID;
				}
			);
		}

		public static FormTimeDomain FindTimeDomainGraph(int NodeID, int MeasurementID)
		{
			// Returns null when no graph has both this node and this measurement.
			return m_TimeDomainList.Find(
				delegate(FormTimeDomain Obj)
				{
					return Obj.TimeDomainPanel.CurrentWaveFile.CategoryID == NodeID &&
							Obj.TimeDomainPanel.CurrentWaveFile.MeasurementID == MeasurementID;
				}
			);
		}
	}

	class DomainGraph
	{
		/// <summary>
		/// Static lists shared by the whole application. A form's kind is decided only by which
		/// list it is added to, since all three hold the same form type.
		/// </summary>
		private static List<frmDynamicTrending> _TimeDomainList = new List<frmDynamicTrending>();
		private static List<frmDynamicTrending> _FreqDomainList = new List<frmDynamicTrending>();
		private static List<frmDynamicTrending> _VibrationVelocityList = new List<frmDynamicTrending>();
		public static frmDynamicTrending QuickView = null;

		/// <summary>
		/// Add the given graph to the time domain list
		/// </summary>
		public static void AddTimeDomainGraph(frmDynamicTrending Graph)
		{
			// No duplicate check: adding the same form twice leaves two entries, and one removal
			// takes out only one.
			_TimeDomainList.Add(Graph);
		}
		/// <summary>
		/// Returns the time domain list of graphs
		/// </summary>
		public static List<frmDynamicTrending> TimeDomainList
		{
			get
			{
				return _TimeDomainList;
			}
		}

		/// <summary>
		/// Returns the Freq Domain list of graphs
		/// </summary>
		public static List<frmDynamicTrending> FreqDomainList
		{
			get
			{
				return _FreqDomainList;
			}
		}

		/// <summary>
		/// Returns the velocity list of graphs
		/// </summary>
		public static List<frmDynamicTrending> VibrationVelocityList
		{
			get
			{
				return _VibrationVelocityList;
			}
		}

		/// <summary>
		/// Add the given graph to the frequencey domain list
		/// </summary>
		public static void AddFrequencyDomainGraph(frmDynamicTrending Graph)
		{
			_FreqDomainList.Add(Graph);
		}

		/// <summary>
		/// Add the given graph to the velocity list
		/// </summary>
		public static void AddVibrationVelocityGraph(frmDynamicTrending Graph)
		{
			_VibrationVelocityList.Add(Graph);
		}

		/// <summary>
		/// Find all time domain graphs for the given category node
		/// </summary>
		public static List<frmDynamicTrending> FindAllTimeDomainGraphs(int NodeID)
		{
			// Returns an empty list, never null, when no graph matches. Every listed form must
			// have a CurrentWaveFile set, or the match throws.
			return _TimeDomainList.FindAll(
				delegate(frmDynamicTrending Obj)
				{
					return Obj.CurrentWaveFile.CategoryID == NodeID;
				}
			);
		}

		/// <summary>
		/// Find the specified time domain graph
		/// </summary>
		public static frmDynamicTrending FindTimeDomainGraph(int NodeID, int MeasurementID)
		{
			// Returns null when no graph matches; with duplicates, the earliest added wins.
			return _TimeDomainList.Find(
				delegate(frmDynamicTrending Obj)
				{
					return Obj.CurrentWaveFile.CategoryID == NodeID &&
						   Obj.CurrentWaveFile.MeasurementID == MeasurementID;
				}
			);
		}
		/// <summary>
		/// Find all Freq Domain graphs for the given category node
		/// </summary>
		public static List<frmDynamicTrending> FindAllFrequencyDomainGraphs(int NodeID)
		{
			return _FreqDomainList.FindAll(
				delegate(frmDynamicTrending Obj)
				{
					return Obj.CurrentWaveFile.CategoryID == NodeID;
				}
			);
		}

		/// <summary>
		/// Find the specified Freq Domain graph
		/// </summary>
		public static frmDynamicTrending FindFrequencyDomainGraph(int NodeID, int MeasurementID)
		{
			return _FreqDomainList.Find(
				delegate(frmDynamicTrending Obj)
				{
					return Obj.CurrentWaveFile.CategoryID == NodeID &&
						   Obj.CurrentWaveFile.MeasurementID == MeasurementID;
				}
			);
		}

		/// <summary>
		/// Find all Velocity graphs for the given category node
		/// </summary>
		public static List<frmDynamicTrending> FindAllVibrationVelocityGraphs(int NodeID)
		{
			return _VibrationVelocityList.FindAll(
				delegate(frmDynamicTrending Obj)
				{
					return Obj.CurrentWaveFile.CategoryID == NodeID;
				}
			);
		}

		/// <summary>
		/// Find the specified Velocity graph
		/// </summary>
		public static frmDynamicTrending FindVibrationVelocityGraph(int NodeID, int MeasurementID)
		{
			return _VibrationVelocityList.Find(
				delegate(frmDynamicTrending Obj)
				{
					return Obj.CurrentWaveFile.CategoryID == NodeID &&
						   Obj.CurrentWaveFile.MeasurementID == MeasurementID;
				}
			);
		}

		/// <summary>
		/// Remove the given time domain graph
		/// </summary>
		public static void RemoveTimeDomainGraph(frmDynamicTrending Graph)
		{
			// A null or unlisted graph is skipped without error. Only the first occurrence is
			// removed if the same form was added twice.
			if (_TimeDomainList.IndexOf(Graph) >= 0)
			{
				_TimeDomainList.Remove(Graph);
			}
			Graph = null;
			// Forces a full collection on every single removal.
			GC.Collect();
		}

		/// <summary>
		/// Remove the given Freq Domain graph
		/// </summary>
		public static void RemoveFrequencyDomainGraph(frmDynamicTrending Graph)
		{
			if (_FreqDomainList.IndexOf(Graph) >= 0)
			{
				_FreqDomainList.Remove(Graph);
			}
			Graph = null;
			GC.Collect();
		}

		/// <summary>
		/// Remove the given velocity graph
		/// </summary>
		public static void RemoveVibrationVelocityGraph(frmDynamicTrending Graph)
		{
			if (_VibrationVelocityList.IndexOf(Graph) >= 0)
			{
				_VibrationVelocityList.Remove(Graph);
			}
			Graph = null;
			GC.Collect();
		}

		/// <summary>
		/// Remove all time domain graphs
		/// </summary>
		public static void RemoveAllTimeDomainGraphs()
		{
			// The loop always takes the first entry and ends only when closing that form takes it
			// out of this list; a form that stays listed after Close keeps the loop running.
			while (_TimeDomainList.Count > 0)
			{
				frmDynamicTrending Graph = _TimeDomainList[0];
				Graph.Close();
			}
		}

		/// <summary>
		/// Remove all Freq Domain graphs
		/// </summary>
		public static void RemoveAllFrequencyDomainGraphs()
		{
			// Ends only when each closed form leaves this list, as with the time domain loop.
			while (_FreqDomainList.Count > 0)
			{
				frmDynamicTrending Graph = _FreqDomainList[0];
				Graph.Close();
			}
		}

		/// <summary>
		/// Remove all velocity graphs
		/// </summary>
		public static void RemoveAllVibrationVelocityGraphs()
		{
			// Ends only when each closed form leaves this list, as with the time domain loop.
			while (_VibrationVelocityList.Count > 0)
			{
				frmDynamicTrending Graph = _VibrationVelocityList[0];
				Graph.Close();
			}
		}
	}
}
