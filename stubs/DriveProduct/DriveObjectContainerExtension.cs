// Stand-in for a drive product: its browsing extension DLC, which the host registers under the
// keyword DriveObjectContainer. For a device role it gives the device's drive object container as
// a role delegate.
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;
using Siemens.MC.Drives.Common.Openness.Delegates;

namespace DriveProduct
{
    public class DriveObjectContainerExtension : IDlc, IGenericBrowserBrowsingExtension
    {
        public const string s_DriveObjectContainer = "DriveObjectContainer";

        #region IDlc

        public string ClassName
        {
            get { return GetType().FullName; }
        }

        public IWorkingContext WorkingContext { get; private set; }

        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.Success; }
        }

        public bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        public void Detach()
        {
            WorkingContext = null;
        }

        public IDlc Clone(IWorkingContext workingContext)
        {
            DriveObjectContainerExtension clone = new DriveObjectContainerExtension();
            clone.Attach(workingContext);
            return clone;
        }

        #endregion

        #region IGenericBrowserBrowsingExtension

        public bool SupportsMultiRelationQuery
        {
            get { return false; }
        }

        /// <summary>
        /// The device's drive object container, or null where the parent is no device.
        /// </summary>
        public IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter,
            IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior)
        {
            DriveRole device = parent as DriveRole;
            DriveRole container = device == null ? null : device.Children(s_DriveObjectContainer).FirstOrDefault() as DriveRole;
            if (container == null)
            {
                return null;
            }

            BrowsableCollection children = new BrowsableCollection(collectionBehavior);
            children.Add(new RoleDriveObjectContainerDelegate(container, parent));
            return children;
        }

        public IBrowsableCollection GetAdditionalChildren(IBrowsable parent, string[] relationNames,
            IBrowsingFilter filter, IBrowsingSorter sorter, IBrowsableCollection targetCollection)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
