/*
 * Checks the download configuration support and the message object it resolves from a load
 * setting. The support claims a setting by its service id and message id. For a claimed setting it
 * resolves a StartDriveHandicapBlmo, which is a browsable, a property container and a download
 * configuration at once. That object keeps reading its load setting after it is resolved: the
 * text, the check box state, the load handicap flag and the disposed state all come from it.
 * Writing the check box writes back into the setting.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Openness.OnlineServices.Download;
using Siemens.MC.Drives.Common.Openness.Download;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class DownloadTests
    {
        private const string s_MessageConfig = "Siemens.MC.Drives.Acx.BusinessLogic.LoadService.MessageConfig";
        private const string s_Edd = "Edd-OnlineAdapter-LoadService-Messages";

        /// <summary>
        /// Starts a fresh host for every call, so each resolve gets its own support DLC.
        /// </summary>
        private static IBrowsable Resolve(LoadSetting loadSetting)
        {
            return Host.Start().Load<IDownloadConfigurationSupport>(Host.DownloadSupport).ResolveDownloadConfiguration(loadSetting);
        }

        /// <summary>
        /// Each row pairs a service id and a message id with whether the support claims them. A
        /// message id claimed under one service, such as MESSAGE_DESC_RAM_TO_ROM under the message
        /// config service, is refused under the other service, and an unknown service gets nothing
        /// claimed.
        /// </summary>
        [Theory]
        [InlineData(s_MessageConfig, "MESSAGE_DESC_RAM_TO_ROM", true)]
        [InlineData(s_MessageConfig, "MESSAGE_DESC_OTHER", false)]
        [InlineData(s_Edd, "xDD_Message_CheckBox", true)]
        [InlineData(s_Edd, "MESSAGE_DESC_RAM_TO_ROM", false)]
        [InlineData("Other.LoadService", "MESSAGE_DESC_RAM_TO_ROM", false)]
        public void ResolvesOnlyTheMessagesItIsResponsibleFor(string serviceId, string messageId, bool responsible)
        {
            IDownloadConfigurationSupport support = Host.Start().Load<IDownloadConfigurationSupport>(Host.DownloadSupport);
            LoadSetting loadSetting = new LoadSetting(serviceId, messageId, "text");

            Assert.Equal(responsible, support.IsResponsible(loadSetting));
            // For a refused setting the result is anything but a StartDriveHandicapBlmo, null
            // included, so only the claimed rows resolve to a message.
            Assert.Equal(responsible, support.ResolveDownloadConfiguration(loadSetting) is StartDriveHandicapBlmo);
        }

        [Fact]
        public void MessageReadsTheTextAndSetsTheCheckBox()
        {
            LoadSetting loadSetting = new LoadSetting(s_MessageConfig, "CATEGORY_MESSAGE_DESC_CHECK_AXIS_INFEED_SIGNAL_CRITICAL", "Copy RAM to ROM");
            IPropertyContainer message = (IPropertyContainer)Resolve(loadSetting);

            Assert.Equal("Copy RAM to ROM", message["Engineering.Message"].PropertyValue);
            Assert.True(message["Engineering.Message"].ReadOnly);
            Assert.False(message["Engineering.Checked"].ReadOnly);
            // Writing true to the check box sets the load setting's CheckState to Checked, and
            // writing false sets Unchecked; reading the property back gives the bool that matches
            // that state.
            message["Engineering.Checked"].PropertyValue = true;
            Assert.Equal(LoadSettingCheckState.Checked, loadSetting.CheckState);
            Assert.Equal(true, message["Engineering.Checked"].PropertyValue);
            message["Engineering.Checked"].PropertyValue = false;
            Assert.Equal(LoadSettingCheckState.Unchecked, loadSetting.CheckState);
            // The property list keeps its order, with the message text first and the check box
            // second.
            Assert.Equal(new[] { "Engineering.Message", "Engineering.Checked" }, message.Properties);
            // An empty name gives null while an unknown non-empty name throws, so callers must
            // tell the two cases apart.
            Assert.Null(message[""]);
            Assert.Throws<NotSupportedException>(() => message["Engineering.Unknown"]);
        }

        [Fact]
        public void MessageAnswersFromItsLoadSetting()
        {
            LoadSetting loadSetting = new LoadSetting(s_Edd, "xDD_Message_CheckBox", "text") { IsLoadHandicap = true };
            IBrowsable message = Resolve(loadSetting);

            Assert.False(message.IsLink);
            Assert.False(message.SupportsMultiRelationQuery);
            Assert.True(((IDownloadConfiguration)message).IsLoadHandicap);
            Assert.Equal(Host.DownloadSupport, message.ResolverDlcId);
            Assert.False(message.IsDeleted);
            // IsDeleted is read from the load setting each time, not captured at resolve, so
            // disposing the setting afterwards flips it from false to true.
            loadSetting.Dispose();
            Assert.True(message.IsDeleted);
        }

        [Fact]
        public void MessageTakesOneKnownRelation()
        {
            IBrowsable message = Resolve(new LoadSetting(s_Edd, "xDD_Message_CheckBox", "text"));

            // An empty relation name yields an empty collection, one unknown name throws
            // NotSupportedException, and two names throw ArgumentException, since the message
            // takes a single relation name per query.
            Assert.Empty(message.GetRelatedObjects(new[] { "" }, null, null, null, default(BrowsableCollectionBehavior)));
            Assert.Throws<NotSupportedException>(() => message.GetRelatedObjects(new[] { "Items" }, null, null, null, default(BrowsableCollectionBehavior)));
            Assert.Throws<ArgumentException>(() => message.GetRelatedObjects(new[] { "Items", "Parent" }, null, null, null, default(BrowsableCollectionBehavior)));
        }
    }
}
