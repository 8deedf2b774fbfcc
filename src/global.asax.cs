/*
 * Sets up the web service host and normalizes incoming request headers. At startup it removes the
 * WSE policy, referral and security filters from the SOAP input and output pipelines, turns off
 * Expect: 100-continue, configures logging, and then initializes the action process with the node
 * address. On each request it rewrites the Content-Type before the request is handled.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using Node.Core;
using Node.Core.Logging;
using Node.Core.Biz;
using Node.Core.Biz.Objects;
using Node.Core.Biz.Manageable;
using DataFlow.Component.Interface;

namespace ASP {
    public class global_asax : HttpApplication {
        private void Application_Start(object sender, EventArgs e) {
            Microsoft.Web.Services2.SoapInputFilterCollection inputFilters = Microsoft.Web.Services2.Configuration.WebServicesConfiguration.FilterConfiguration.InputFilters;
            // With these input filters removed, WSE no longer applies policy verification,
            // referral handling or security-header processing to incoming SOAP messages.
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Policy.PolicyVerificationInputFilter));
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Referral.ReferralInputFilter));
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Security.SecurityInputFilter));
            Microsoft.Web.Services2.SoapOutputFilterCollection outputFilters = Microsoft.Web.Services2.Configuration.WebServicesConfiguration.FilterConfiguration.OutputFilters;
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Policy.PolicyEnforcementOutputFilter));
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Referral.ReferralOutputFilter));
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Security.SecurityOutputFilter));

            // Outgoing HTTP requests from this process send their body at once instead of waiting
            // for a 100 Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;

            try {
                Phrase.LoggerPath = ConfigurationManager.AppSettings["LOG_PATH"];
                Phrase.LoggerLevel = new SystemConfiguration().GetLoggingLevel("WebServices");
            }
            catch (Exception ex) {
                // A failure while configuring logging is written to FatalExceptionLog.txt in the
                // application base directory, and startup continues.
                Logger errorlog = new Logger(AppDomain.CurrentDomain.BaseDirectory + "FatalExceptionLog.txt", 5);
                errorlog.Log(ex);
            }

            // Unlike the logging setup, this part has no try/catch, so any exception here leaves
            // Application_Start.
            IActionProcess actionProcess = new DllManager().GetActionProcess();
            actionProcess.NodeURI = new SystemConfiguration().GetNodeAddress();
            actionProcess.Initialize();
        }

        private void Application_End(object sender, EventArgs e) { }
        private void Application_Error(object sender, EventArgs e) { }
        private void Session_Start(object sender, EventArgs e) { }
        private void Session_End(object sender, EventArgs e) { }

        private void Application_BeginRequest(Object sender, EventArgs e) {
            HttpContext context = HttpContext.Current;

            // For example, "text/xml" becomes "text/xml; action=\"\"".
            if (!context.Request.ContentType.Contains("action=")) {
                context.Request.ContentType = context.Request.ContentType + "; action=\"\"";
            }

            // The match is case-sensitive, so only this exact casing is lowercased.
            if (context.Request.ContentType.Contains("Multipart/Related;")) {
                context.Request.ContentType = context.Request.ContentType.Replace("Multipart/Related;", "multipart/related;");
            }

            // Renames the startinfo parameter to start-info; the parameter's value is left
            // unchanged.
            if (context.Request.ContentType.Contains("startinfo=")) {
                context.Request.ContentType = context.Request.ContentType.Replace("startinfo=", "start-info=");
            }
        }
    }
}
