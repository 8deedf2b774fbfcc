/*
 * Reads logging levels and the node address from the application's appSettings.
 */
using System.Configuration;

namespace Node.Core.Biz.Objects {
    public class SystemConfiguration {
        public int GetLoggingLevel(string name) {
            // For example, name "X" reads LOG_LEVEL_X. A missing or non-numeric value makes
            // int.Parse throw.
            return int.Parse(ConfigurationManager.AppSettings["LOG_LEVEL_" + name]);
        }

        public string GetNodeAddress() {
            return ConfigurationManager.AppSettings["NODE_ADDRESS"];
        }
    }
}
