// Stand-in for TIA Portal: namespaces that the library names only in using directives. Each holds
// the smallest placeholder type, so that those directives compile; nothing uses them.
namespace Siemens.Automation.ObjectFrame.Design.DomainServices
{
    public sealed class Extension
    {
    }
}

namespace Siemens.Automation.CommonServices.ObjectModel
{
    public sealed class Placeholder
    {
    }
}

namespace Siemens.Automation.Runtime.DomainServices
{
    public sealed class Placeholder
    {
    }
}
