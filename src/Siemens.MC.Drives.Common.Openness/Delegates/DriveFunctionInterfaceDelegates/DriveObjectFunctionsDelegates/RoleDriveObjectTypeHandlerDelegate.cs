using System;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;
using Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.DriveObjectFunctionsDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveObjectTypeHandlerDelegate"/>.
    /// </summary>
    public class RoleDriveObjectTypeHandlerDelegate : RoleDelegateBase
    {
        #region Constants

        /// <summary>
        /// The relationship property name, which holds the associated implict drive object types for this DOTypeHandler.
        /// </summary>
        private const string s_PossibleDriveObjectTypes = "PossibleDriveObjectTypes";
        #endregion

        #region Super class overrides
        /// <summary>
        /// Gets a value indicating whether this instance has been deleted.
        /// </summary>
        public override bool IsDeleted
        {
            get { return Role.IsDeleted; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveObjectTypeHandlerDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveObjectTypeHandlerDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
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

            if (relationName == s_PossibleDriveObjectTypes)
            {
                var driveObjectTypes = ((IRoleDriveObjectTypeHandler)Role).PossibleDriveObjectTypes;

                foreach (var driveObjectType in driveObjectTypes)
                {
                    browsableCollection.Add(
                        new RoleDriveObjectTypeDelegate(driveObjectType as RoleBase, this));
                }
                return true;
            }

            return false;
        }
        #endregion
    }
}
