/*
 * Exposes a drive function interface role to browsing. IsDeleted mirrors the wrapped role, and
 * relation queries for "DriveObjectFunctions" and "HardwareProjection" read those parts through
 * IRoleDriveFunctionInterface and add them, wrapped in their delegates, to the caller's
 * collection. Drive object functions can be browsed further from there, while the hardware
 * projection delegate defines no relation lookup of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.Openness.ObjectModel;
using Siemens.MC.Drives.Common.Openness.Interfaces;
using Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveFunctionInterface"/>.
    /// </summary>
    public class RoleDriveFunctionInterfaceDelegate : RoleDelegateBase
    {
       #region Super class overrides

        /// <summary>
        /// Gets a value indicating whether this instance has been deleted.
        /// </summary>
        public override bool IsDeleted
        {
            // Deletion state is read live from the role on every call, not cached in the delegate.
            get { return this.Role.IsDeleted; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveFunctionInterfaceDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveFunctionInterfaceDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
            MessageId = "System.NotSupportedException",
            Justification = "Internal error, no need to localize this exception.")]
        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            // Rejected before any relation name is checked, so even an unknown name throws when
            // the collection is null.
            if (browsableCollection == null)
            {
                throw new NotSupportedException("browsableCollection is null");
            }

            if (relationName == "DriveObjectFunctions")
            {
                // The null-conditional and "as" casts make a role without
                // IRoleDriveFunctionInterface, or a part that is not a RoleBase, end up as null
                // here.
                var driveObjectFunctions = (Role as IRoleDriveFunctionInterface)?.DriveObjectFunctions as RoleBase;

                if (driveObjectFunctions == null)
                {
                    // For example, a role with no drive object functions returns true with the
                    // collection unchanged: the relation exists but has no entry.
                    return true;
                }

                // The delegate class is named through its sub-namespace, and this becomes its
                // parent in the browse tree.
                browsableCollection.Add(new DriveObjectFunctionsDelegates.RoleDriveObjectFunctionsDelegate(driveObjectFunctions, this));

                return true;
            }
            // Same pattern as above: cast, null check that still returns true, then wrap and add.
            if (relationName == "HardwareProjection")
            {
                var hardwareProjection = (Role as IRoleDriveFunctionInterface)?.HardwareProjection as RoleBase;

                if (hardwareProjection == null)
                {
                    return true;
                }

                browsableCollection.Add(new HardwareProjectionDelegates.RoleHardwareProjectionDelegate(hardwareProjection, this));

                return true;
            }
            // Only the two names above are handled; anything else returns false.
            return false;
        }
        #endregion
    }
}
