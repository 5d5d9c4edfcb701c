/*
 * Wraps a drive-object-functions role so it can be browsed, and answers relation queries by name.
 * For "DriveObjectActivation" and "DriveObjectTypeHandler" it reads the matching property through
 * IRoleDriveObjectFunctions, wraps the result in the matching child delegate with this instance as
 * its parent, and adds it to the caller's collection. The type handler delegate can then be
 * browsed further for its possible drive object types. Any other relation name returns false and
 * adds nothing.
 */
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
    /// Role delegate class for role class <see cref="RoleDriveObjectFunctionsDelegate"/>.
    /// </summary>
    public class RoleDriveObjectFunctionsDelegate : RoleDelegateBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveObjectFunctionsDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveObjectFunctionsDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.NotSupportedException", Justification = "Internal error, no need to localize this exception.")]
        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            // Every branch below writes into the collection, so a null collection is rejected up
            // front, with NotSupportedException rather than ArgumentNullException.
            if (browsableCollection == null)
            {
                throw new System.NotSupportedException("browsableCollection is null");
            }

            // String == is an ordinal, case-sensitive comparison, so "driveObjectActivation" would
            // fall through to false.
            if (relationName == "DriveObjectActivation")
            {
                // Both casts use "as", so a role that does not implement
                // IRoleDriveObjectFunctions, or a property value that is not a RoleBase, gives
                // null here instead of throwing.
                RoleBase driveObjectActivation = ((Role as IRoleDriveObjectFunctions)?.DriveObjectActivation) as RoleBase;

                if (driveObjectActivation == null)
                {
                    // Returning true with nothing added means the relation name is recognised but
                    // currently empty.
                    return true;
                }

                // Passing this as parent links the child delegate back into the browse tree under
                // this delegate.
                browsableCollection.Add(new RoleDriveObjectActivationDelegate(driveObjectActivation, this));

                return true;
            }

            if (relationName == "DriveObjectTypeHandler")
            {
                RoleBase driveObjectTypeHandler = ((Role as IRoleDriveObjectFunctions)?.DriveObjectTypeHandler) as RoleBase;

                if (driveObjectTypeHandler == null)
                {
                    return true;
                }

                browsableCollection.Add(new RoleDriveObjectTypeHandlerDelegate(driveObjectTypeHandler, this));

                return true;
            }

            // False signals that the relation name is not one this delegate handles.
            return false;
        }
        #endregion
    }
}
