/*
 * Role that forwards to another RoleBase. The base constructor receives the wrapped role's core
 * object, role name and working context. Property lookups and command execution are passed on to
 * that role, while the parent reported during browsing is the one given at construction.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;

namespace Siemens.MC.Drives.Common.Openness
{
    public abstract class RoleDelegateBase : RoleBase
    {
        private readonly RoleBase m_Role;
        private readonly IBrowsable m_Parent;

        public RoleBase Role
        {
            get { return (m_Role); }
        }

        protected IBrowsable Parent
        {
            get { return (m_Parent); }
        }

        /// <summary>
        /// With a null role, the base constructor receives null for all three values.
        /// </summary>
        protected RoleDelegateBase(RoleBase role, IBrowsable parent)
            : base(role != null ? role.CoreObject : null, role?.RoleName, role?.WorkingContext)
        {
            m_Role = role;
            m_Parent = parent;
        }

        #region implement abstract methods

        public override IPropertyAdapter InternalGetPropertyAdapter(string name)
        {
            return (m_Role.InternalGetPropertyAdapter(name));
        }

        public override CommandResult Execute(ICommand command)
        {
            return (Role.Execute(command));
        }

        protected override bool TryGetParent(BrowsableCollection browsableCollection)
        {
            // A null collection throws NotSupportedException instead of ArgumentNullException.
            // Otherwise the stored parent is added as given and true is returned.
            if (browsableCollection == null) { throw new NotSupportedException("browsableCollection is null"); }
            browsableCollection.Add(m_Parent);
            return (true);
        }

        #endregion

    }
}
