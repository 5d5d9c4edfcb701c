using Siemens.Automation.Basics;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    /// <summary>
    /// Does what the host does before it calls the library: a working context with the library's DLCs registered.
    /// </summary>
    internal static class Host
    {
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
            return context;
        }

        public static T Load<T>(this IWorkingContext context, string dlcId)
        {
            return (T)context.DlcManager.Load(dlcId, false, null);
        }
    }
}
