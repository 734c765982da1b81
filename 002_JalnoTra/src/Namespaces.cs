// Namespaces that the main window imports but that hold no type it uses; each keeps its using valid.
namespace JalnoTra.Properties { internal class NamespacePlaceholder { } }
namespace USBMan { internal class NamespacePlaceholder { } }
