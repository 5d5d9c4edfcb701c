/*
 * Lets the browser navigate from an encoder-configuration role to its required configuration
 * entries. For the RequiredConfigurationEntries relation, it views the role as
 * IRoleEncoderConfiguration and wraps each entry in a RoleConfigurationEntryDelegate whose parent
 * is this delegate, then returns true. Any other relation returns false with nothing added.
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
    /// Role delegate class for role class <see cref="RoleEncoderConfigurationDelegate"/>.
    /// </summary>
    public class RoleEncoderConfigurationDelegate : RoleDelegateBase
    {
        #region Constructors
        /// <summary>
        /// Relation name, matched against the requested name by exact, case-sensitive string
        /// equality.
        /// </summary>
        private const string s_RequiredConfigurationEntries = "RequiredConfigurationEntries";
        /// <summary>
        /// Initializes a new instance of the <see cref="RoleEncoderConfigurationDelegate"/> class.
        /// </summary>
        /// <param name="role">Role object.</param>
        /// <param name="parent">Parent browsable object</param>
        public RoleEncoderConfigurationDelegate(RoleBase role, IBrowsable parent) : base(role, parent)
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

            if (relationName == s_RequiredConfigurationEntries)
            {
                // Each entry is converted with "as RoleBase", so an entry that is not a RoleBase
                // reaches the child delegate as null. Passing this as the parent links each child
                // back to the encoder configuration.
                foreach (IBrowsable configurationEntry in ((IRoleEncoderConfiguration)Role).RequiredConfigurationEntries)
                {
                    browsableCollection.Add(
                        new RoleConfigurationEntryDelegate(configurationEntry as RoleBase, this));
                }
                return true;
            }
            // Unknown relation names return false and leave the collection as it was.
            return false;
        }
        #endregion
    }
}
