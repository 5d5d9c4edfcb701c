using Siemens.Automation.Basics.Browsing;
using System.Collections.Generic;

namespace Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces
{
    /// <summary>
    /// With this interface, you manage the drive object type ("technology extension" or "additional software").
    /// Please keep mind, you cannot install the extensions yourself.
    /// In order to install a required software via openness, you should use the following method:
    /// 
    /// device.SWContainer.InstallRequiredSW(IMcDeviceVersionedSoftwareEntry sw10)
    /// device.SWContainer.InstallRequiredSW(IMcDeviceVersionedSoftwareEntry sw10, IMcDeviceVersionedSoftwareEntry sw20)
    /// 
    /// If you need to get the Software Entry with which a drive object type is installed and want to install the corresponding software,
    /// then you can get the drive object type extension via the property <code>DriveObjectExtension</code>
    /// located in the interface <code>IDriveDomainObjectTypeProperties</code>
    /// or in <code>IDriveObjectTypeProperties</code>; depending on which one suits better for the actual context.
    /// </summary>
    public interface IRoleDriveObjectTypeHandler
    {
        /// <summary>
        /// Each entry is a browsable drive object type. Choosing one installs nothing, because
        /// extensions cannot be installed through this interface; the required software goes in
        /// separately through the device software container.
        /// </summary>
        IEnumerable<IBrowsable> PossibleDriveObjectTypes { get; }
    }
}
