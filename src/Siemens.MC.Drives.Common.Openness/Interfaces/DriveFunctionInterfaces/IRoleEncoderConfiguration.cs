using Siemens.Automation.Basics.Browsing;
using System.Collections.Generic;

namespace Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces
{
    /// <summary>
    /// Exposes only required entries, unlike the motor configuration role, which also lists
    /// optional ones. Entries follow the drive of the current context, so one encoder may yield
    /// different entries for different drives.
    /// </summary>
    public interface IRoleEncoderConfiguration
    {      
        /// <summary>
        /// Returns all configuration options which can be set in order to configure an encoder
        /// for the drive which is related to the current selected context.
        ///
        /// IRoleEncoderConfiguration.ConfigForDevice(@"Control_Unit_1").ConnectedEncoders(@"Encoder_1")
        /// IRoleEncoderConfiguration.ConfigForDriveObject(@"Drive_1").ConnectedEncoders(@"Encoder_1")
        /// 
        /// Note that it is preferable to use the Context selectors: <see cref="IRoleEncoderConfigForDevice"/> and <see cref="IRoleEncoderConfigForDriveObject"/>
        /// instead of using this interface directly.
        /// 
        /// IRoleEncoderConfigForDevice.EncoderConfig(@"Encoder_1").ForDrive(@"Drive_1")
        /// IRoleEncoderConfigForDriveObject.EncoderConfig(@"Encoder_1")
        /// </summary>
        IEnumerable<IBrowsable> RequiredConfigurationEntries { get; }
    }
}
