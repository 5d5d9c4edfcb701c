/*
 * Base for browsable download-message objects that wrap one load setting and its working context.
 * Indexer lookups and relation queries validate their input and handle a few fixed cases.
 * Everything else goes to the abstract OnGetPropertyAdapter and OnGetRelatedObjects, and a null
 * answer from either becomes NotSupportedException. The object acts as its own type info and
 * service, reports deletion through the setting, and names DownloadConfigurationSupportDlc as its
 * resolver.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.CommonObjectIdService.Provider;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Openness.OnlineServices.Download;
using Siemens.MC.Drives.Common.Openness.Download.PropertyAdapters;

namespace Siemens.MC.Drives.Common.Openness.Download
{
    abstract partial class DownloadMessageBase : IBrowsable, IBrowsableTypeInfo, IPropertyContainer, ICommonObjectIdSupport, IServiceProvider, IWorkingContextProvider, IDownloadConfiguration
    {
        private readonly ILoadSetting m_LoadSetting;

        private readonly IWorkingContext m_WorkingContext;

        public DownloadMessageBase(ILoadSetting loadSetting, IWorkingContext workingContext)
        {
            m_LoadSetting = loadSetting;
            m_WorkingContext = workingContext;
        }

        public IPropertyAdapter this[string name]
        {
            get
            {
                if (name == null)
                    throw new ArgumentNullException("name");

                // An empty name yields null instead of an exception, unlike an unknown non-empty
                // name.
                if (name.Length == 0)
                    return null;

                // Engineering.Message is answered here for every subclass, so a subclass handler
                // for that name is not reached through the indexer. The adapter reads the
                // setting's text on each access, not once at creation.
                if (name == "Engineering.Message")
                {
                    return new PropertyAdapterReadOnly<string>(() => m_LoadSetting.Text.ToString(CultureInfo.InvariantCulture));
                }

                var propertyAdapter = OnGetPropertyAdapter(name);
                if (propertyAdapter == null)
                    throw new NotSupportedException(string.Format(
                        "The property '{0}' is not supported.", name));

                return propertyAdapter;
            }
        }

        protected abstract IBrowsableCollection OnGetRelatedObjects(
            string relationName,
            IBrowsingFilter filter,
            BrowsableCollectionBehavior collectionBehavior);

        protected abstract IPropertyAdapter OnGetPropertyAdapter(string name);

        public bool IsDeleted
        {
            // Deletion follows the wrapped setting: once the setting is disposed, this object
            // reports itself deleted.
            get { return m_LoadSetting.Disposed; }
        }

        public bool IsLink
        {
            get { return GetLink(); }
        }
        public IList<string> Properties
        {
            get { return GetProperties(); }
        }

        public string ResolverDlcId
        {
            // The string equals the full type name of DownloadConfigurationSupportDlc, the class
            // that builds objects of this hierarchy.
            get { return "Siemens.MC.Drives.Common.Openness.Download.DownloadConfigurationSupportDlc"; }
        }

        public bool SupportsMultiRelationQuery
        {
            get { return GetSupportsMultiRelationQuery(); }
        }

        public string TypeName
        {
            // TypeName is whatever ToString returns; without an override, that is the runtime
            // type's full name.
            get { return ToString(); }
        }

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        public event EventHandler ObjectChanged;

        public IBrowsableTypeInfo[] GetBaseTypes()
        {
            return OnGetBaseTypes();
        }

        private IBrowsableTypeInfo[] OnGetBaseTypes()
        {
            return null;
        }

        public IBrowsableTypeInfo GetBrowsableType()
        {
            // The object serves as its own IBrowsableTypeInfo, which it also implements.
            return this;
        }

        public ImageResource GetIcon()
        {
            return null;
        }

        public MultiLanguageString GetLocalizedAttributeName(string attributeName)
        {
            return null;
        }

        public MultiLanguageString GetLocalizedTypeName(bool plural)
        {
            return null;
        }

        public string GetNameOfNameAttribute()
        {
            return string.Empty;
        }

        public IBrowsableCollection GetRelatedObjects(
            string[] relationNames,
            IBrowsingFilter filter,
            IBrowsingSorter sorter,
            string[] preloadAttributes,
            BrowsableCollectionBehavior collectionBehavior)
        {
            if (relationNames == null)
                throw new ArgumentNullException("relationNames");

            // Only a single relation name is accepted; an array of zero names or of two names
            // throws.
            if (relationNames.Length != 1)
                throw new ArgumentException("Multi relation query is not supported.", "relationNames");
            var relationName = relationNames[0];
            // A null or empty name returns an empty collection with the requested behavior and
            // never reaches the subclass.
            if (string.IsNullOrEmpty(relationName))
                return new BrowsableCollection(collectionBehavior);

            var relatedCollection = OnGetRelatedObjects(relationName, filter, collectionBehavior);

            if (relatedCollection == null)
                throw new NotSupportedException(string.Format(
                    "The relation name '{0}' is not supported.", relationName));

            return relatedCollection;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == null)
                throw new ArgumentNullException("serviceType");
            return OnGetService(serviceType);
        }

        protected virtual object OnGetService(Type serviceType)
        {
            // Returns this object for any service type it implements, such as
            // IDownloadConfiguration, and null for every other type.
            if (!serviceType.IsInstanceOfType(this))
                return null;
            return this;
        }

        object ICommonObjectIdSupport.WriteId(
            object commonObject,
            CommonObjectIdFormat format,
            ICommonObjectIdWriter writer)
        {
            // Routed through a protected virtual so that subclasses can change how ids are
            // written.
            return OnWriteId(commonObject, format, writer);
        }

        protected virtual object OnWriteId(
            object commonObject,
            CommonObjectIdFormat format,
            ICommonObjectIdWriter writer)
        {
            // Unless a subclass overrides this, writing an id throws, and the message names the
            // concrete type.
            throw new NotSupportedException(string.Concat("This commonObject Id is not supported: ", GetType()));
        }

        public bool IsLoadHandicap
        {
            get
            {
                return m_LoadSetting.IsLoadHandicap;
            }
        }
    }
}
