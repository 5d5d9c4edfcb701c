/*
 * Presents a drive-object container role to the browser. The DriveObjects relation wraps each
 * drive object of the role in a RoleDriveObjectDelegate parented to this container. OwnedBy adds
 * the delegate's own Parent, and other names return false. Attribute requests are answered by a
 * new DriveObjectContainerAttributeProvider.
 */
using System;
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
    public class RoleDriveObjectContainerDelegate : RoleDelegateBase
    {
        /// <summary>
        /// Relation names matched by the switch: DriveObjects goes down to the children, and
        /// OwnedBy goes back up to the parent.
        /// </summary>
        private const string s_DriveObjects = "DriveObjects";
        private const string s_OwnedBy = "OwnedBy";

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveObjectContainerDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveObjectContainerDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }

        #region Overrides of RoleDelegateBase

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.NotSupportedException", Justification = "Internal error, no need to localize this exception.")]
        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            if (browsableCollection == null)
            {
                throw new NotSupportedException("browsableCollection is null");
            }

            switch (relationName)
            {
                case s_DriveObjects:
                    // The role must implement IRoleDriveObjectContainer. Each entry is converted
                    // with "as RoleBase" before wrapping, with this container as the child's
                    // parent.
                    foreach (var driveObject in ((IRoleDriveObjectContainer)Role).DriveObjects)
                    {
                        browsableCollection.Add(new RoleDriveObjectDelegate(driveObject as RoleBase, this));
                    }

                    break;
                case s_OwnedBy:
                    // Adds the delegate's Parent as the single result of OwnedBy, returning true
                    // at once instead of falling through to the common return.
                    browsableCollection.Add(Parent);
                    return true;
                default:
                    return false;
            }

            return true;
        }

        [SuppressMessage("Microsoft.MaintainabilityRules", "SA1408:ConditionalExpressionsMustDeclarePrecedence", Justification = "Needed for C#4 support.")]
        public override object GetAttributeProviderService(Type serviceType)
        {
            // serviceType is ignored: every call returns a new provider instance, whatever type is
            // asked for.
            return new DynamicAttribute.DriveObjectContainerAttributeProvider();
        }

        #endregion
    }
}
