// Stand-in for the WW CAD library: the namespaces WW.Cad.Model.Tables and WW.Collections.Generic,
// which the code only imports. A namespace exists in a referenced assembly only through a type,
// so each holds one internal placeholder (no public name that could clash, e.g. with the
// project's own DxfLayer).
namespace WW.Cad.Model.Tables { internal static class NamespacePlaceholder { } }

namespace WW.Collections.Generic { internal static class NamespacePlaceholder { } }
