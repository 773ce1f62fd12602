/*
 * Persisted navigation point holding its own id, the node it sits on, a linked node and a pixel
 * location. An image size turns that location into fractional positions.
 */
using System;
using System.Drawing;

namespace UltraWave_Suite.Persistency.Model
{
    public class NaviPoint : DatabaseItem
    {
        private int? _NaviPointID;
        private int? _NodeID;
        private int? _LinkedNodeID;
        private Point _Location;

        public NaviPoint()
            : base()
        {

        }

        /// <summary>
        /// NavImageSize is not copied. Set it on the copy before reading XRatio or YRatio.
        /// </summary>
        public NaviPoint(NaviPoint Point)
            : base(Point)
        {
            NaviPointID = Point.NaviPointID;
            NodeID = Point.NodeID;
            LinkedNodeID = Point.LinkedNodeID;
            Location = Point.Location;
        }
        
        public int? NaviPointID
        {
          get { return _NaviPointID; }
          set { _NaviPointID = value; }
        }
        public int? NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }
        public int? LinkedNodeID
        {
            get { return _LinkedNodeID; }
            set { _LinkedNodeID = value; }
        }

        public Point Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public Size NavImageSize { get; set; }

        /// <summary>
        /// For example, Location.Y 150 with height 600 gives 0.25. The cast makes this floating
        /// division, so a height of 0 gives infinity or NaN rather than an exception.
        /// </summary>
        public double YRatio
        {
            get
            {
                return (double)Location.Y / NavImageSize.Height;
            }
        }
        public double XRatio
        {
            get
            {
                return (double)Location.X / NavImageSize.Width;
            }
        }

        #region Converter
        public static string className { get { return "NaviPoint"; } }
        #endregion

        #region ToString
        public override string ToString()
        {
            return String.Format("id {0}, node id {1}, linked id {2}", NaviPointID, NodeID, LinkedNodeID);
        }
        #endregion
    }
}
