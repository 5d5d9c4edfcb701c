// Stand-in for TIA Portal: the host's load settings and download configuration types, with the
// members that the library and the host's part call, and a load setting with a check box.
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices;

namespace Siemens.Automation.DomainServices
{
    public interface ILoadSetting
    {
        string ServiceId { get; }
        string MessageId { get; }
        MultiLanguageString Text { get; }
        bool Disposed { get; }
        bool IsLoadHandicap { get; }
    }

    public interface ILoadSettingCheck : ILoadSetting
    {
        LoadSettingCheckState CheckState { get; set; }
    }

    public enum LoadSettingCheckState
    {
        Checked,
        Unchecked
    }

    /// <summary>
    /// A download message of a load service, with a check box.
    /// </summary>
    public class LoadSetting : ILoadSettingCheck, IDisposable
    {
        public LoadSetting(string serviceId, string messageId, MultiLanguageString text)
        {
            ServiceId = serviceId;
            MessageId = messageId;
            Text = text;
            CheckState = LoadSettingCheckState.Unchecked;
        }

        public string ServiceId { get; }
        public string MessageId { get; }
        public MultiLanguageString Text { get; }
        public bool Disposed { get; private set; }
        public bool IsLoadHandicap { get; set; }
        public LoadSettingCheckState CheckState { get; set; }

        public void Dispose()
        {
            Disposed = true;
        }
    }
}

namespace Siemens.Automation.Openness.OnlineServices.Download
{
    public interface IDownloadConfigurationSupport
    {
        bool IsResponsible(ILoadSetting loadSetting);
        IBrowsable ResolveDownloadConfiguration(ILoadSetting loadSetting);
    }

    public interface IDownloadConfiguration
    {
        bool IsLoadHandicap { get; }
    }
}
