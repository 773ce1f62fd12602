/*
 * Holds a link between a node and an image as three integer IDs, all set by the constructor and
 * readable and writable afterwards through properties, and the static className returns the fixed
 * name of the class.
 */
namespace UltraWave_Suite.SystemImage
{
    public class NodeImageRel
    {

        private int _nodeImageId;
        private int _nodeId;
        private int _imgId;

        /// <summary>
        /// The first argument is the link's own ID, then the node ID, then the image ID.
        /// </summary>
        public NodeImageRel(int NodeImageId, int NodeId, int ImageId)
        {
            _nodeId = NodeId;
            _nodeImageId = NodeImageId;
            _imgId = ImageId;
        }

        // Node ID
        public int NodeID
        {
            get { return _nodeId; }
            set { _nodeId = value; }
        }

        // NodeImage ID
        public int NodeImageID
        {
            get { return _nodeImageId; }
            set { _nodeImageId = value; }
        }

        // Image ID
        public int ImageID
        {
            get { return _imgId; }
            set { _imgId = value; }
        }

        public static string className
        {
            get { return "NodeImageRel"; }
        }
    }

}
