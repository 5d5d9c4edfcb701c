using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.DriveObjectFunctionsDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveObjectActivationDelegate"/>.
    /// </summary>
    public class RoleDriveObjectActivationDelegate : RoleDelegateBase
    {
        #region Super class overrides
        /// <summary>
        /// Gets a value indicating whether this instance has been deleted.
        /// </summary>
        public override bool IsDeleted
        {
            get { return this.Role.IsDeleted; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveObjectActivationDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveObjectActivationDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion
    }

    /// <summary>
    /// Structure defining the different Drive Object Activation states.
    /// </summary>
    public enum EOMDriveObjectActivationState : ushort
    {
        /// <summary>
        /// Deactivate the Drive Object.
        /// </summary>
        Deactivate = 0,

        /// <summary>
        /// Activate the Drive Object.
        /// </summary>
        Activate = 1,

        /// <summary>
        /// Deactivate the Drive Object and set it to not present.
        /// </summary>
        DeactivateAndNotPresent = 2,
    }
}
