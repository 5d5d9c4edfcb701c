/*
 * Decides which download load settings get a browsable configuration object, and builds that
 * object. IsResponsible and ResolveDownloadConfiguration use the same two-stage match, first on
 * ServiceId and then on MessageId, so a setting is claimed exactly when a StartDriveHandicapBlmo
 * is returned for it. Each such object receives the working context stored by Attach. PreDetach
 * clears that context, so objects resolved after it get a null context.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Openness.OnlineServices.Download;

namespace Siemens.MC.Drives.Common.Openness.Download
{
    class DownloadConfigurationSupportDlc : IDlc, IDownloadConfigurationSupport
    {
        private IWorkingContext m_WorkingContext;

        public bool Attach(
            IWorkingContext workingContext)
        {
            // Null is rejected before assignment, which leaves any previously stored context in
            // place.
            if (workingContext == null) { throw new System.ArgumentNullException("workingContext"); }
            m_WorkingContext = workingContext;
            return true;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
            // The context is cleared here rather than in Detach, which does nothing.
            m_WorkingContext = null;
        }

        public void Detach()
        {
        }

        public IDlc Clone(IWorkingContext workingContext)
        { 
            return null;
        }

        public PreDetachResults CanUnload { get; }

        public string ClassName { get; }

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        public bool IsResponsible(ILoadSetting loadSetting)
        {
            if (loadSetting == null) { throw new System.ArgumentNullException("loadSetting"); }
            // For the message-config service the switch breaks out to the MessageId check below.
            // The messages service accepts only its check-box message, and any other service is
            // declined.
            switch (loadSetting.ServiceId)
            {
                case "Siemens.MC.Drives.Acx.BusinessLogic.LoadService.MessageConfig":
                    break;

                case "Edd-OnlineAdapter-LoadService-Messages":
                    switch (loadSetting.MessageId)
                    {
                        case "xDD_Message_CheckBox":
                            return true;

                    }
                    return false;

                default:
                    return false;
            }

            // This is reached only for the message-config service. For example, the message-config
            // ServiceId with MessageId MESSAGE_DESC_RAM_TO_ROM returns true, while the same
            // MessageId under any other service returns false.
            switch (loadSetting.MessageId)
            {
                case "MESSAGE_DESC_RAM_TO_ROM":
                case "CATEGORY_MESSAGE_DESC_CHECK_AXIS_INFEED_SIGNAL_CRITICAL":
                case "CATEGORY_MESSAGE_DESC_CHECK_AXIS_INFEED_SIGNAL_CRITICAL_MULTIPLE":
                    return true;

                default:
                    return false;
            }
        }

        public IBrowsable ResolveDownloadConfiguration(
            ILoadSetting loadSetting)
        {
            if (loadSetting == null) { throw new System.ArgumentNullException("loadSetting"); }
            // The cast runs before ServiceId is inspected, so a setting that is not an
            // ILoadSettingCheck throws InvalidCastException even when it would otherwise resolve
            // to null.
            ILoadSettingCheck loadSettingCheck = (ILoadSettingCheck)loadSetting;

            // This must stay in step with IsResponsible: each case here returns an object where
            // that method returns true, and null where it returns false.
            switch (loadSetting.ServiceId)
            {
                case "Siemens.MC.Drives.Acx.BusinessLogic.LoadService.MessageConfig":
                    break;

                case "Edd-OnlineAdapter-LoadService-Messages":
                    switch (loadSetting.MessageId)
                    {

                        case "xDD_Message_CheckBox":
                            return new StartDriveHandicapBlmo(loadSettingCheck, WorkingContext);
                    }
                    return null;


                default:
                    return null;
            }

            switch (loadSetting.MessageId)
            {
                case "MESSAGE_DESC_RAM_TO_ROM":
                case "CATEGORY_MESSAGE_DESC_CHECK_AXIS_INFEED_SIGNAL_CRITICAL":
                case "CATEGORY_MESSAGE_DESC_CHECK_AXIS_INFEED_SIGNAL_CRITICAL_MULTIPLE":
                    return new StartDriveHandicapBlmo(loadSettingCheck, WorkingContext);

                default:
                    return null;
            }
        }
    }
}
