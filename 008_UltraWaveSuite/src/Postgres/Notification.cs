namespace UltraWave_Suite.PostgreSQL
{
    /// <summary>
    /// The changes one client announces to the other clients of the same database.
    /// </summary>
    public static class Notification
    {
        public enum NotificationTypes
        {
            OpenDatabase,
            AddNode,
            EditNode,
            DeleteNode,
            DeleteMeasure,
            AttachAlarm,
            DetachAlarm,
            AddAlarm,
            EditAlarm,
            DeleteAlarm,
            AddSurvey,
            EditSurvey,
            DeleteSurvey,
            DownloadFromDevice
        }
    }
}
