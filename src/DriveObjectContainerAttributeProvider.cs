/*
 * Attribute provider that contributes nothing: a lookup by name always returns null, and
 * enumeration returns a new empty list on each call.
 */
using Siemens.Automation.Openness.ObjectModel;
using System.Collections.Generic;

namespace Siemens.MC.Drives.Common.Openness.DynamicAttribute
{
    internal class DriveObjectContainerAttributeProvider : IAttributeProvider
    {
        public IAttribute GetAttribute(string name, IAttributeProviderSupport support)
        {
            return null;
        }

        public IEnumerable<IAttribute> GetAttributes(IAttributeProviderSupport support)
        {
            return  new List<IAttribute>();
        }
    }
}
