// Stand-in for Telerik UI for WinForms: the namespaces Data, Layouts, Localization and Primitives,
// which 001 only imports. A namespace exists in a referenced assembly only through a type, so
// each holds one internal placeholder.
namespace Telerik.WinControls.Data { internal static class NamespacePlaceholder { } }

namespace Telerik.WinControls.Layouts { internal static class NamespacePlaceholder { } }

namespace Telerik.WinControls.Localization { internal static class NamespacePlaceholder { } }

namespace Telerik.WinControls.Primitives { internal static class NamespacePlaceholder { } }
