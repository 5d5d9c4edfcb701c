using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces
{
    /// <summary>
    /// RoleDriveFunctionInterfaceDelegate exposes these members only when the returned object is
    /// also a RoleBase; otherwise the relation is empty.
    /// </summary>
    public interface IRoleDriveFunctionInterface
    {
        #region Attributes
        /// <summary>
        /// Gets the DriveObject Functions this DriveFunctionInterface is composed of.
        /// </summary>
        IBrowsable DriveObjectFunctions { get; }

        /// <summary>
        /// Gets the Hardware Projection this DriveFunctionInterface is composed of.
        /// </summary>
        IBrowsable HardwareProjection { get; }
        #endregion

    }
}
