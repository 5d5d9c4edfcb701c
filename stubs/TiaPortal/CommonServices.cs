// Stand-in for TIA Portal: the host's command and common object id types, with the members that
// the library and the host's part call, a command and an id writer.
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.CommonObjectIdService;

namespace Siemens.Automation.CommonServices
{
    public interface ICommand
    {
        string CommandID { get; }
        object ContextObject { get; }
        CommandArguments Arguments { get; }
    }

    /// <summary>
    /// A command's arguments by name; a name that was not given reads as null.
    /// </summary>
    public class CommandArguments
    {
        private readonly Dictionary<string, object> m_Arguments = new Dictionary<string, object>();

        public object this[string name]
        {
            get
            {
                object value;
                return m_Arguments.TryGetValue(name, out value) ? value : null;
            }
            set { m_Arguments[name] = value; }
        }
    }

    public class Command : ICommand
    {
        public Command(string commandId, object contextObject)
        {
            CommandID = commandId;
            ContextObject = contextObject;
            Arguments = new CommandArguments();
        }

        public string CommandID { get; }
        public object ContextObject { get; }
        public CommandArguments Arguments { get; }
    }

    public interface ICommandUIUpdate
    {
    }

    public interface ICommandTarget
    {
        string CreateMacro(ICommand command);
        CommandResult Execute(ICommand command);
        void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText);
        TargetUndoBehavior GetUndoBehavior(ICommand command);
        bool IsResponsible(ICommand command);
        bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi);
    }

    public enum CommandReturnCodes
    {
        Success,
        CommandFailed
    }

    public enum TargetUndoBehavior
    {
        ApplyChanges,
        NoEffect
    }

    public class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode, object returnValue)
        {
            ReturnCode = returnCode;
        }

        public CommandReturnCodes ReturnCode { get; set; }
        public System.Exception Exception { get; set; }
    }
}

namespace Siemens.Automation.CommonServices.CommonObjectIdService
{
    public enum CommonObjectIdFormat
    {
    }

    public interface ICommonObjectIdWriter
    {
        void WriteString(string value);
    }

    /// <summary>
    /// Collects what an object writes of its id.
    /// </summary>
    public class CommonObjectIdWriter : ICommonObjectIdWriter
    {
        private readonly StringBuilder m_Id = new StringBuilder();

        public void WriteString(string value)
        {
            m_Id.Append(value);
        }

        public override string ToString()
        {
            return m_Id.ToString();
        }
    }
}

namespace Siemens.Automation.CommonServices.CommonObjectIdService.Provider
{
    public interface ICommonObjectIdSupport
    {
        object WriteId(object commonObject, CommonObjectIdFormat format, ICommonObjectIdWriter writer);
    }
}
