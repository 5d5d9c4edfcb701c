using System.Diagnostics.CodeAnalysis;
using Siemens.MC.Drives.Common.Openness.Delegates;

namespace Siemens.MC.Drives.Common.Openness.DynamicAttribute
{
    /// <summary>
    /// Dynamic attribute names.
    /// </summary>
    public static class TelegramDynamicAttributeConstants
    {   
        /// <summary>
        /// Telegram role F-destination address.
        /// </summary>
        public const string FDestinationAddress = "Failsafe_FDestinationAddress";

        /// <summary>
        /// Telegram role FIODBNumber property.
        /// </summary>
        public const string FldbNumber = "Failsafe_FIODBNumber";

        /// <summary>
        /// Telegram role FIODBName property.
        /// </summary>
        public const string FldbName = "Failsafe_FIODBName";

        /// <summary>
        /// Telegram role FIODB number handling.
        /// </summary>
        public const string FldbNumberHandling = "Failsafe_ManualAssignmentFIODBNumber";

        /// <summary>
        /// Telegram role F-source address.
        /// </summary>
        public const string FSourceAddress = "Failsafe_FSourceAddress";
        
        /// <summary>
        /// Telegram role F-watchdog time.
        /// </summary>
        public const string FWatchdogTime = "Failsafe_FMonitoringtime";
        
        /// <summary>
        /// Telegram role  F-watchdog time setting.
        /// </summary>
        public const string FWatchdogTimeSetting = "Failsafe_ManualAssignmentFMonitoringtime";
    }
}
