using System;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Carries the solver's progress to whoever listens (the console front end).
    /// </summary>
    static class EventSink
    {
        public static event UpdateProgressEventHandler UpdateProgress;

        public static void InvokeUpdateProgress(int maxpaths, int progress)
        {
            UpdateProgressEventHandler handler = UpdateProgress;
            if (handler != null)
            {
                handler(maxpaths, progress);
            }
        }
    }
}
