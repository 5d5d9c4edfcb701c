/*
 * Checks browsing through the drive function interface and the motor and encoder configuration
 * delegates, and commands run against them. Each test builds its own role tree with the Host
 * helpers. It wraps the top role in a delegate and follows relation names down. Commands go
 * through the library's command target DLC, which reports failure in the returned result instead
 * of throwing.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates;
using Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.DriveDomainFunctionsDelegates;
using Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.DriveObjectFunctionsDelegates;
using Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.HardwareProjectionDelegates;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class FunctionInterfaceTests
    {
        private readonly WorkingContext m_Context = Host.Start();

        /// <summary>
        /// Loads the command target DLC registered by Host.Start and runs one command with the
        /// delegate as its context object; the tests read the failure from the result's return code
        /// and exception.
        /// </summary>
        private CommandResult Execute(string commandId, RoleBase contextObject)
        {
            return m_Context.Load<ICommandTarget>(Host.CommandTarget).Execute(new Command(commandId, contextObject));
        }

        [Fact]
        public void BrowsesTheFunctionInterfaceParts()
        {
            // One tree holding all four parts: DriveObjectFunctions, with activation and a type
            // handler offering one type SERVO, plus HardwareProjection and DriveDomainFunctions,
            // which are empty.
            DriveProduct.DriveRole functionInterface = m_Context.Role("DriveFunctionInterface")
                .Add("DriveObjectFunctions", m_Context.Role("DriveObjectFunctions")
                    .Add("DriveObjectActivation", m_Context.Role("DriveObjectActivation"))
                    .Add("DriveObjectTypeHandler", m_Context.Role("DriveObjectTypeHandler").Add("PossibleDriveObjectTypes", m_Context.Role("SERVO"))))
                .Add("HardwareProjection", m_Context.Role("HardwareProjection"))
                .Add("DriveDomainFunctions", m_Context.Role("DriveDomainFunctions"));

            Assert.IsType<RoleHardwareProjectionDelegate>(Assert.Single(new RoleDriveFunctionInterfaceDelegate(functionInterface, null).Related("HardwareProjection")));
            // The online delegate is checked for three relations over the same role, while the
            // offline one is checked only for HardwareProjection.
            RoleOnlineDriveFunctionInterfaceDelegate online = new RoleOnlineDriveFunctionInterfaceDelegate(functionInterface, null);
            Assert.IsType<RoleDriveDomainFunctionsDelegate>(Assert.Single(online.Related("DriveDomainFunctions")));
            Assert.IsType<RoleHardwareProjectionDelegate>(Assert.Single(online.Related("HardwareProjection")));
            RoleDriveObjectFunctionsDelegate functions = Assert.IsType<RoleDriveObjectFunctionsDelegate>(Assert.Single(online.Related("DriveObjectFunctions")));
            RoleDriveObjectActivationDelegate activation = Assert.IsType<RoleDriveObjectActivationDelegate>(Assert.Single(functions.Related("DriveObjectActivation")));
            RoleDriveObjectTypeHandlerDelegate typeHandler = Assert.IsType<RoleDriveObjectTypeHandlerDelegate>(Assert.Single(functions.Related("DriveObjectTypeHandler")));
            // Children of PossibleDriveObjectTypes become type delegates that keep the child
            // role's name.
            RoleDriveObjectTypeDelegate type = Assert.IsType<RoleDriveObjectTypeDelegate>(Assert.Single(typeHandler.Related("PossibleDriveObjectTypes")));
            Assert.Equal("SERVO", type.RoleName);

            // Changing the activation state fails with the same not-implemented text that
            // ExceptionFactory produces.
            CommandResult result = Execute(OpennessCommandIDs.CommandChangeActivationState, activation);
            Assert.Equal(CommandReturnCodes.CommandFailed, result.ReturnCode);
            Assert.Equal("This action is currently not implemented on this drive.", result.Exception.Message);
        }

        [Fact]
        public void RoleWithoutPartsGivesEmptyCollections()
        {
            // The role has no children at all, so each relation below gives an empty array. An
            // unknown relation on the container gives null instead.
            DriveProduct.DriveRole role = m_Context.Role("DriveFunctionInterface");
            RoleOnlineDriveFunctionInterfaceDelegate online = new RoleOnlineDriveFunctionInterfaceDelegate(role, null);

            Assert.Empty(new RoleDriveFunctionInterfaceDelegate(role, null).Related("DriveObjectFunctions"));
            Assert.Empty(online.Related("DriveDomainFunctions"));
            // A role is wrapped by a delegate of another kind here, which shows that the delegate
            // reads the relation from whatever role it is given.
            Assert.Empty(new RoleDriveObjectFunctionsDelegate(role, null).Related("DriveObjectTypeHandler"));
        }

        [Fact]
        public void BrowsesMotorAndEncoderConfigurationEntries()
        {
            // The motor gets one required and one optional entry, the encoder only a required one;
            // both kinds come back as configuration entry delegates.
            DriveProduct.DriveRole motor = m_Context.Role("MotorConfiguration")
                .Add("RequiredConfigurationEntries", m_Context.Role("MotorType"))
                .Add("OptionalConfigurationEntries", m_Context.Role("MotorCode"));
            DriveProduct.DriveRole encoder = m_Context.Role("EncoderConfiguration").Add("RequiredConfigurationEntries", m_Context.Role("EncoderType"));
            RoleMotorConfigurationDelegate motorConfiguration = new RoleMotorConfigurationDelegate(motor, null);

            Assert.Equal("MotorType", Assert.IsType<RoleConfigurationEntryDelegate>(Assert.Single(motorConfiguration.Related("RequiredConfigurationEntries"))).RoleName);
            Assert.Equal("MotorCode", Assert.IsType<RoleConfigurationEntryDelegate>(Assert.Single(motorConfiguration.Related("OptionalConfigurationEntries"))).RoleName);
            Assert.Equal("EncoderType", Assert.IsType<RoleConfigurationEntryDelegate>(
                Assert.Single(new RoleEncoderConfigurationDelegate(encoder, null).Related("RequiredConfigurationEntries"))).RoleName);
            // Setting the motor type fails too; only the return code is checked, not the message.
            Assert.Equal(CommandReturnCodes.CommandFailed, Execute(OpennessCommandIDs.CommandSetMotorType, motorConfiguration).ReturnCode);
        }
    }
}
