using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Persistency.Model;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Navigation
{
    /// <summary>
    /// Shows the navigation picture of the selected tree node with its navigation points as small
    /// markers; a click on a marker names the node it points at. A tree node dropped on the
    /// picture becomes a new point there.
    /// </summary>
    public class Navigator
    {
        public delegate void NodeKeyHandler(string Key);

        /// <summary>A marker was clicked: the key of the node it points at.</summary>
        public event NodeKeyHandler MouseClick;

        /// <summary>A marker was double-clicked.</summary>
        public event NodeKeyHandler SelectNode;

        private readonly PictureBox _Picture;
        private readonly List<Label> _Markers = new List<Label>();
        private int? _NodeID;
        private Size _ImageSize;

        public Navigator(PictureBox Picture)
        {
            _Picture = Picture;
            _Picture.AllowDrop = true;
            _Picture.Resize += (s, e) => PlaceMarkers();
            // A drop is only accepted while a picture is shown and the dragged tree node has an
            // integer key.
            _Picture.DragOver += (s, e) => e.Effect = _NodeID.HasValue && DroppedKey(e.Data) != null ? DragDropEffects.Link : DragDropEffects.None;
            _Picture.DragDrop += Picture_DragDrop;
        }

        /// <summary>Shows the node's navigation picture and points (none when it has no picture).</summary>
        public void LoadPoints(UltraTreeNode Node)
        {
            ClearMarkers();
            // State is reset before the early returns, so a node without a picture shows nothing
            // from the previous node.
            _NodeID = null;
            _Picture.Image = null;
            int nodeId;
            if (Node == null || !int.TryParse(Node.Key, out nodeId))
                return;

            SysImage image = new ImageBusinessLogic().RetrieveNavigationImageAttachWithNode(nodeId);
            if (image == null || image.OriginalSystemImage == null)
                return;
            _NodeID = nodeId;
            _Picture.Image = image.OriginalSystemImage;
            _ImageSize = image.OriginalSystemImage.Size;

            NaviPoint filter = new NaviPoint() { NodeID = nodeId };
            foreach (NaviPoint point in PersistenceFacade.GetInstance.Get(filter, NaviPoint.className).OfType<NaviPoint>())
            {
                // Points that link to no node get no marker.
                if (!point.LinkedNodeID.HasValue)
                    continue;
                string key = point.LinkedNodeID.Value.ToString();
                // The marker shows the linked node's text, or just its key when the tree has no
                // such node.
                UltraTreeNode linked = Node.Control?.GetNodeByKey(key);
                Label marker = new Label()
                {
                    AutoSize = true,
                    BackColor = Color.Red,
                    ForeColor = Color.White,
                    Text = linked != null ? linked.Text : key,
                    Tag = point,
                    Cursor = Cursors.Hand,
                };
                marker.Click += (s, e) => MouseClick?.Invoke(key);
                marker.DoubleClick += (s, e) => SelectNode?.Invoke(key);
                _Markers.Add(marker);
                _Picture.Controls.Add(marker);
            }
            PlaceMarkers();
        }

        private void ClearMarkers()
        {
            foreach (Label marker in _Markers)
            {
                _Picture.Controls.Remove(marker);
                marker.Dispose();
            }
            _Markers.Clear();
        }

        /// <summary>Scale and offset of the picture as the box shows it (zoomed, centred).</summary>
        private void ImageFrame(out double scale, out int offsetX, out int offsetY)
        {
            // Zoom fits the whole image. An 800x600 image in a 400x400 box gives scale min(0.5,
            // 0.667) = 0.5, shown at 400x300 with offsetY 50. An empty size uses 1.0 to avoid
            // dividing by zero.
            scale = (_ImageSize.Width == 0 || _ImageSize.Height == 0) ? 1.0
                : Math.Min((double)_Picture.ClientSize.Width / _ImageSize.Width, (double)_Picture.ClientSize.Height / _ImageSize.Height);
            offsetX = (int)((_Picture.ClientSize.Width - _ImageSize.Width * scale) / 2);
            offsetY = (int)((_Picture.ClientSize.Height - _ImageSize.Height * scale) / 2);
        }

        private void PlaceMarkers()
        {
            ImageFrame(out double scale, out int offsetX, out int offsetY);
            foreach (Label marker in _Markers)
            {
                NaviPoint point = (NaviPoint)marker.Tag;
                // Points are stored in image pixels and are mapped to box coordinates on every
                // resize.
                marker.Location = new Point(offsetX + (int)(point.Location.X * scale), offsetY + (int)(point.Location.Y * scale));
            }
        }

        private static string DroppedKey(IDataObject data)
        {
            UltraTreeNode node = data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;
            int id;
            return node != null && int.TryParse(node.Key, out id) ? node.Key : null;
        }

        private void Picture_DragDrop(object sender, DragEventArgs e)
        {
            string key = DroppedKey(e.Data);
            // A node dropped on its own picture is not linked to itself.
            if (!_NodeID.HasValue || key == null || key == _NodeID.Value.ToString())
                return;
            ImageFrame(out double scale, out int offsetX, out int offsetY);
            // Drag coordinates are in screen pixels.
            Point client = _Picture.PointToClient(new Point(e.X, e.Y));
            NaviPoint point = new NaviPoint()
            {
                NodeID = _NodeID,
                LinkedNodeID = Convert.ToInt32(key),
                Location = new Point((int)((client.X - offsetX) / scale), (int)((client.Y - offsetY) / scale)),
                NavImageSize = _ImageSize,
            };
            PersistenceFacade.GetInstance.Set(point);
            UltraTreeNode dropped = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;
            // The node is reloaded to show the new marker. If it cannot be found, LoadPoints gets
            // null and clears the picture.
            LoadPoints(dropped?.Control?.GetNodeByKey(_NodeID.Value.ToString()));
        }
    }
}
