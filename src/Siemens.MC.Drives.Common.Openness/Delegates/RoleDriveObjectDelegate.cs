/*
 * Presents a drive-object role to the browser under the identifier DriveObject and resolves two
 * child relations from it. Parameters wraps each parameter of the role in a
 * RoleDriveParameterDelegate, and Telegrams wraps each telegram in a RoleDriveTelegramDelegate,
 * both parented to this delegate. A null telegram list is treated as empty, and unknown relation
 * names return false. The identifier and relation strings live in a nested Constants class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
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
    public class RoleDriveObjectDelegate : RoleDelegateBase
    {
        #region Super class overrides

        /// <summary>
        /// Identifier value.
        /// </summary>
        public override string IdentifierValue
        {
            // The reported identifier; it comes from Constants and is distinct from the relation
            // names.
            get { return Constants.s_DriveObject; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has been deleted.
        /// </summary>
        public override bool IsDeleted
        {
            // The deletion state is read from the wrapped role on every access, not cached.
            get { return Role.IsDeleted; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveObjectDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveObjectDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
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

            // Relation names are compared as exact strings against the Constants values, so
            // Parameters and Telegrams are the only names answered.
            switch (relationName)
            {
                case Constants.s_Parameters:
                    // The role must implement IRoleDriveObject. Each parameter is converted with
                    // "as RoleBase" and wrapped with this delegate as its parent, so the parameter
                    // delegates can browse back up.
                    foreach (var parameter in ((IRoleDriveObject)Role).Parameters)
                    {
                        browsableCollection.Add(
                                new RoleDriveParameterDelegate(parameter as RoleBase, this)
                        );
                    }
                    break;
                case Constants.s_Telegrams:
                    var telegrams = ((IRoleDriveObject)Role).Telegrams;
                    // A null telegram list counts as an empty relation: true is returned with
                    // nothing added, so the request is still reported as handled.
                    if (telegrams == null)
                    {
                        return true;
                    }

                    foreach (var telegram in telegrams)
                    {
                        browsableCollection.Add(
                                new RoleDriveTelegramDelegate(telegram as RoleBase, this)
                        );
                    }
                    break;
                default:
                    // Unknown names return false without touching the collection.
                    return false;
            }

            return true;
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// String constants for this class.
        /// </summary>
        [SuppressMessage("Microsoft.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Nested classes OK for constants.")]
        private static class Constants
        {
            /// <summary>
            /// The identifier returned by IdentifierValue.
            /// </summary>
            public const string s_DriveObject = "DriveObject";
            /// <summary>
            /// The relation names handled by GetRelatedObjectsInternal.
            /// </summary>
            public const string s_Parameters = "Parameters";
            public const string s_Telegrams = "Telegrams";
        }
        #endregion
    }
}
