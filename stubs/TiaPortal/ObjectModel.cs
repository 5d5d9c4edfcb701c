// Stand-in for TIA Portal: the host's Openness object model attribute types, with the members that
// the library and the host's part call.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.Openness.ObjectModel
{
    public interface IAttributeProvider
    {
        IAttribute GetAttribute(string name, IAttributeProviderSupport support);
        IEnumerable<IAttribute> GetAttributes(IAttributeProviderSupport support);
    }

    public interface IAttributeProviderSupport
    {
    }

    public interface IAttribute
    {
        string Name { get; }
    }

    public interface IAttributeSimple : IAttribute
    {
    }

    public interface IAttributePropertyAdapter
    {
        string PropertyAdapterName { get; }
    }

    public interface IAttributeReadAccess
    {
        IPublicationProvider ReadPublicationProvider { get; }
    }

    public interface IAttributeWriteAccess
    {
        IPublicationProvider WritePublicationProvider { get; }
    }

    public interface ISimpleTypes
    {
        IEnumerable<Type> SimpleTypes { get; }
    }

    public interface IPublicationProvider
    {
        PublicationLevel PublicationLevel { get; }
        IEnumerable<string> FeatureTokens { get; }
    }

    public enum PublicationLevel
    {
        PublicApi
    }
}
