// Stand-in for the DataFlow engine, which no registry serves.
using DataFlow.Component.Interface;

namespace DataFlow.Engine {
    public class ActionProcess : IActionProcess {
        public string NodeURI { get; set; }

        public void Initialize() {
            System.Console.WriteLine("DataFlow action process initialized for " + NodeURI);
        }
    }
}
