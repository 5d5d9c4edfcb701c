/*
 * Describes one telegram attribute to the object-model framework, and its name doubles as the
 * property adapter name, linking the attribute to the adapter property of that name. Separate read
 * and write publication providers each carry a publication level and a single "PublicAPI" feature
 * token, and SimpleTypes lists the accepted value types. TelegramPublicationProvider only holds
 * the level and the tokens it is given.
 */
using Siemens.Automation.Openness.ObjectModel;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections.Generic;

namespace Siemens.MC.Drives.Common.Openness.DynamicAttribute
{
    class TelegramDynamicAttribute :
        IAttributeSimple,
        IAttributePropertyAdapter,
        IAttribute,
        IAttributeReadAccess,
        IAttributeWriteAccess,
        ISimpleTypes
    {
        private readonly string m_AttributeName;

        public TelegramDynamicAttribute(string name, PublicationLevel readPublicationLevel, PublicationLevel writePublicationLevel, IEnumerable<Type> simpleTypes)
        {
            m_AttributeName = name;
            // Read and write providers get their own token lists with the same single token, so
            // they share no list instance.
            this.ReadPublicationProvider = new TelegramPublicationProvider(readPublicationLevel, new List<string>() { "PublicAPI" });
            this.WritePublicationProvider = new TelegramPublicationProvider(writePublicationLevel, new List<string>() { "PublicAPI" });
            // Stored as given, not copied, and the provider passes a new list for each attribute.
            this.SimpleTypes = simpleTypes;
        }

        /// <summary>
        /// name of this attribute
        /// </summary>
        public string Name
        {
            get { return m_AttributeName; }
        }

        public IPublicationProvider ReadPublicationProvider { get; }

        /// <summary>
        /// name of appropriate property in property adapter
        /// </summary>
        public string PropertyAdapterName
        {
            get { return m_AttributeName; }
        }

        public IPublicationProvider WritePublicationProvider { get; }

        public IEnumerable<Type> SimpleTypes { get; }
    }

    class TelegramPublicationProvider : IPublicationProvider
    {
        public TelegramPublicationProvider(PublicationLevel publicationLevel, IEnumerable<string> featureTokens)
        {
            // Both values are kept exactly as passed, with no check for null.
            PublicationLevel = publicationLevel;
            FeatureTokens = featureTokens;
        }

        public PublicationLevel PublicationLevel { get; }

        /// <summary>
        /// return list of category, multiple categories can be returned, null can be returned when no category is available
        /// </summary>
        public IEnumerable<string> FeatureTokens { get; }
    }
}
