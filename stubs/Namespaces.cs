// Stand-in for namespaces of Unity and its plug-ins that the scripts only import: nothing of them
// is used.
namespace UnityEngine.UI
{
}

namespace SA.Common.Util
{
}

namespace SA.Common.Models
{
}

namespace UnionAssets.FLE
{
}
