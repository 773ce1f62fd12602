/*
 * Holds a reference line drawn at a fixed Y value on a numbered Y axis, with a colour and a
 * visibility flag.
 */
using System.Drawing;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public class HorizontalLine
    {
        private Color m_lineColor;
        private double m_YValue;
        /// <summary>
        /// Identifies the Y axis that YValue refers to; stored as given with no range check.
        /// </summary>
        private int m_YAxisNumber;
        private bool m_visible;

        public HorizontalLine()
        {
        }

        /// <summary>
        /// Only this constructor makes the line visible; the parameterless one leaves Visible false
        /// and YValue at 0.
        /// </summary>
        public HorizontalLine(Color lineColor, double yValue, int yAxisNumber)
        {
            this.m_lineColor = lineColor;
            this.m_YValue = yValue;
            this.m_YAxisNumber = yAxisNumber;
            this.m_visible = true;
        }

        public Color LineColor
        {
            get { return m_lineColor; }
            set { m_lineColor = value; }
        }

        public double YValue
        {
            get { return m_YValue; }
            set { m_YValue = value; }
        }

        public int YAxisNumber
        {
            get { return m_YAxisNumber; }
            set { m_YAxisNumber = value; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }
    }
}
