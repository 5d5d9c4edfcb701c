/*
 * Presents a drive-parameter role to the browser under the identifier DriveParameter and resolves
 * its Bits relation. Each bit of the role is wrapped in a RoleDriveParameterDelegate with this
 * delegate as parent. Bits are therefore browsed with the same class as parameters and can answer
 * Bits themselves. A null bit list is treated as empty, and other relation names return false.
 */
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
    /// Role delegate class for role class <see cref="RoleDriveParameter"/>.
    /// </summary>
    public class RoleDriveParameterDelegate : RoleDelegateBase
    {
        #region Super class overrides

        /// <summary>
        /// Identifier value.
        /// </summary>
        public override string IdentifierValue
        {
            get { return Constants.s_DriveParameter; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has been deleted.
        /// </summary>
        public override bool IsDeleted
        {
            // The deletion state comes straight from the wrapped role on each read.
            get { return this.Role.IsDeleted; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveParameterDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveParameterDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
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
            // Only the exact name Bits is handled here; every other name falls through to false.
            if (relationName == Constants.s_Bits)
            {
                // The role must implement IRoleDriveParameter, or the cast throws
                // InvalidCastException.
                var bits = ((IRoleDriveParameter)Role).Bits;
                if (bits == null)
                {
                    // A null Bits list is reported as handled with no children, the same result as
                    // an empty list.
                    return true;
                }

                foreach (var bit in bits)
                {
                    // The child is the same delegate type, parented to this one, so nesting depth
                    // is set only by what the roles return.
                    browsableCollection.Add(
                            new RoleDriveParameterDelegate(bit as RoleBase, this)
                    );
                }

                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// String constants for this class.
        /// </summary>
        [SuppressMessage("Microsoft.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Nested classes OK for constants.")]
        private static class Constants
        {
            /// <summary>
            /// The identifier returned by IdentifierValue.
            /// </summary>
            public const string s_DriveParameter = "DriveParameter";
            /// <summary>
            /// The only relation name this delegate answers.
            /// </summary>
            public const string s_Bits = "Bits";
        }
    }
}
