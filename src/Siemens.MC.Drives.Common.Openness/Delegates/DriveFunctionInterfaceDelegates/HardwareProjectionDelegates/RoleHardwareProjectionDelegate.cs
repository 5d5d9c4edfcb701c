using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.HardwareProjectionDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleHardwareProjectionDelegate"/>.
    /// </summary>
    public class RoleHardwareProjectionDelegate : RoleDelegateBase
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
        /// Initializes a new instance of the <see cref="RoleHardwareProjectionDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleHardwareProjectionDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion
    }

    /// <summary>
    /// Structure defining the different encoder types.
    /// </summary>
    [SuppressMessage("Microsoft.MaintainabilityRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Upper case is wanted for correct mapping of the enumeration values via reflection in *.ONLINE.cs files")]
    public enum EOMEncoderType
    {
        /// <summary>
        /// No encoder.
        /// </summary>
        NoEncoder,

        /// <summary>
        /// Resolver.
        /// </summary>
        Resolver,

        /// <summary>
        /// HTLTTL.
        /// </summary>
        HTLTTL,

        /// <summary>
        /// SSI Protocall.
        /// </summary>
        SSIProtocoll,

        /// <summary>
        /// SinCos.
        /// </summary>
        SinCos,

        /// <summary>
        /// EnDat.
        /// </summary>
        EnDat,

        /// <summary>
        /// HTL.
        /// </summary>
        HTL,

        /// <summary>
        /// SSI Protocol and HTL TTL.
        /// </summary>
        SSIProtocollAndHTLTTL,

        /// <summary>
        /// SSI Protocol and SinCos.
        /// </summary>
        SSIProtocollAndSinCos,

        /// <summary>
        /// DriveCliQ.
        /// </summary>
        DriveCliQ
    }

    /// <summary>
    /// Structure defining the different encoder interfaces.
    /// </summary>
    [SuppressMessage("Microsoft.MaintainabilityRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Upper case is wanted for correct mapping of the enumeration values via reflection in *.ONLINE.cs files")]
    public enum EOMEncoderInterface
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Terminal.
        /// </summary>
        Terminal,

        /// <summary>
        /// DSub.
        /// </summary>
        DSub,

        /// <summary>
        /// DriveCliQ.
        /// </summary>
        DriveCliQ,
        
        /// <summary>
        /// HTL.
        /// </summary>
        HTL,

        /// <summary>
        /// SSI.
        /// </summary>
        SSI
    }

    /// <summary>
    /// Structure defining the different absolute incremental flags.
    /// </summary>
    [SuppressMessage("Microsoft.MaintainabilityRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Upper case is wanted for correct mapping of the enumeration values via reflection in *.ONLINE.cs files")]
    public enum EOMAbsoluteIncrementalFlag
    {
        /// <summary>
        /// Absolute.
        /// </summary>
        Absolute,

        /// <summary>
        /// Incremental.
        /// </summary>
        Incremental
    }

    /// <summary>
    /// Structure defining the different rotary linear flags.
    /// </summary>
    [SuppressMessage("Microsoft.MaintainabilityRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Upper case is wanted for correct mapping of the enumeration values via reflection in *.ONLINE.cs files")]
    public enum EOMRotaryLinearFlag
    {
        /// <summary>
        /// Rotary.
        /// </summary>
        Rotary,

        /// <summary>
        /// Linear.
        /// </summary>
        Linear
    }
}
