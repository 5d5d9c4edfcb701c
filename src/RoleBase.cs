/*
 * Base for role objects that expose a core object to a browsing and attribute framework. It holds
 * the core object, role name and working context, answers type-info and identity queries, and
 * hands property lookups to subclasses through InternalGetPropertyAdapter. A related-object query
 * takes one relation name, first tries the parent relation through TryGetParent, and then falls
 * back to GetRelatedObjectsInternal, and both hooks return false here. A service request returns
 * the role itself when it fits the type, or defers to the core object for the attribute-provider
 * interface.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Simatic.HwConfiguration.Basics.Services.Openness;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.CommonObjectIdService.Provider;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.MC.Drives.Common.Openness
{
    public abstract class RoleBase : IBrowsable, IServiceProvider, IPropertyContainer, IBrowsableTypeInfo, ICommonObjectIdSupport, IWorkingContextProvider
    {
        private readonly ICoreObject m_CoreObject;
        private readonly IWorkingContext m_WorkingContext;
        private const string s_RoleLoader = "Siemens.Simatic.HwConfiguration.Basics.Services.Openness.Roles.RoleLoader";
        /// <summary>
        /// GetService compares this against the type's full name string, so the match is by name
        /// and not by Type identity.
        /// </summary>
        private const string s_IAttributeProvider = "Siemens.Automation.Openness.ObjectModel.IAttributeProvider";
        private const string notRequiredString = "Not required by EOM-BLMO!";
        private const string s_Parent = "Parent";
        public abstract IPropertyAdapter InternalGetPropertyAdapter(string name);

        #region public methods

        /// <summary>
        /// Empty unless overridden, and WriteId writes this value as the object's identifier.
        /// </summary>
        public virtual string IdentifierValue
        {
            get { return string.Empty; }
        }

        public virtual ICoreObject CoreObject
        {
            get { return m_CoreObject; }
        }

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        public string RoleName { get; }

        public string FeatureName { get; }
        protected RoleBase(ICoreObject coreObject, string roleName, IWorkingContext workingContext)
        {
            m_CoreObject = coreObject;
            RoleName = roleName;
            m_WorkingContext = workingContext;
        }
        /// <summary>
        /// A missing core object counts as deleted, as does one already deleted or being deleted;
        /// the null test must stay first because the other two dereference CoreObject.
        /// </summary>
        public virtual bool IsDeleted
        {
            get
            {
                return CoreObject == null || CoreObject.IsDeleted || CoreObject.IsDeleting;
            }
        }
        public bool IsLink
        {
            get { return (false); }
        }
        public bool SupportsMultiRelationQuery
        {
            get { return (false); }
        }
        public IBrowsableTypeInfo GetBrowsableType()
        {
            return this;
        }

        public IBrowsableCollection GetRelatedObjects(
          string[] relationNames,
          IBrowsingFilter filter,
          IBrowsingSorter sorter,
          string[] preloadAttributes,
          BrowsableCollectionBehavior collectionBehavior)
        {
            // Built before the checks so the result carries the caller's sorter, filter and
            // behavior; it starts empty and the hooks fill it.
            BrowsableCollection browsableCollection = new BrowsableCollection(new List<IBrowsable>(), sorter, filter, collectionBehavior);
            // Exactly one relation name is accepted, so {"Parent"} passes while an empty array or
            // two names throw.
            if (relationNames == null || relationNames.Count() != 1)
                throw new ArgumentException("relationNames invalid!");
            if (this.PreCheckOfGetRelatedObjects(browsableCollection, relationNames[0]))
                return browsableCollection;
            // When the hook returns true the filled collection is returned; otherwise the result
            // is null, which is the outcome for every relation unless a subclass overrides the
            // hooks.
            return this.GetRelatedObjectsInternal(browsableCollection, relationNames[0]) ? browsableCollection : null;
        }

        public virtual object GetService(Type serviceType)
        {
            if (serviceType == null)
                throw new NotSupportedException("serviceType is null");
            // This covers every interface the class implements, such as IPropertyContainer, so
            // callers get the role itself for those.
            if (serviceType.IsInstanceOfType(this))
                return this;
            return serviceType.ToString() == s_IAttributeProvider ? this.GetAttributeProviderService(serviceType) : null;
        }

        #endregion public methods

        #region IPropertyContainer

        public IPropertyAdapter this[string name]
        {
            get { return (InternalGetPropertyAdapter(name)); }
            set
            {
                if (value == null) { throw new System.ArgumentNullException("value"); }
            }
        }

        public IList<string> Properties { get; }

        #endregion IPropertyContainer
        #region IBrowsable
        public event EventHandler ObjectChanged;
        #endregion IBrowsable

        #region IBrowsableTypeInfo
        /// <summary>
        /// Uses the runtime type, so each subclass reports its own full name.
        /// </summary>
        public string TypeName { get { return (GetType().FullName); } }

        public IBrowsableTypeInfo[] GetBaseTypes()
        {
            return null;
        }

        public ImageResource GetIcon()
        {
            return null;
        }

        public MultiLanguageString GetLocalizedAttributeName(string attributeName)
        {
            throw new System.NotSupportedException(notRequiredString);
        }

        public MultiLanguageString GetLocalizedTypeName(bool plural)
        {
            throw new System.NotSupportedException(notRequiredString);
        }

        public string GetNameOfNameAttribute()
        {
            return string.Empty;
        }
        #endregion IBrowsableTypeInfo

        public abstract CommandResult Execute(ICommand command);

        #region DynamicAttributes
        public string ResolverDlcId { get { return s_RoleLoader; } }

        #endregion Dynamic Attributes
        /// <summary>
        /// Only IdentifierValue goes into the id, and the core object is returned as the result.
        /// </summary>
        public object WriteId(object commonObject, CommonObjectIdFormat format, ICommonObjectIdWriter writer)
        {
            if (writer == null) { throw new System.NotSupportedException("writer is null"); }
            writer.WriteString(IdentifierValue);
            return CoreObject;
        }
        #region IWorkingContextProvider
        /// <summary>
        /// Reads the context from the core object, not from the field set in the constructor, and
        /// the cast throws if CoreObject is not an IWorkingContextProvider.
        /// </summary>
        IWorkingContext IWorkingContextProvider.WorkingContext
        {
            get { return ((IWorkingContextProvider)CoreObject).WorkingContext; }
        }
        #endregion IWorkingContextProvider

        #region Private methods
        private bool PreCheckOfGetRelatedObjects(BrowsableCollection browsableCollection, string relationName)
        {
            // Only the relation named "Parent" reaches TryGetParent; the short-circuit keeps other
            // names from touching the collection.
            return relationName == s_Parent && this.TryGetParent(browsableCollection);
        }
        #endregion

        #region protected methods

        protected object GetCommandParameter(ICommand command, string key)
        {
            if (command == null) { throw new System.NotSupportedException("command is null"); }
            Dictionary<string, Object> dictionary = new Dictionary<string, Object>();

            // With a "Parameters" key/value collection, every key comes from it and a duplicate
            // key makes Add throw. Without one, the single "Value" argument is stored under
            // "Value", so asking for "Value" returns it and any other key fails in the dictionary
            // lookup.
            var parameters = command.Arguments["Parameters"] as ICollection<KeyValuePair<string, object>>;
            if (parameters != null)
            {
                foreach (var entry in parameters)
                {
                    dictionary.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                Object value = command.Arguments["Value"];
                dictionary.Add("Value", value);
            }
            return dictionary[key];
        }

        protected static IHwcnOpennessBrowsableSupport GetHwcnOpennessBrowsableSupport(ICoreObject coreObject, IWorkingContext workingContext)
        {
            if (coreObject == null) { throw new System.ArgumentNullException("coreObject"); }
            if (workingContext == null) { throw new System.ArgumentNullException("workingContext"); }
            // Loads the browsable-support object by name through the working context's DlcManager,
            // passing the core object; the as-cast yields null if the loaded object lacks the
            // interface.
            IDlc dlc = workingContext.DlcManager.Load("Siemens.Simatic.HwConfiguration.Basics.Services.Openness.HwcnOpennessBrowsableSupport", false, new List<ICoreObject>() { coreObject });
            return dlc as IHwcnOpennessBrowsableSupport;
        }

        protected virtual bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            return false;
        }
        protected virtual bool TryGetParent(BrowsableCollection browsableCollection)
        {
            return false;
        }
        /// <summary>
        /// Forwards the request to the core object's own service provider, and GetService reaches
        /// this only for the attribute-provider type name.
        /// </summary>
        public virtual object GetAttributeProviderService(Type serviceType)
        {
            return ((IServiceProvider)this.m_CoreObject).GetService(serviceType);
        }

        #endregion protected methods
    }
}
