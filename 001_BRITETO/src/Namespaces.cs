// Namespaces that the sources import but that hold no type they use; each keeps its using valid.
namespace BRITETO.CmnLib { internal class NamespacePlaceholder { } }
namespace BRITETO.Common { internal class NamespacePlaceholder { } }
namespace BRITETO.EntLib.Fonts { internal class NamespacePlaceholder { } }
namespace BRITETO.EntLib.Previewers { internal class NamespacePlaceholder { } }
namespace BRITETO.EntLib.Writers { internal class NamespacePlaceholder { } }
namespace BRITETO.GlobalCmnDalnerix { internal class NamespacePlaceholder { } }
namespace BRITETO.GlobalDevDalnerix { internal class NamespacePlaceholder { } }
namespace BRITETO.GlobalMain { internal class NamespacePlaceholder { } }
namespace BRITETO.GlobalUtility { internal class NamespacePlaceholder { } }
namespace BRITETO.LogFile { internal class NamespacePlaceholder { } }
namespace BRITETO.MyInterface { internal class NamespacePlaceholder { } }
namespace BRITETO.Printer.FTN { internal class NamespacePlaceholder { } }
namespace BRITETO.Printer.FuncClass { internal class NamespacePlaceholder { } }
namespace BRITETO.Printer.Res { internal class NamespacePlaceholder { } }
