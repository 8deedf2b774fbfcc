/*
 * Builds the action-process plug-in whose type name is in the DATAFLOW_PLUGIN app setting.
 */
using System;
using System.Configuration;
using DataFlow.Component.Interface;

namespace Node.Core.Biz.Manageable {
    public class DllManager {
        public IActionProcess GetActionProcess() {
            // With throwOnError set, an unresolvable name throws. A missing setting passes null,
            // which also throws. The type needs a public parameterless constructor.
            return (IActionProcess)Activator.CreateInstance(Type.GetType(ConfigurationManager.AppSettings["DATAFLOW_PLUGIN"], true));
        }
    }
}
