// Stand-in for TIA Portal: the host's hardware configuration Openness types, with the members that
// the library and the host's part call, and the host's HwcnOpennessBrowsableSupport DLC.
using System.Globalization;
using Siemens.Automation.Basics;

namespace Siemens.Simatic.HwConfiguration.Basics.Services.Openness
{
    /// <summary>
    /// A user error of an Openness call: its message is the text that the user reads.
    /// </summary>
    public class ConfigOpennessUserException : RecoverableException
    {
        public ConfigOpennessUserException(string serviceId, string messageId, MultiLanguageString text)
            : this(serviceId, messageId, text.ToString(CultureInfo.InvariantCulture))
        {
        }

        public ConfigOpennessUserException(string serviceId, string messageId, string text)
            : base(text)
        {
        }
    }

    public interface IHwcnOpennessBrowsableSupport
    {
    }

    internal class HwcnOpennessBrowsableSupport : IDlc, IHwcnOpennessBrowsableSupport
    {
        public string ClassName
        {
            get { return GetType().FullName; }
        }

        public IWorkingContext WorkingContext { get; private set; }

        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.Success; }
        }

        public bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        public void Detach()
        {
            WorkingContext = null;
        }

        public IDlc Clone(IWorkingContext workingContext)
        {
            HwcnOpennessBrowsableSupport clone = new HwcnOpennessBrowsableSupport();
            clone.Attach(workingContext);
            return clone;
        }
    }
}
