using System;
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
    /// Role delegate class for role class <see cref="RoleDriveObjectTypeDelegate"/>.
    /// </summary>
    public class RoleDriveObjectTypeDelegate : RoleDelegateBase
    {
        #region Constants

        /// <summary>
        /// The IdentifierValue of the delegate.
        /// </summary>
        private const string s_DriveObjectType = "RoleDriveObjectType";
        #endregion

        #region Super class overrides
        /// <summary>
        /// Gets a value indicating whether this instance has been deleted.
        /// </summary>
        public override bool IsDeleted
        {
            get { return Role.IsDeleted; }
        }

        /// <summary>
        /// Gets the delegate's IdentifierValue.
        /// </summary>
        public override string IdentifierValue
        {
            get { return s_DriveObjectType; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveObjectTypeDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveObjectTypeDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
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

            return true;
        }
        #endregion


    }
}
