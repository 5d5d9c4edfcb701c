/*
 * Download-message object for check-type load settings, exposing the message text and a writable
 * checked flag. It keeps the setting typed as ILoadSettingCheck so that the flag can read and
 * write CheckState, while the base class handles the shared browsing work. It offers no relations
 * and writes no common object id.
 */
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.CommonObjectIdService.Provider;
using Siemens.Automation.DomainServices;
using Siemens.MC.Drives.Common.Openness.Download.PropertyAdapters;

namespace Siemens.MC.Drives.Common.Openness.Download
{
    class StartDriveHandicapBlmo : DownloadMessageBase
    {
        private readonly ILoadSettingCheck m_LoadSetting;

        public StartDriveHandicapBlmo(
            ILoadSettingCheck loadSetting,
            IWorkingContext workingContext)
            : base(loadSetting, workingContext)
        {
            m_LoadSetting = loadSetting;
        }

        protected override IBrowsableCollection OnGetRelatedObjects(
            string relationName,
            IBrowsingFilter filter,
            BrowsableCollectionBehavior collectionBehavior)
        {
            // Null here makes the base GetRelatedObjects throw NotSupportedException for every
            // non-empty relation name.
            return null;
        }

        protected override IPropertyAdapter OnGetPropertyAdapter(string name)
        {
            if (string.Equals(name, "Engineering.Message"))
            {
                return new PropertyAdapterReadOnly<string>(() => m_LoadSetting.Text.ToString(CultureInfo.InvariantCulture));
            }
            if (string.Equals(name, "Engineering.Checked"))
            {
                // The getter reports true only for the Checked state, so any other CheckState
                // reads as false. The setter maps true to Checked and false to Unchecked, so
                // writing false and then reading gives false.
                return new CheckedPropertyAdapter<bool>(
                    () => m_LoadSetting.CheckState == LoadSettingCheckState.Checked,
                    isChecked =>
                    {
                        if (isChecked)
                            m_LoadSetting.CheckState = LoadSettingCheckState.Checked;
                        else
                            m_LoadSetting.CheckState = LoadSettingCheckState.Unchecked;
                    });
            }
            return null;
        }
        protected override object OnWriteId(object commonObject, CommonObjectIdFormat format, ICommonObjectIdWriter writer)
        {
            return null;
        }
    }
}
