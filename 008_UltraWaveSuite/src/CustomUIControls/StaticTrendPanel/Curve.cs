/*
 * Describes one series for the static trend chart: which trigger field it plots, its Y axis key
 * and title, colour, optional Y maximum, visibility and the X and Y sample lists. Line and point
 * styles are stored as plain strings and turned into ProEssentials enum values only when
 * p_LineType or p_PointType is read, giving null when the string names no member. ToString
 * supplies the series label, taking an explicit Title first and otherwise a localized resource
 * text chosen by the indicator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using static UltraWave_Suite.Alarm.AlarmBusinessLogic;
using UltraWave_Suite.Base_Classes;
using Gigasoft.ProEssentials.Enums;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public class Curve
    {
        /// <summary>
        /// Selects the localized label in ToString when no title is set; the parameterless
        /// constructor leaves it at the enum's default value.
        /// </summary>
        private FieldsOnTrigger m_indicator;
        private bool m_IsLubesense;
        private string m_YAxisKey;
        private string m_YAxisTitle;
        private Color m_LineColor;
        /// <summary>
        /// Null until a caller sets a maximum; nothing in this class reads it.
        /// </summary>
        private double? m_MaxY = null;
        /// <summary>
        /// Created once per curve and never replaced, so XData and YData hand out these same lists
        /// and callers add samples to them directly; X values are doubles while Y values are
        /// floats.
        /// </summary>
        private List<double> m_XData = new List<double>();
        private List<float> m_YData = new List<float>();
        /// <summary>
        /// False after either constructor, so a new curve is hidden until Visible is set.
        /// </summary>
        private bool m_visible;
        /// <summary>
        /// Starts empty so ToString falls back to the indicator label until Title is assigned.
        /// </summary>
        private string m_Title = string.Empty;

        private string m_LineType = string.Empty;
        private string m_PointType = string.Empty;

        /// <summary>
        /// Holds the per-indicator labels from the StaticTrendStrings resources of this assembly;
        /// each curve builds its own manager.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.CustomUIControls.StaticTrendPanel.StaticTrendStrings", System.Reflection.Assembly.GetExecutingAssembly());

        public Curve()
        {
        }

        public Curve(FieldsOnTrigger indicator, bool isLubesense = false)
        {
            m_indicator = indicator;
            m_IsLubesense = isLubesense;
        }


        public FieldsOnTrigger Indicator
        {
            get { return m_indicator; }
            set { m_indicator = value; }
        }

        public bool IsLubesense
        {
            get { return m_IsLubesense; }
            set { m_IsLubesense = value; }
        }

        public string YAxisKey
        {
            get { return m_YAxisKey; }
            set { m_YAxisKey = value; }
        }

        public string YAxisTitle
        {
            get { return m_YAxisTitle; }
            set { m_YAxisTitle = value; }
        }

        public double? MaxY
        {
            get { return m_MaxY; }
            set { m_MaxY = value; }
        }

        public Color LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; }
        }

        /// <summary>
        /// Raw style name; p_LineType converts it on each read.
        /// </summary>
        public string i_LineType
        {
            get { return m_LineType; }
            set { m_LineType = value; }
        }

        public LineType? p_LineType
        {
            get
            {
                // Enum.IsDefined with a string matches member names only and exactly, so a
                // differently cased name or a numeric string such as "3" gives null rather than a
                // value.
                if (Enum.IsDefined(typeof(LineType), m_LineType))
                {
                    LineType lineType = (LineType)Enum.Parse(typeof(LineType), m_LineType);
                    return lineType;
                }
                return null;
            }
        }

        public string i_PointType
        {
            get { return m_PointType; }
            set { m_PointType = value; }
        }

        public PointType? p_PointType
        {
            get
            {
                // Same name check as p_LineType but against PointType; the default empty string
                // yields null.
                if (Enum.IsDefined(typeof(PointType), m_PointType))
                {
                    PointType lineType = (PointType)Enum.Parse(typeof(PointType), m_PointType);
                    return lineType;
                }
                return null;
            }
        }

        public List<double> XData
        {
            get { return m_XData; }
        }

        public List<float> YData
        {
            get { return m_YData; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }

        /// <summary>
        /// Write-only; the title is read back only through ToString.
        /// </summary>
        public string Title
        {
             set { m_Title = value; }
        }

        /// <summary>
        /// Returns a string representation of the Curve.
        /// </summary>
        /// <returns>A string representation of the Curve</returns>
        public override string ToString()
        {
            string strIndicatorName = string.Empty;

            // Any non-empty title wins over the indicator, so setting it back to an empty string
            // restores the resource label.
            if (m_Title != string.Empty)
            {
                strIndicatorName = m_Title;
            }
            else
            {
                switch (m_indicator)
                {
                    // Resource keys do not follow case order: RMSSpeed uses String7 while
                    // PeakAcceleration uses String8, so check the key when adding or moving a
                    // case.
                    case FieldsOnTrigger.USRMS:
                        strIndicatorName = _ResManager.GetString("String1", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.USMaxRMS:
                        strIndicatorName = _ResManager.GetString("String2", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.USPeak:
                        strIndicatorName = _ResManager.GetString("String3", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.USCrestFactor:
                        strIndicatorName = _ResManager.GetString("String4", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.GreaseQty:
                        strIndicatorName = _ResManager.GetString("String5", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.RMSAcceleration:
                        strIndicatorName = _ResManager.GetString("String6", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.PeakAcceleration:
                        strIndicatorName = _ResManager.GetString("String8", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.CrestFactorAcceleration:
                        strIndicatorName = _ResManager.GetString("String9", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.RMSSpeed:
                        strIndicatorName = _ResManager.GetString("String7", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.RelativeHumidity:
                        strIndicatorName = _ResManager.GetString("String11", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.Dry:
                        strIndicatorName = _ResManager.GetString("String10", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.Temperature:
                        strIndicatorName = _ResManager.GetString("String12", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.RPM:
                        strIndicatorName = _ResManager.GetString("String13", BLShared.CurrentUICulture);
                        break;
                    case FieldsOnTrigger.MFL:
                        strIndicatorName = _ResManager.GetString("String14", BLShared.CurrentUICulture);
                        break;
                    default:
                        // Indicators without a case give an empty label.
                        strIndicatorName = String.Empty;
                        break;
                }
            }

            return strIndicatorName;
        }
    }
}
