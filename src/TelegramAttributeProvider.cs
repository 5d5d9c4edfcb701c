/*
 * Publishes a fixed set of telegram attribute names as dynamic attributes. A lookup by name
 * succeeds only for a name in the set, and listing builds one attribute per name. Every attribute
 * is created fresh at public-API level for reading and writing, accepting the same fixed list of
 * simple value types.
 */
using Siemens.Automation.Openness.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.MC.Drives.Common.Openness.DynamicAttribute
{
    class TelegramAttributeProvider : IAttributeProvider
    {
        private readonly IEnumerable<string> m_AttributeNames;

        public TelegramAttributeProvider(IEnumerable<string> attributeNames)
        {
            m_AttributeNames = attributeNames;
        }

        public IAttribute GetAttribute(string name, IAttributeProviderSupport support)
        {
            // An unknown name returns null, and a match builds a new attribute object on each
            // call, so two lookups never return the same instance.
            if (m_AttributeNames.Any(attributeName => attributeName == name))
            {
                return CreateTelegramDynamicAttribute(name);
            }
            return null;
        }

        public IEnumerable<IAttribute> GetAttributes(IAttributeProviderSupport support)
        {
            // ToList evaluates the names at once, so a later change to the source sequence does
            // not alter the returned list.
            return m_AttributeNames.Select(CreateTelegramDynamicAttribute).ToList();
        }

        private IAttribute CreateTelegramDynamicAttribute(string attributeName)
        {
            return new TelegramDynamicAttribute(
                attributeName,
                PublicationLevel.PublicApi,
                PublicationLevel.PublicApi,
                new List<System.Type>
                {
                    typeof(uint),
                    typeof(bool),
                    typeof(byte),
                    typeof(short),
                    typeof(int),
                    typeof(ushort),
                    typeof(string),
                });
        }
    }
}
