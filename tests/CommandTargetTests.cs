/*
 * Checks the Openness command target that a fresh host working context hands out: which commands
 * it claims, and what it reports for undo, macro and description. Each test builds drive roles in
 * the context and wraps one in a set-parameter command whose context object is either a parameter
 * delegate or the bare role. It then reads the role's Value attribute to see whether the write
 * happened. An error raised by the role comes back as a failed result carrying the exception
 * instead of escaping Execute.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.MC.Drives.Common.Openness.Delegates;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class CommandTargetTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every test, so each test starts its own host
        /// context, and roles built in one test never appear in another.
        /// </summary>
        private readonly WorkingContext m_Context = Host.Start();

        private ICommandTarget CommandTarget
        {
            get { return m_Context.Load<ICommandTarget>(Host.CommandTarget); }
        }

        /// <summary>
        /// The argument name Value matches the attribute that DriveRole.Execute writes, so this
        /// command overwrites the target role's Value attribute.
        /// </summary>
        private static Command SetParameter(object contextObject, object value)
        {
            Command command = new Command(OpennessCommandIDs.CommandSetParameter, contextObject);
            command.Arguments["Value"] = value;
            return command;
        }

        [Fact]
        public void RunsTheCommandOnTheDelegatesRole()
        {
            DriveProduct.DriveRole parameter = m_Context.Role("p1001").SetAttribute("Value", 1.0);
            // The context object is the delegate, not the role, so the target must reach the
            // wrapped role through it; the last assert sees 2.5 replace the start value 1.0.
            Command command = SetParameter(new RoleDriveParameterDelegate(parameter, null), 2.5);

            Assert.True(CommandTarget.IsResponsible(command));
            Assert.True(CommandTarget.UpdateCommandUI(command, null));
            Assert.Equal(TargetUndoBehavior.ApplyChanges, CommandTarget.GetUndoBehavior(command));
            Assert.Equal(string.Empty, CommandTarget.CreateMacro(command));
            CommandTarget.GetDescription(command, out MultiLanguageString simple, out _, out _);
            Assert.Equal(OpennessCommandIDs.CommandSetParameter, simple.ToString(null));
            Assert.Equal(CommandReturnCodes.Success, CommandTarget.Execute(command).ReturnCode);
            Assert.Equal(2.5, parameter["Value"].PropertyValue);
        }

        [Fact]
        public void QueriesHaveNoUndoAndUnknownCommandsAreRefused()
        {
            Command unknown = new Command("Openness.Unknown", null);

            Assert.Equal(TargetUndoBehavior.NoEffect, CommandTarget.GetUndoBehavior(new Command(OpennessCommandIDs.CommandGetSize, null)));
            Assert.False(CommandTarget.IsResponsible(unknown));
            Assert.False(CommandTarget.UpdateCommandUI(unknown, null));
            Assert.Throws<NotSupportedException>(() => CommandTarget.GetUndoBehavior(unknown));
        }

        [Fact]
        public void RoleErrorFailsTheCommandAndOtherContextObjectsAreLeftAlone()
        {
            DriveProduct.DriveRole parameter = m_Context.Role("r0002").SetAttribute("Value", 1, readOnly: true);
            // Adding r0002 under Drive_1 makes Drive_1 its owner, and DriveRole.Execute passes the
            // owner's name into the read-only error, which gives the message "r0002 on Drive_1";
            // without this step the owner name would be null.
            m_Context.Role("Drive_1").Add("Parameters", parameter);

            CommandResult failed = CommandTarget.Execute(SetParameter(new RoleDriveParameterDelegate(parameter, null), 2));
            Assert.Equal(CommandReturnCodes.CommandFailed, failed.ReturnCode);
            Assert.Equal("Write failure! r0002 on Drive_1 as read-only parameter cannot be written", failed.Exception.Message);

            DriveProduct.DriveRole writable = m_Context.Role("p1001").SetAttribute("Value", 1);
            // Here the context object is the bare role, not a delegate: the target still reports
            // Success but leaves the role alone, so Value stays 1 rather than 2.
            Assert.Equal(CommandReturnCodes.Success, CommandTarget.Execute(SetParameter(writable, 2)).ReturnCode);
            Assert.Equal(1, writable["Value"].PropertyValue);
        }
    }
}
