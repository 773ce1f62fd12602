/*
 * Three small value types pair a number with a label for display. Samplerate and Replenishment
 * keep the label they are given, while AcquisitionTime builds its label from a caption and a count
 * of seconds and also carries a text color.
 */
using System;
using System.Drawing;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
    public class CategoryHelper
    {
        public struct Samplerate
        {
            private int value;
            private string displayName;
            
            /// <summary>
            /// Value has no setter, so it is fixed once constructed, and only DisplayName can be
            /// replaced later. A default-constructed instance has Value 0 and a null DisplayName.
            /// </summary>
            public Samplerate(int _value, string _displayName)
            {
                value = _value;
                displayName = _displayName;
            }

            public int Value
            {
                get { return value; }
            }

            public string DisplayName
            {
                get{return displayName;}
                set { displayName = value; }
            }
        }

        public struct Replenishment
        {
            private int id;
            private double value;
            private string displayName;
            
            public Replenishment(int _id, double _value, string _displayName)
            {
                id = _id;
                value = _value;
                displayName = _displayName;
            }

            public int ID
            {
                get { return id; }
            }

            public double Value
            {
                get { return value; }
            }

            public string DisplayName
            {
                get{return displayName;}
            }
        }

        public struct AcquisitionTime
        {
            private int recordTime;
            private string displayName;
            private Color foreColor;

            /// <summary>
            /// The label is built only here: caption "Record" with 5 gives "Record 5 sec". The
            /// Value setter changes only recordTime, so DisplayName keeps the seconds passed in.
            /// </summary>
            public AcquisitionTime(string text, int _value, Color _fore_color)
            {
                recordTime = _value;
                displayName = (text + " " + Convert.ToString(recordTime) + " sec");
                foreColor = _fore_color;
            }

            public int Value
            {
                get { return recordTime; }
                set { recordTime = value; }
            }

            public string DisplayName
            {
                get{return displayName;}
            }

            public Color ForeColor
            {
                get{return foreColor;}
            }
        }
    }
}
