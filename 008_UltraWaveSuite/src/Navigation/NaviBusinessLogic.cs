using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Navigation
{
    /// <summary>
    /// Navigation points: spots on a node's navigation picture that point at other nodes
    /// (tbl_mast_navipoints, through the persistence layer). Reports draw them on the picture.
    /// </summary>
    public class NaviBusinessLogic
    {
        private static List<NaviPoint> _NaviPoints = new List<NaviPoint>();

        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>()
            {
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_navipoints", "pk_tbl_mast_navipoints", TableConstraint.ConstraintType.PrimaryKey, "navi_id"),
            };
        }

        /// <summary>No version changes the navigation points.</summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            return false;
        }

        /// <summary>Creates the (empty) navigation point table of a new data folder.</summary>
        public bool InitializeNavigation()
        {
            PersistenceFacade.GetInstance.RecreateTable(NaviPoint.className);
            return true;
        }

        /// <summary>Reads the navigation points of the data folder again.</summary>
        public static void RetreiveNaviPoint()
        {
            _NaviPoints = PersistenceFacade.GetInstance.Get(NaviPoint.className).OfType<NaviPoint>().ToList();
        }

        /// <summary>
        /// The picture (Image, a scaled copy of Original) with the node's navigation points drawn
        /// on it, each labelled with the name of the node it points at.
        /// </summary>
        public static Image BuildNodeImageWithNaviPoint(object NodeID, Image Image, Image Original, string ImageName)
        {
            Bitmap result = new Bitmap(Image);
            int nodeId = Convert.ToInt32(NodeID);
            List<NaviPoint> points = _NaviPoints.Where(p => p.NodeID == nodeId).ToList();
            if (points.Count == 0 || Original == null)
                return result;

            double scaleX = (double)Image.Width / Original.Width;
            double scaleY = (double)Image.Height / Original.Height;
            NodeBusinessLogic nodeManager = new NodeBusinessLogic();
            using (Graphics g = Graphics.FromImage(result))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (NaviPoint point in points)
                {
                    float x = (float)(point.Location.X * scaleX);
                    float y = (float)(point.Location.Y * scaleY);
                    g.FillEllipse(Brushes.Red, x - 4, y - 4, 8, 8);
                    g.DrawEllipse(Pens.White, x - 4, y - 4, 8, 8);
                    string label = point.LinkedNodeID.HasValue ? nodeManager.RetrieveNode(point.LinkedNodeID.Value)?.NodeName : null;
                    if (!string.IsNullOrEmpty(label))
                        g.DrawString(label, font, Brushes.Black, x + 6, y - 6);
                }
            }
            return result;
        }
    }
}
