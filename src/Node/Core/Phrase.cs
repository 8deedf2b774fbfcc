/*
 * Process-wide static fields holding the logger's file path and level.
 */
namespace Node.Core {
    public static class Phrase {
        public static string LoggerPath;
        public static int LoggerLevel;
    }
}
