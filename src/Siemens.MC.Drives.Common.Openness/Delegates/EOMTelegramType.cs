namespace Siemens.MC.Drives.Common.Openness.Delegates
{
    /// <summary>
    /// Structure defining the different telegram types.
    /// </summary>
    public enum EOMTelegramType
    {
        /// <summary>
        /// Main telegram.
        /// </summary>
        MainTelegram = 0,

        /// <summary>
        /// Supplementary telegram.
        /// </summary>
        SupplementaryTelegram = 1,

        /// <summary>
        /// Additional telegram.
        /// </summary>
        AdditionalTelegram = 2,

        /// <summary>
        /// Safety telegram.
        /// </summary>
        SafetyTelegram = 3,

        /// <summary>
        /// Torque telegram.
        /// </summary>
        TorqueTelegram = 4
    }
}
