// Stand-in for a drive product: the roles that a drive product derives from RoleBase. This one plain
// role serves as device, drive object container, drive object, parameter, bit, telegram, address,
// function interface part and configuration entry: it holds its children by relation and its
// attributes by name, and handles Openness.SetParameter.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.MC.Drives.Common.Openness;
using Siemens.MC.Drives.Common.Openness.Interfaces;
using Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces;

namespace DriveProduct
{
    public class DriveRole : RoleBase,
        IRoleDriveObjectContainer,
        IRoleDriveObject,
        IRoleDriveParameter,
        IRoleDriveTelegram,
        IRoleDriveFunctionInterface,
        IRoleOnlineDriveFunctionInterface,
        IRoleDriveObjectFunctions,
        IRoleDriveObjectTypeHandler,
        IRoleMotorConfiguration,
        IRoleEncoderConfiguration
    {
        private const string s_Value = "Value";

        private readonly Dictionary<string, List<IBrowsable>> m_Children = new Dictionary<string, List<IBrowsable>>();
        private readonly Dictionary<string, DriveAttribute> m_Attributes = new Dictionary<string, DriveAttribute>();
        private DriveRole m_Owner;

        public DriveRole(ICoreObject coreObject, string name)
            : base(coreObject, name, ((IWorkingContextProvider)coreObject).WorkingContext)
        {
        }

        #region Building

        /// <summary>
        /// Adds a child under the given relation; this role becomes its owner.
        /// </summary>
        public DriveRole Add(string relationName, DriveRole child)
        {
            List<IBrowsable> children;
            if (!m_Children.TryGetValue(relationName, out children))
            {
                children = new List<IBrowsable>();
                m_Children.Add(relationName, children);
            }
            children.Add(child);
            child.m_Owner = this;
            return this;
        }

        public DriveRole SetAttribute(string name, object value, bool readOnly = false)
        {
            m_Attributes[name] = new DriveAttribute { PropertyValue = value, ReadOnly = readOnly };
            return this;
        }

        public IEnumerable<IBrowsable> Children(string relationName)
        {
            List<IBrowsable> children;
            return m_Children.TryGetValue(relationName, out children) ? children : Enumerable.Empty<IBrowsable>();
        }

        #endregion

        #region IRole... interfaces

        public IEnumerable<IBrowsable> DriveObjects { get { return Children("DriveObjects"); } }
        public IEnumerable<IBrowsable> Parameters { get { return Children("Parameters"); } }
        public IEnumerable<IBrowsable> Telegrams { get { return Children("Telegrams"); } }
        public IEnumerable<IBrowsable> Bits { get { return Children("Bits"); } }
        public IEnumerable<IBrowsable> Addresses { get { return Children("Addresses"); } }
        public IBrowsable DriveObjectFunctions { get { return Children("DriveObjectFunctions").FirstOrDefault(); } }
        public IBrowsable HardwareProjection { get { return Children("HardwareProjection").FirstOrDefault(); } }
        public IBrowsable DriveDomainFunctions { get { return Children("DriveDomainFunctions").FirstOrDefault(); } }
        public IBrowsable DriveObjectActivation { get { return Children("DriveObjectActivation").FirstOrDefault(); } }
        public IBrowsable DriveObjectTypeHandler { get { return Children("DriveObjectTypeHandler").FirstOrDefault(); } }
        public IEnumerable<IBrowsable> PossibleDriveObjectTypes { get { return Children("PossibleDriveObjectTypes"); } }
        public IEnumerable<IBrowsable> RequiredConfigurationEntries { get { return Children("RequiredConfigurationEntries"); } }
        public IEnumerable<IBrowsable> OptionalConfigurationEntries { get { return Children("OptionalConfigurationEntries"); } }

        public IEnumerable<string> GetDynamicAttributeNames()
        {
            return m_Attributes.Keys;
        }

        #endregion

        #region RoleBase

        public override IPropertyAdapter InternalGetPropertyAdapter(string name)
        {
            DriveAttribute attribute;
            return m_Attributes.TryGetValue(name, out attribute) ? attribute : null;
        }

        /// <summary>
        /// Writes the command's value into the Value attribute; any other command is not implemented here.
        /// </summary>
        public override CommandResult Execute(ICommand command)
        {
            if (command.CommandID != OpennessCommandIDs.CommandSetParameter)
            {
                throw ExceptionFactory.CreateNotImplementedActionOnThisDriveException();
            }

            object value = GetCommandParameter(command, s_Value);
            DriveAttribute attribute = m_Attributes[s_Value];
            if (attribute.ReadOnly)
            {
                throw ExceptionFactory.CreateParameterReadonlyException(RoleName, m_Owner == null ? null : m_Owner.RoleName);
            }
            attribute.PropertyValue = value;
            return new CommandResult(CommandReturnCodes.Success, null);
        }

        #endregion

        private class DriveAttribute : IPropertyAdapter
        {
            public object PropertyValue { get; set; }
            public bool ReadOnly { get; set; }
        }
    }
}
