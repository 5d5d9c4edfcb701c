/*
 * Presents a drive-telegram role to the browser under the identifier DriveTelegram. Its Addresses
 * relation adds the role's address browsables to the collection as they are, without wrapping.
 * GetService returns the delegate itself for requests for its own type, base classes or
 * interfaces. For IAttributeProvider, it returns a TelegramAttributeProvider built from the role's
 * dynamic attribute names. Any other request yields null.
 */
using System;
using Siemens.Automation.Openness.ObjectModel;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Runtime.DomainServices;
using Siemens.MC.Drives.Common.Openness.DynamicAttribute;
using Siemens.MC.Drives.Common.Openness.Interfaces;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;

namespace Siemens.MC.Drives.Common.Openness.Delegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleDriveTelegram"/>.
    /// </summary>
    public class RoleDriveTelegramDelegate : RoleDelegateBase
    {
        #region Super class overrides

        /// <summary>
        /// Identifier value.
        /// </summary>
        public override string IdentifierValue
        {
            // The identifier string is taken from the nested Constants class.
            get { return Constants.s_DriveTelegram; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleDriveTelegramDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleDriveTelegramDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            if (browsableCollection == null)
            {
                // A null target collection is rejected before the role is touched.
                throw new NotSupportedException("browsableCollection is null");
            }

            if (relationName == Constants.s_Addresses)
            {
                // The role must implement IRoleDriveTelegram. Addresses are added directly, not
                // wrapped in delegates.
                foreach (var address in ((IRoleDriveTelegram)Role).Addresses)
                {
                    browsableCollection.Add(address);
                }

                return true;
            }

            // Names other than Addresses return false with nothing added.
            return false;
        }

        public override bool IsDeleted
        {
            get
            {
                // Deletion is read through from the role on each access.
                return Role.IsDeleted;
            }
        }

        public override object GetService(Type serviceType)
        {
            if (serviceType == null)
            {
                // A null type is reported as NotSupportedException rather than
                // ArgumentNullException.
                throw new System.NotSupportedException("serviceType is null");
            }

            // IsInstanceOfType matches this class, its base classes and any interface it
            // implements, so asking for RoleDelegateBase also returns this delegate.
            if (serviceType.IsInstanceOfType(this))
            {
                return this;
            }

            if (serviceType == typeof(IAttributeProvider))
            {

                // A new provider is built on each call from the names GetDynamicAttributeNames
                // returns at that moment.
                return new TelegramAttributeProvider(((IRoleDriveTelegram)Role).GetDynamicAttributeNames());
            }

            // Null for every other service type.
            return null;
        }
        #endregion

        #region Private Classes

        /// <summary>
        /// String constants for this class.
        /// </summary>
        private static class Constants
        {
            /// <summary>
            /// The identifier returned by IdentifierValue.
            /// </summary>
            public const string s_DriveTelegram = "DriveTelegram";
            /// <summary>
            /// The only relation name this delegate answers.
            /// </summary>
            public const string s_Addresses = "Addresses";
        }
        #endregion
    }
}
