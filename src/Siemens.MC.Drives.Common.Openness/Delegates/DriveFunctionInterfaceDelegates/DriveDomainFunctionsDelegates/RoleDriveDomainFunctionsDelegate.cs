using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame.Design.DomainServices;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.DriveDomainFunctionsDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveDomainFunctionsDelegate"/>.
    /// </summary>
    public class RoleDriveDomainFunctionsDelegate : RoleDelegateBase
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
        /// Initializes a new instance of the <see cref="RoleDriveDomainFunctionsDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveDomainFunctionsDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion
    }

    /// <summary>
    /// Structure defining the different reset modes.
    /// </summary>
    public enum EOMResetMode
    {
        /// <summary>
        /// Parameter reset.
        /// </summary>
        ParameterReset,

        /// <summary>
        /// Safety parameter reset.
        /// </summary>
        SafetyParameterReset
    }
}
