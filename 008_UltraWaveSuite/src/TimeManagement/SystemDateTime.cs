/*
 * Supplies the application's current date and time, and can switch to a simulated date that keeps
 * the real time of day, which can be moved forward or back one day at a time.
 */
using System;

namespace UltraWave_Suite.TimeManagement
{
    public static class SystemDateTime
    {

        /// <summary>
        /// Set once to the real date when the class is first used; it only affects results while
        /// UseDebugSystemDateTime is true.
        /// </summary>
        private static DateTime _Today = DateTime.Today;        
        private static bool _UseDebugSystemDateTime = false;

        public static bool UseDebugSystemDateTime
        {
            get { return _UseDebugSystemDateTime; }
            set { _UseDebugSystemDateTime = value; }
        }

        public static DateTime Now
        {
            get
            {
                if (_UseDebugSystemDateTime)
                {
                    // Combines the simulated date with the real hour, minute and second, dropping
                    // milliseconds. At 14:05:09 real time, Now returns the simulated day at
                    // 14:05:09.
                    TimeSpan ts = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    return _Today.Add(ts);

                }
                else
                {
                    return DateTime.Now;
                }
            }
            // Keeps only the date part of the assigned value. Assigning changes the simulated day
            // even while simulation is off, but it has no visible effect until
            // UseDebugSystemDateTime is set.
            set
            {
                _Today = new DateTime(value.Year, value.Month, value.Day, 0, 0, 0);
            }
        }

        public static DateTime Today
        {
            get
            {
                if (_UseDebugSystemDateTime)
                {
                    return _Today;
                }
                else
                {
                    return DateTime.Today;
                }
            }
        }


        /// <summary>
        /// Moves the simulated day forward by one; Now and Today reflect the change only while
        /// simulation is on.
        /// </summary>
        public static void NextDay()
        {
            _Today = _Today.AddDays(1);
        }

        public static void PreviousDay()
        {
            _Today = _Today.AddDays(-1);
        }

        public static void SetSystemDateTime(DateTime dateTime)
        {
            SystemDateTime.Now = dateTime;
        }
    }
}
