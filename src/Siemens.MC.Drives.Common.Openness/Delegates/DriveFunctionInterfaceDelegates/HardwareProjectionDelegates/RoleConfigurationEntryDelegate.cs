/*
 * Exposes a configuration-entry role to the browser under the identifier RoleConfigurationEntry.
 * When asked for the relation of that same name, it treats its role as a motor configuration. It
 * then adds the required entries followed by the optional ones, unwrapped, to the caller's
 * collection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Openness.ObjectModel;
using Extension = Siemens.Automation.ObjectFrame.Design.DomainServices.Extension;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.ObjectModel;
using Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces;

namespace Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.HardwareProjectionDelegates
{
    /// <summary>
    /// Role delegate class for role class <see cref="RoleConfigurationEntryDelegate"/>.
    /// </summary>
    public class RoleConfigurationEntryDelegate : RoleDelegateBase
    {
        /// <summary>
        /// One string serves both as IdentifierValue and as the relation name
        /// GetRelatedObjectsInternal answers, so changing it renames both.
        /// </summary>
        private const string s_ConfigurationEntry = "RoleConfigurationEntry";
        #region Super class overrides
        /// <summary>
        /// Identifier value.
        /// </summary>
        public override string IdentifierValue
        {
            get { return s_ConfigurationEntry; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleConfigurationEntryDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleConfigurationEntryDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
        {
        }
        #endregion

        #region Overrides of RoleDelegateBase

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.NotSupportedException", Justification = "Internal error, no need to localize this exception.")]
        protected override bool GetRelatedObjectsInternal(BrowsableCollection browsableCollection, string relationName)
        {
            // A null target collection is rejected with NotSupportedException before any role data
            // is read.
            if (browsableCollection == null)
            {
                throw new System.NotSupportedException("browsableCollection is null");
            }

            if (relationName == s_ConfigurationEntry)
            {
                // The role is cast to IRoleMotorConfiguration, so a role that doesn't implement it
                // throws InvalidCastException here. Entries are added as they are, not wrapped in
                // delegates, with required entries first and optional ones after.
                foreach (IBrowsable configurationEntry in ((IRoleMotorConfiguration)Role).RequiredConfigurationEntries)
                {
                    browsableCollection.Add(configurationEntry);
                }
                foreach (IBrowsable configurationEntry in ((IRoleMotorConfiguration)Role).OptionalConfigurationEntries)
                {
                    browsableCollection.Add(configurationEntry);
                }
                return true;
            }

            // Names other than RoleConfigurationEntry leave the collection unchanged and also
            // return true.
            return true;
        }
        #endregion
    }
}
