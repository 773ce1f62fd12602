/*
 * Returns the current local time as text by dropping everything up to the first space of
 * DateTime.Now.ToString(). When the format contains no space, IndexOf gives -1 and the whole
 * string is returned.
 */
using System;

namespace CheckInstall.Base_Classes
{
    class clsTime
    {
        public string GetTimeString()
        {
            string timeString = DateTime.Now.ToString();
            int pos = timeString.IndexOf(" ");
            return timeString.Substring(pos+1);
        }
    }
}
