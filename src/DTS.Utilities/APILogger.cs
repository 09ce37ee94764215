/*
 * Passes log text to the settable Writer delegate, joining Log's items with spaces; while Writer
 * is null, messages are dropped.
 */
namespace DTS.Utilities.Logging
{
    public static class APILogger
    {
        public delegate void Sink(string message);

        public static Sink Writer;

        public static void LogString(string message)
        {
            Writer?.Invoke(message);
        }

        public static void Log(params object[] items)
        {
            LogString(string.Join(" ", items));
        }
    }
}
