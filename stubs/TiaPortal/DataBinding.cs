// Stand-in for TIA Portal: the host's data binding types, with the members that the library and
// the host's part call.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyAdapter
    {
        object PropertyValue { get; set; }
        bool ReadOnly { get; }
    }

    public interface IPropertyContainer
    {
        IPropertyAdapter this[string name] { get; }
        IList<string> Properties { get; }
    }

    public class PropertyAdapterUpdateEventArgs : EventArgs
    {
    }
}
