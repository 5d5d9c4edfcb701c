using System.Linq;
using DriveProduct;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    /// <summary>
    /// Does what the host does before it calls the library: a working context with the library's DLCs and
    /// the drive product's extension registered, and roles of the drive product over core objects.
    /// </summary>
    internal static class Host
    {
        /// <summary>
        /// These IDs name the library's DLCs and are what the tests pass to Load.
        /// </summary>
        public const string CommandTarget = "Siemens.MC.Drives.Common.Openness.CommandTarget";
        public const string RoleProvider = "Siemens.MC.Drives.Common.Openness.DLCs.RoleProviderDlc";
        public const string DownloadSupport = "Siemens.MC.Drives.Common.Openness.Download.DownloadConfigurationSupportDlc";

        public static WorkingContext Start()
        {
            WorkingContext context = new WorkingContext();
            foreach (string dlcId in new[] { CommandTarget, RoleProvider, DownloadSupport })
            {
                context.DlcManager.Register(dlcId, "Siemens.MC.Drives.Common.Openness");
            }
            // Unlike the library DLCs, the extension is registered together with a ready instance.
            context.DlcManager.Register(typeof(DriveObjectContainerExtension).FullName, "DriveProduct", DriveObjectContainerExtension.s_DriveObjectContainer);
            return context;
        }

        public static T Load<T>(this IWorkingContext context, string dlcId)
        {
            return (T)context.DlcManager.Load(dlcId, false, null);
        }

        public static DriveRole Role(this IWorkingContext context, string name)
        {
            // Every role gets a new core object, so roles never share attributes or deletion
            // flags.
            return new DriveRole(new CoreObject(context), name);
        }

        /// <summary>
        /// The objects of one relation, or null where the object does not know the relation.
        /// </summary>
        public static IBrowsable[] Related(this IBrowsable browsable, string relationName)
        {
            // The null-conditional keeps null for unknown relations. Exactly one name is passed,
            // because more than one throws.
            return browsable.GetRelatedObjects(new[] { relationName }, null, null, null, default)?.ToArray();
        }
    }
}
