/*
 * Exposes a drive-object container role for online browsing. The OnlineDriveObjects relation wraps
 * each drive object of the role in a RoleOnlineDriveObjectDelegate parented to this delegate.
 * Every other relation name returns false. It reads the same DriveObjects list as
 * RoleDriveObjectContainerDelegate but hands out online drive-object delegates.
 */
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.MC.Drives.Common.Openness.Interfaces;

namespace Siemens.MC.Drives.Common.Openness.Delegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveObjectContainer"/>.
    /// </summary>
    public class RoleOnlineDriveObjectContainerDelegate : RoleDelegateBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleOnlineDriveObjectContainerDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleOnlineDriveObjectContainerDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.NotSupportedException", Justification = "Internal error, no need to localize this exception.")]
        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            if (browsableCollection == null)
            {
                // A null target collection is rejected before the role is read.
                throw new System.NotSupportedException("browsableCollection is null");
            }

            // The relation name is an inline literal compared by exact string equality.
            if (relationName == "OnlineDriveObjects")
            {
                // The role must implement IRoleDriveObjectContainer. Each drive object is
                // converted with "as RoleBase", so an entry that is not a RoleBase reaches the
                // child as null.
                foreach (var driveObject in ((IRoleDriveObjectContainer)Role).DriveObjects)
                {
                    browsableCollection.Add(
                            new RoleOnlineDriveObjectDelegate(driveObject as RoleBase, this)
                    );
                }

                return true;
            }

            // Unknown names return false with nothing added.
            return false;
        }

        #endregion
    }
}
