/*
 * Links a UAS4 point id to a UAS3 MeasurementNode for the reading importer. An entry with a null
 * Id never equals a row's nodeid, so the lookup never matches it.
 */
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Device
{
	public class UAS4ToUAS3MeasurementNode
	{
		private int? _Id;
		private string _Name;
		private System.Guid _uuid;
		private MeasurementNode _MeasurementNode;

		public int? Id { get { return _Id; } set { _Id = value; } }
		public string Name { get { return _Name; } set { _Name = value; } }
		public System.Guid uuid { get { return _uuid; } set { _uuid = value; } }
		public MeasurementNode UAS3MeasurementNode { get { return _MeasurementNode; } set { _MeasurementNode = value; } }
	}
}
