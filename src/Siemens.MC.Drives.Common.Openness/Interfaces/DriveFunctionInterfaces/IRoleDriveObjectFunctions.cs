using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces
{
    /// <summary>
    /// RoleDriveObjectFunctionsDelegate exposes these members only when the returned object is also
    /// a RoleBase; otherwise the relation is empty.
    /// </summary>
    public interface IRoleDriveObjectFunctions
    {
        #region Attributes
        /// <summary>
        /// Gets the DriveObject Activation this DriveObject Function is composed of.
        /// </summary>
        IBrowsable DriveObjectActivation { get; }

        /// <summary>
        /// Gets the DriveObject TypeHandler this DriveObject Function is composed of.
        /// </summary>
        IBrowsable DriveObjectTypeHandler { get; }
        #endregion

    }
}
