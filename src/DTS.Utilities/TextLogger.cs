using System;
using System.IO;

namespace DTS.Utilities.Logging
{
    /// <summary>
    /// Appends each message to a text file in its own write cycle; past maxFileSize bytes the file
    /// is moved to "<fileName>.old" and a new one is begun.
    /// </summary>
    public class TextLogger : IDisposable
    {
        public delegate void WriteCycleExceptionHandler(Exception ex);

        private readonly string _fileName;
        private readonly WriteCycleExceptionHandler _onException;
        private readonly int _maxFileSize;
        /// <summary>
        /// Serializes roll-over and append for callers of this instance.
        /// </summary>
        private readonly object _lock = new object();

        public TextLogger(string fileName, WriteCycleExceptionHandler onException, int maxFileSize)
        {
            _fileName = fileName;
            _onException = onException;
            _maxFileSize = maxFileSize;
        }

        public void LogMessage(string message)
        {
            lock (_lock)
            {
                try
                {
                    FileInfo file = new FileInfo(_fileName);
                    // The size is checked before writing, so the file can exceed maxFileSize by
                    // one message. With a limit of 10, "first message" is written in full and
                    // moved aside on the next call.
                    if (file.Exists && file.Length > _maxFileSize)
                    {
                        // MoveTo fails if the target exists, so the previous .old is deleted
                        // first; only one old file is kept.
                        File.Delete(_fileName + ".old");
                        file.MoveTo(_fileName + ".old");
                    }
                    File.AppendAllText(_fileName, message + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed roll-over, loses this message. With no
                    // handler it is dropped unseen.
                    _onException?.Invoke(ex);
                }
            }
        }

        /// <summary>
        /// Nothing to release: each write cycle opens and closes the file.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
