/*
 * Presents a drive-object role for online browsing with a single relation, Parameters. That
 * relation wraps each parameter in a RoleDriveParameterDelegate parented to this delegate. It
 * offers no Telegrams relation and no IdentifierValue override, and it treats a null parameter
 * list as empty.
 */
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.Runtime.DomainServices;
using Siemens.MC.Drives.Common.Openness.Interfaces;

namespace Siemens.MC.Drives.Common.Openness.Delegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveObject"/>.
    /// </summary>
    public class RoleOnlineDriveObjectDelegate : RoleDelegateBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleOnlineDriveObjectDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleOnlineDriveObjectDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            if (browsableCollection == null)
            {
                // A null target collection is rejected before the role is read.
                throw new System.NotSupportedException("browsableCollection is null");
            }

            if (relationName == Constants.s_Parameters)
            {
                // The role must implement IRoleDriveObject, or the cast throws
                // InvalidCastException.
                var parameters = ((IRoleDriveObject)Role).Parameters;
                if (parameters == null)
                {
                    // Null parameters are reported as handled with no children, the same result as
                    // an empty list.
                    return true;
                }

                foreach (var parameter in parameters)
                {
                    // Each parameter is converted with "as RoleBase" and given this delegate as
                    // parent, so the parameter can browse back to the online drive object.
                    browsableCollection.Add(
                            new RoleDriveParameterDelegate(parameter as RoleBase, this)
                    );
                }

                return true;
            }

            // Names other than Parameters return false without touching the collection.
            return false;
        }

        public override bool IsDeleted
        {
            get
            {
                // Deletion is read through from the role on each access, not cached.
                return Role.IsDeleted;
            }
        }
        #endregion

        #region Private Classes

        /// <summary>
        /// String constants for this class.
        /// </summary>
        private static class Constants
        {
            /// <summary>
            /// The only relation name this delegate answers.
            /// </summary>
            public const string s_Parameters = "Parameters";
        }
        #endregion
    }
}
