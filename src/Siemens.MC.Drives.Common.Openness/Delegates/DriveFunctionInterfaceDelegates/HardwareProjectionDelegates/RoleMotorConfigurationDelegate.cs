using System;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.HardwareProjectionDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleMotorConfigurationDelegate"/>.
    /// </summary>
    public class RoleMotorConfigurationDelegate : RoleDelegateBase
    {
         #region Constructors
        private const string s_RequiredConfigurationEntries = "RequiredConfigurationEntries";
        private const string s_OptionalConfigurationEntries = "OptionalConfigurationEntries";


        /// <summary>
        /// Initializes a new instance of the <see cref="RoleMotorConfigurationDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleMotorConfigurationDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.NotSupportedException", Justification = "Internal error, no need to localize this exception.")]
        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            if (browsableCollection == null)
            {
                throw new System.NotSupportedException("browsableCollection is null");
            }

            switch (relationName)
            {
                case s_RequiredConfigurationEntries:
                    foreach (IBrowsable configurationEntry in ((IRoleMotorConfiguration)Role).RequiredConfigurationEntries)
                    {
                        browsableCollection.Add(
                            new RoleConfigurationEntryDelegate(configurationEntry as RoleBase, this));
                    }
                    break;
                case s_OptionalConfigurationEntries:
                    foreach (IBrowsable configurationEntry in ((IRoleMotorConfiguration)Role).OptionalConfigurationEntries)
                    {
                        browsableCollection.Add(
                            new RoleConfigurationEntryDelegate(configurationEntry as RoleBase, this));
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Structure defining the different motor types.
    /// </summary>
    [SuppressMessage("Microsoft.MaintainabilityRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Upper case is wanted for correct mapping of the enumeration values via reflection in *.ONLINE.cs files")]
    public enum EOMMotorType
    {
        /// <summary>
        /// No motor.
        /// </summary>
        NoMotor,

        /// <summary>
        /// Induction motor.
        /// </summary>
        InductionMotor,

        /// <summary>
        /// Synchronous motor.
        /// </summary>
        SynchronousMotor,

        /// <summary>
        /// 1LE1 induction machine(No MLFB material number of the order).
        /// </summary>
        NoCodeNumber1LE1InductionMotor = 10,

        /// <summary>
        /// 1LG6 AC Motor(No MLFB material number of the order).
        /// </summary>
        NoCodeNumber1LG6InductionMotor = 13,

        /// <summary>
        /// 1xx1 SIMOTICS FD induction motor (No MLFB material number of the order).
        /// </summary>
        NoCodeNumber1xx1SIMOTICSFDInductionMotor,

        /// <summary>
        /// 1LA7 induction motor (No MLFB material number of the order).
        /// </summary>
        NoCodeNumber1LA7InductionMotorNoCodeNumber = 17,

        /// <summary>
        /// 1LA81, PQ8 Standard induction motor.
        /// </summary>
        MotorSeriesNumber1LA81PQ8StandardInduction,

        /// <summary>
        /// 1LA9 Inductionmotor (No MLFB material number of the order).
        /// </summary>
        NoCodeNumber1LA9InductionMotor = 19,
    }
}
