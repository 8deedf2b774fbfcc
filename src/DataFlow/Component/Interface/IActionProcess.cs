/*
 * Contract for a plug-in action process that carries a node URI and can be initialized.
 */
namespace DataFlow.Component.Interface {
    public interface IActionProcess {
        string NodeURI { get; set; }
        void Initialize();
    }
}
