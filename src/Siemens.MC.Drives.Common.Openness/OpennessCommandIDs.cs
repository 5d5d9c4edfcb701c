namespace Siemens.MC.Drives.Common.Openness
{
    /// <summary>
    /// Define the basic IDs for the OM-commands.
    /// </summary>
    public static class OpennessCommandIDs
    {
        #region "Common IDs"

        /// <summary>
        /// Defines the dynamic Set-ID for the SetParameter-type command.
        /// </summary>
        public const string CommandSetParameter = "Openness.SetParameter";

        /// <summary>
        /// Defines the dynamic Set-ID for the RemoveTelegram-type command.
        /// </summary>
        public const string CommandRemoveTelegram = "Openness.RemoveTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the can-type command.
        /// </summary>
        public const string CommandCanInsertAdditionalTelegram = "Openness.CanInsertAdditionalTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the do-type command.
        /// </summary>
        public const string CommandInsertAdditionalTelegram = "Openness.InsertAdditionalTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the can-type command.
        /// </summary>
        public const string CommandCanInsertSupplementaryTelegram = "Openness.CanInsertSupplementaryTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the do-type command.
        /// </summary>
        public const string CommandInsertSupplementaryTelegram = "Openness.InsertSupplementaryTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the can-type command.
        /// </summary>
        public const string CommandCanInsertSafetyTelegram = "Openness.CanInsertSafetyTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the do-type command.
        /// </summary>
        public const string CommandInsertSafetyTelegram = "Openness.InsertSafetyTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the can-type command.
        /// </summary>
        public const string CommandCanInsertTorqueTelegram = "Openness.CanInsertTorqueTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the do-type command.
        /// </summary>
        public const string CommandInsertTorqueTelegram = "Openness.InsertTorqueTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the can-type command.
        /// </summary>
        public const string CommandCanChangeTelegramSize = "Openness.CanChangeTelegramSize";

        /// <summary>
        /// Defines the dynamic Set-ID for the do-type command.
        /// </summary>
        public const string CommandChangeTelegramSize = "Openness.ChangeTelegramSize";

        /// <summary>
        /// Defines the dynamic Set-ID for the can-type command.
        /// </summary>
        public const string CommandCanChangeTelegram = "Openness.CanChangeTelegram";

        /// <summary>
        /// Defines the dynamic Set-ID for the GetSize-type command.
        /// </summary>
        public const string CommandGetSize = "Openness.GetSize";

        /// <summary>
        /// Defines the dynamic Set-ID for setting a single attribute.
        /// </summary>
        public const string CommandSetproperty = "Common.SetProperty";

        /// <summary>
        /// Set multiple attributes 
        /// </summary>
        public const string CommandSetproperties = "Common.SetProperties";

        /// <summary>
        /// Defines the dynamic Set-ID for the ChangeActivationState-type command.
        /// </summary>
        public const string CommandChangeActivationState = "Openness.ChangeActivationState";
        
        /// <summary>
        /// Defines the dynamic Set-ID for the ChangeDriveObjectType-type command.
        /// </summary>
        public const string CommandChangeDriveObjectType = "Openness.ChangeDriveObjectType";

        /// <summary>
        /// Defines the dynamic Set-ID for setting the motor type.
        /// </summary>
        public const string CommandSetMotorType = "Openness.SetMotorType";

        /// <summary>
        /// Defines the dynamic Set-ID for getting the current motor configuration.
        /// </summary>
        public const string CommandGetCurrentMotorConfiguration = "Openness.GetCurrentMotorConfiguration";

        /// <summary>
        /// Defines the dynamic Set-ID for projecting the motor configuration.
        /// </summary>
        public const string CommandProjectMotorConfiguration = "Openness.ProjectMotorConfiguration";

        /// <summary>
        /// Defines the dynamic Set-ID for setting the encoder.
        /// </summary>
        public const string CommandSetEncoder = "Openness.SetEncoder";

        /// <summary>
        /// Defines the dynamic Set-ID for getting the current encoder configuration.
        /// </summary>
        public const string CommandGetCurrentEncoderConfiguration = "Openness.GetCurrentEncoderConfiguration";

        /// <summary>
        /// Defines the dynamic Set-ID for projecting the encoder configuration.
        /// </summary>
        public const string CommandProjectEncoderConfiguration = "Openness.ProjectEncoderConfiguration";
        

        /// <summary>
        /// Defines the dynamic Set-ID for performing the RAM to ROM copy all drive objects.
        /// </summary>
        public const string CommandPerformRAMtoROMCopyAllDriveObject = "Openness.PerformRAMtoROMCopyAllDriveObject";


        /// <summary>
        /// Defines the dynamic Set-ID for performing the reset to the defaults.
        /// </summary>
        public const string CommandFactoryReset = "Openness.PerformFactoryReset";

        #endregion
    }
}
