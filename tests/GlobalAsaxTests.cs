/*
 * xUnit tests that call the compiled global_asax's non-public instance event handlers through
 * reflection and check their side effects. The static constructor redirects console output before
 * running Application_Start once, so the startup test can read both the shared logger level and
 * the captured console text. Each theory case installs a fresh request as HttpContext.Current,
 * runs Application_BeginRequest and compares the rewritten content type.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web;
using Node.Core;
using Xunit;

namespace Node.Tests {
    public class GlobalAsaxTests {
        private static readonly StringWriter output = new StringWriter();

        // Under Mono, an HttpRequest makes ConfigurationManager read the web configuration.
        static GlobalAsaxTests() {
            Console.SetOut(output);
            Invoke("Application_Start");
        }

        private static void Invoke(string name) {
            typeof(ASP.global_asax).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new ASP.global_asax(), new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void StartSetsLoggingAndInitializesActionProcess() {
            Assert.Equal(2, Phrase.LoggerLevel);
            Assert.Contains("http://localhost:8080/", output.ToString());
        }

        /// <summary>
        /// A type without an action parameter gains action="". The multipart case expects a
        /// lowercased media type and startinfo renamed to start-info.
        /// </summary>
        [Theory]
        [InlineData("text/xml", "text/xml; action=\"\"")]
        [InlineData("Multipart/Related; startinfo=\"a\"; action=\"b\"", "multipart/related; start-info=\"a\"; action=\"b\"")]
        public void BeginRequestNormalizesContentType(string contentType, string expected) {
            HttpRequest request = new HttpRequest("", "http://localhost/", "");
            request.ContentType = contentType;
            HttpContext.Current = new HttpContext(request, new HttpResponse(null));
            Invoke("Application_BeginRequest");
            Assert.Equal(expected, request.ContentType);
        }
    }
}
