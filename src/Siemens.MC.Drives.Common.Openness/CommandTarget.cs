/*
 * Routes drive commands to the role delegate carried by each command, and answers the host's
 * questions about which commands this target handles and how undo treats them. IsResponsible and
 * UpdateCommandUI accept the same 25 command IDs. GetUndoBehavior splits those same IDs into
 * ApplyChanges and NoEffect and throws for any other ID. Execute does no work of its own: it
 * forwards the command to its ContextObject when that object is a RoleDelegateBase. A null command
 * is rejected with ArgumentNullException in CreateMacro and Execute, and with
 * NotSupportedException in the other methods.
 */
using System;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;

namespace Siemens.MC.Drives.Common.Openness
{
    /// <summary>
    /// Declares no fields, so every answer below depends only on the command passed in and on
    /// whatever the base class holds.
    /// </summary>
    internal class CommandTarget : DlcBase, ICommandTarget
    {
        #region ICommandTarget Members

        /// <summary>
        /// Clean clone of this DLC. The clone shall not contain any data.
        /// </summary>
        /// <param name="workingContext">Dynamic context.</param>
        /// <returns>Cloned DLC.</returns>
        public override IDlc Clone(IWorkingContext workingContext)
        {
            // A fresh instance shares nothing with this one, which satisfies the rule that the
            // clone carries no data.
            CommandTarget newCopy = new CommandTarget();
            // The copy is bound to the caller's working context, not this instance's, before it is
            // handed back.
            newCopy.Attach(workingContext);
            return newCopy;
        }

        /// <summary>
        /// Gets a script for system macro creation.
        /// </summary>
        /// <param name="command">Command for execution.</param>
        /// <returns>Script for system macro.</returns>
        public string CreateMacro(ICommand command)
        {
            // Guarding here means a null command fails fast even though the result below never
            // looks at the command.
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Every non-null command gets an empty script, so no command handled here produces
            // macro content.
            return string.Empty;
        }

        /// <summary>
        /// Executes command.
        /// </summary>
        /// <param name="command">Command for execution.</param>
        /// <returns>Result of execution.</returns>
        public CommandResult Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Preset to Success with no exception, so a command whose context object is not a role
            // delegate, including a null context object, is reported as succeeding without
            // anything being run.
            CommandResult res = new CommandResult(CommandReturnCodes.Success, null);

            try
            {
                // The 'as' cast yields null instead of throwing when ContextObject has another
                // type, which routes that case to the default result above.
                RoleDelegateBase rd = command.ContextObject as RoleDelegateBase;
                if (rd != null)
                {
                    // Replaces the default result with the delegate's own result; if the delegate
                    // throws, this assignment never completes and res still points at the Success
                    // object created above.
                    res = rd.Execute(command);
                }
            }
            catch (RecoverableException ex)
            {
                // Only RecoverableException is turned into a failed result; the preset result
                // object is changed in place and keeps the caught exception, while every other
                // exception type propagates to the caller.
                res.ReturnCode = CommandReturnCodes.CommandFailed;
                res.Exception = ex;
            }

            return res;
        }

        /// <summary>
        /// Provides command descriptions.
        /// </summary>
        /// <param name="command">Command for description.</param>
        /// <param name="simpleDescription">Short description.</param>
        /// <param name="detailedDescription">Detailed description.</param>
        /// <param name="tooltipText">Tooltip for UI.</param>
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            if (command == null)
            {
                throw new NotSupportedException("command is null");
            }

