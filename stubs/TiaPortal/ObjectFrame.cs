// Stand-in for TIA Portal: the host's object frame types, with the members that the library and
// the host's part call, and a core object.
using System.Collections.Generic;
using System.ComponentModel.Design;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.ObjectFrame
{
    public interface ICoreObject
    {
        bool IsDeleted { get; }
        bool IsDeleting { get; }
    }

    /// <summary>
    /// An object of the host's project data: it lives in a working context and offers the services
    /// added to it.
    /// </summary>
    public class CoreObject : ServiceContainer, ICoreObject, IWorkingContextProvider
    {
        public CoreObject(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
        }

        public IWorkingContext WorkingContext { get; }
        public bool IsDeleted { get; set; }
        public bool IsDeleting { get; set; }
    }
}

namespace Siemens.Automation.ObjectFrame.Runtime.DomainServices
{
    public class DlcLoadFilter
    {
        public IList<string> Keywords { get; set; }
    }

    public interface IGenericBrowserBrowsingExtension
    {
        bool SupportsMultiRelationQuery { get; }

        IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter,
            IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior);

        IBrowsableCollection GetAdditionalChildren(IBrowsable parent, string[] relationNames,
            IBrowsingFilter filter, IBrowsingSorter sorter, IBrowsableCollection targetCollection);
    }
}
