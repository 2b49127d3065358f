using System;

namespace BRATEVEL.Common
{
    /// <summary>
    /// Categories of the software debug log messages; each log output has a mask of these.
    /// </summary>
    public static class EventType
    {
        [Flags]
        public enum EventDetail : ushort
        {
            General = 1,
            // Each frame received: left out of the file and text box by the default masks
            Cls1 = 2,
            Error = 4,
            Terminating = 8,
            UnHandledException = 16,
            // Each frame sent
            Cls2 = 32,
            // Connection state changes
            Cls3 = 64,
            Warning = 128
        }
    }

    /// <summary>
    /// How serious a logged message is.
    /// </summary>
    public enum WarningLevel
    {
        Information,
        Warning,
        Error
    }
}
