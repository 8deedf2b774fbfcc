/*
 * Appends timestamped exception text to a log file.
 */
using System;

namespace Node.Core.Logging {
    public class Logger {
        private string path;

        public Logger(string path, int level) {
            this.path = path;
        }

        public void Log(Exception ex) {
            // Each call opens, appends to and closes the file, creating it if absent. The
            // timestamp is local time in the current culture's format.
            System.IO.File.AppendAllText(path, DateTime.Now + " " + ex + "\n");
        }
    }
}
