using Siemens.Automation.Basics.Browsing;
using System.Collections.Generic;

namespace Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces
{
    /// <summary>
    /// Splits motor parameters into two sets, both taken from the drive of the current context.
    /// Every required entry must be set to configure the motor, while optional entries may stay
    /// unset. Reach it through the device or drive object context selectors rather than directly.
    /// </summary>
    public interface IRoleMotorConfiguration
    {
        /// <summary>
        /// Returns all required motor configuration parameters which need to be set in order to configure a motor
        /// for a drive which is related to the current selected context.
        ///
        /// IRoleMotorConfiguration.ConfigForDevice(@"Control_Unit_1").ConnectedMotors(@"Motor_1")
        /// IRoleMotorConfiguration.ConfigForDriveObject(@"Drive_1").ConnectedMotors(@"Motor_1")
        /// 
        /// Note that it is preferable to use the context selectors: <see cref="IRoleMotorConfigForDevice"/> and <see cref="IRoleMotorConfigForDriveObject"/>
        /// instead of using this interface directly.
        /// 
        /// IRoleMotorConfigForDevice.MotorConfig(@"Motor_1").ForDrive(@"Drive_1")
        /// IRoleMotorConfigForDriveObject.MotorConfig(@"Motor_1")
        /// </summary>
        IEnumerable<IBrowsable> RequiredConfigurationEntries { get; }
        /// <summary>
        /// Returns all optional  motor configuration parameters which could be set in order to configure a motor
        /// for a drive which is related to the current selected context.
        ///
        /// IRoleMotorConfiguration.ConfigForDevice(@"Control_Unit_1").ConnectedMotors(@"Motor_1")
        /// IRoleMotorConfiguration.ConfigForDriveObject(@"Drive_1").ConnectedMotors(@"Motor_1")
        /// 
        /// Note that it is preferable to use the context selectors: <see cref="IRoleMotorConfigForDevice"/> and <see cref="IRoleMotorConfigForDriveObject"/>
        /// instead of using this interface directly.
        /// 
        /// IRoleMotorConfigForDevice.MotorConfig(@"Motor_1").ForDrive(@"Drive_1")
        /// IRoleMotorConfigForDriveObject.MotorConfig(@"Motor_1")
        /// </summary>
        IEnumerable<IBrowsable> OptionalConfigurationEntries { get; }
    }
}
