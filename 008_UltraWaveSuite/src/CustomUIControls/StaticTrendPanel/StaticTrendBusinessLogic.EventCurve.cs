/*
 * Adds event timestamps as extra points on a static trend. LoadEvent can first rebuild the event
 * list, then asks FillEventCurve whether events should be added. FillEventCurve says yes when no
 * curve exists but events do, or when the newest event is later than the newest X value across all
 * curves. If so, every EventList entry is appended to the first curve, and m_maxSize is raised to
 * that curve's point count.
 */
using System;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
        #region Methods

        /// <summary>
        /// Loads the event.
        /// </summary>
        /// <param name="_PrepareEvent">Loads all event related record if this param is true.
        /// Else load only Triggered event in subtask.
        /// </param>
        /// <returns>true or false.</returns>
        public bool LoadEvent(bool _PrepareEvent)
        {
            if (_PrepareEvent)
            {
                PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
            }
            if (FillEventCurve())
            {
                if (_CurveList.Count == 0)
                {
                    // A curve is created when none exists, so events can be plotted without trend
                    // data.
                    _CurveList.Add(new Curve(AlarmBusinessLogic.FieldsOnTrigger.Value, false));
                }
                Curve _curve = _CurveList[0];
                double _nullVal = StaticTrendNullValue;
                for (int i = 0; i < EventList.Count; i++)
                {
                    DateTime _eventDateTime;
                    {
                        DateTime dateTime = EventList[i].EventDateTime;
                        dateTime = Convert.ToDateTime(dateTime.ToString());
                        // The round trip through this format drops fractional seconds, so
                        // 10:15:30.750 becomes 10:15:30. FillEventCurve applies the same
                        // conversion, so both methods compare times alike.
                        _eventDateTime = Convert.ToDateTime(dateTime.ToString("dd/MMM/yyyy HH:mm:ss"));
                    }
                    _curve.XData.Add(_eventDateTime.ToOADate());
                    // Every event point gets StaticTrendNullValue as Y; only its time varies.
                    _curve.YData.Add((float)(_nullVal));
                }
                // m_maxSize only grows, keeping the largest point count seen.
                m_maxSize = Math.Max(m_maxSize, _CurveList[0].XData.Count);
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool FillEventCurve()
        {
            if (_CurveList.Count == 0)
            {
                return EventList.Count > 0;
            }
            else
            {
                // Both start at tick zero, so any real timestamp replaces them.
                DateTime _latestTrendDatetime = DateTime.FromBinary(0);
                DateTime _latestEventDatetime = DateTime.FromBinary(0);

                for (int i = 0; i < _CurveList.Count; i++)
                {
                    if (_CurveList[i].XData.Count > 0 &&
                        DateTime.FromOADate(_CurveList[i].XData[_CurveList[i].XData.Count - 1]) > _latestTrendDatetime)
                    {
                        _latestTrendDatetime =
                            DateTime.FromOADate(_CurveList[i].XData[_CurveList[i].XData.Count - 1]);
                    }
                }

                for (int j = 0; j < EventList.Count; j++)
                {
                    DateTime _eventDateTimeStamp;
                    {
                        DateTime dateTime = EventList[j].EventDateTime;
                        dateTime = Convert.ToDateTime(dateTime.ToString());
                        _eventDateTimeStamp = Convert.ToDateTime(dateTime.ToString("dd/MMM/yyyy HH:mm:ss"));
                    }
                    if (_eventDateTimeStamp > _latestEventDatetime)
                        _latestEventDatetime = _eventDateTimeStamp;
                }

                // Curves ending at 10:00:00 and an event at 10:05:00 give true. An event at
                // exactly 10:00:00 gives false.
                return _latestTrendDatetime < _latestEventDatetime;
            }
        }

        #endregion
    }
}