            // All three texts receive the raw command ID, so short text, long text and tooltip are
            // identical for every command.
            simpleDescription = command.CommandID;
            detailedDescription = command.CommandID;
            tooltipText = command.CommandID;
        }

        /// <summary>
        /// Provides undo behavior.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <returns>Undo behavior.</returns>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            if (command == null)
            {
                throw new NotSupportedException("command is null");
            }

            // Unlike IsResponsible, this switch has a default that throws, so an ID outside the
            // accepted set is an error here rather than a false answer.
            switch (command.CommandID)
            {
                case OpennessCommandIDs.CommandSetParameter:
                case OpennessCommandIDs.CommandInsertAdditionalTelegram:
                case OpennessCommandIDs.CommandInsertSupplementaryTelegram:
                case OpennessCommandIDs.CommandInsertSafetyTelegram:
                case OpennessCommandIDs.CommandInsertTorqueTelegram:
                case OpennessCommandIDs.CommandRemoveTelegram:
                case OpennessCommandIDs.CommandChangeActivationState:
                case OpennessCommandIDs.CommandSetMotorType:
                case OpennessCommandIDs.CommandGetCurrentMotorConfiguration:
                case OpennessCommandIDs.CommandProjectMotorConfiguration:
                case OpennessCommandIDs.CommandSetEncoder:
                case OpennessCommandIDs.CommandGetCurrentEncoderConfiguration:
                case OpennessCommandIDs.CommandProjectEncoderConfiguration:
                case OpennessCommandIDs.CommandChangeDriveObjectType:
                    // These 14 IDs report ApplyChanges; moving an ID between the two groups
                    // changes how undo treats that command without affecting whether it is
                    // accepted.
                    return TargetUndoBehavior.ApplyChanges;
                case OpennessCommandIDs.CommandCanInsertAdditionalTelegram:
                case OpennessCommandIDs.CommandCanInsertSupplementaryTelegram:
                case OpennessCommandIDs.CommandCanInsertSafetyTelegram:
                case OpennessCommandIDs.CommandCanInsertTorqueTelegram:
                case OpennessCommandIDs.CommandCanChangeTelegram:
                case OpennessCommandIDs.CommandCanChangeTelegramSize:
                case OpennessCommandIDs.CommandChangeTelegramSize:
                case OpennessCommandIDs.CommandGetSize:
                case OpennessCommandIDs.CommandSetproperty:
                case OpennessCommandIDs.CommandPerformRAMtoROMCopyAllDriveObject:
                case OpennessCommandIDs.CommandFactoryReset:
                    // These 11 IDs report NoEffect; together with the 14 above they form exactly
                    // the set listed in IsResponsible.
                    return TargetUndoBehavior.NoEffect;
                default:
                    // For example, a command whose ID is not listed in either group ends here with
                    // a message naming that ID.
                    throw new NotSupportedException(string.Format("Unsupported command: {0}", command.CommandID));
            }
        }
       
        /// <summary>
        /// Command responsibility.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <returns>True to accept the command, false otherwise.</returns>
        public bool IsResponsible(ICommand command)
        {
            // Starts false so that any ID not matched by the switch is declined without an
            // exception.
            bool resp = false;

            if (command == null)
            {
                throw new NotSupportedException("command is null");
            }

            // Any ID added here should also be added to GetUndoBehavior and UpdateCommandUI;
            // otherwise an accepted command would throw when undo behavior is queried.
            switch (command.CommandID)
            {
                case OpennessCommandIDs.CommandSetParameter:
                case OpennessCommandIDs.CommandInsertAdditionalTelegram:
                case OpennessCommandIDs.CommandInsertSupplementaryTelegram:
                case OpennessCommandIDs.CommandInsertSafetyTelegram:
                case OpennessCommandIDs.CommandInsertTorqueTelegram:
                case OpennessCommandIDs.CommandRemoveTelegram:
                case OpennessCommandIDs.CommandCanInsertAdditionalTelegram:
                case OpennessCommandIDs.CommandCanInsertSupplementaryTelegram:
                case OpennessCommandIDs.CommandCanInsertSafetyTelegram:
                case OpennessCommandIDs.CommandCanInsertTorqueTelegram:
                case OpennessCommandIDs.CommandCanChangeTelegram:
                case OpennessCommandIDs.CommandCanChangeTelegramSize:
                case OpennessCommandIDs.CommandChangeTelegramSize:
                case OpennessCommandIDs.CommandGetSize:
                case OpennessCommandIDs.CommandChangeActivationState:
                case OpennessCommandIDs.CommandSetproperty:
                case OpennessCommandIDs.CommandSetMotorType:
                case OpennessCommandIDs.CommandGetCurrentMotorConfiguration:
                case OpennessCommandIDs.CommandProjectMotorConfiguration:
                case OpennessCommandIDs.CommandSetEncoder:
                case OpennessCommandIDs.CommandGetCurrentEncoderConfiguration:
                case OpennessCommandIDs.CommandProjectEncoderConfiguration:
                case OpennessCommandIDs.CommandChangeDriveObjectType:
                case OpennessCommandIDs.CommandPerformRAMtoROMCopyAllDriveObject:
                case OpennessCommandIDs.CommandFactoryReset:
                    // The switch has no default branch, so an unknown ID skips this assignment and
                    // the method returns false.
                    resp = true;
                    break;
            }

            return resp;
        }

        /// <summary>
        /// Updates command UI.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <param name="updateUi">UI updates.</param>
        /// <returns>True if update is done; otherwise false.</returns>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi)
        {
            // Starts false; it is set to true only for the accepted IDs below.
            bool update = false;

            if (command == null)
            {
                throw new NotSupportedException("command is null");
            }

            // Lists the same 25 IDs as IsResponsible, so this returns true exactly for the
            // commands this target accepts; the updateUi argument is not read.
            switch (command.CommandID)
            {
                case OpennessCommandIDs.CommandSetParameter:
                case OpennessCommandIDs.CommandInsertAdditionalTelegram:
                case OpennessCommandIDs.CommandInsertSupplementaryTelegram:
                case OpennessCommandIDs.CommandInsertSafetyTelegram:
                case OpennessCommandIDs.CommandInsertTorqueTelegram:
                case OpennessCommandIDs.CommandRemoveTelegram:
                case OpennessCommandIDs.CommandCanInsertAdditionalTelegram:
                case OpennessCommandIDs.CommandCanInsertSupplementaryTelegram:
                case OpennessCommandIDs.CommandCanInsertSafetyTelegram:
                case OpennessCommandIDs.CommandCanInsertTorqueTelegram:
                case OpennessCommandIDs.CommandCanChangeTelegram:
                case OpennessCommandIDs.CommandCanChangeTelegramSize:
                case OpennessCommandIDs.CommandChangeTelegramSize:
                case OpennessCommandIDs.CommandGetSize:
                case OpennessCommandIDs.CommandChangeActivationState:
                case OpennessCommandIDs.CommandSetproperty:
                case OpennessCommandIDs.CommandSetMotorType:
                case OpennessCommandIDs.CommandGetCurrentMotorConfiguration:
                case OpennessCommandIDs.CommandProjectMotorConfiguration:
                case OpennessCommandIDs.CommandSetEncoder:
                case OpennessCommandIDs.CommandGetCurrentEncoderConfiguration:
                case OpennessCommandIDs.CommandProjectEncoderConfiguration:
                case OpennessCommandIDs.CommandChangeDriveObjectType:
                case OpennessCommandIDs.CommandPerformRAMtoROMCopyAllDriveObject:
                case OpennessCommandIDs.CommandFactoryReset:
                    // Returning true for a matching ID is the whole update, and an unmatched ID
                    // falls through to return false.
                    update = true;
                    break;
            }

            return update;
        }
        #endregion
    }
}
