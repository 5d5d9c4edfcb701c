// Stand-in for TIA Portal: the host's Siemens.Automation.Basics types, with the members that the
// library and the host's part call, and a working context whose DLC manager loads DLCs by id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;

namespace Siemens.Automation.Basics
{
    public interface IDlc
    {
        string ClassName { get; }
        IWorkingContext WorkingContext { get; }
        bool Attach(IWorkingContext workingContext);
        void PostAttach();
        void PreDetach();
        PreDetachResults CanUnload { get; }
        void Detach();
        IDlc Clone(IWorkingContext workingContext);
    }

    public enum PreDetachResults
    {
        Success
    }

    public interface IWorkingContext
    {
        DlcManager DlcManager { get; }
    }

    public interface IWorkingContextProvider
    {
        IWorkingContext WorkingContext { get; }
    }

    /// <summary>
    /// The host's working context: the DLCs loaded into it live as long as it does.
    /// </summary>
    public class WorkingContext : IWorkingContext
    {
        public WorkingContext()
        {
            DlcManager = new DlcManager(this);
        }

        public DlcManager DlcManager { get; }
    }

    /// <summary>
    /// Loads a DLC by its id (its full class name) from the assembly it was registered with,
    /// attaches it to the working context once and hands out that instance from then on.
    /// </summary>
    public class DlcManager
    {
        private readonly IWorkingContext m_WorkingContext;
        private readonly Dictionary<string, string> m_AssemblyNames = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> m_Keywords = new Dictionary<string, string[]>();
        private readonly Dictionary<string, IDlc> m_Loaded = new Dictionary<string, IDlc>();

        internal DlcManager(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            Register("Siemens.Simatic.HwConfiguration.Basics.Services.Openness.HwcnOpennessBrowsableSupport",
                typeof(DlcManager).Assembly.GetName().Name);
        }

        public void Register(string dlcId, string assemblyName, params string[] keywords)
        {
            m_AssemblyNames[dlcId] = assemblyName;
            m_Keywords[dlcId] = keywords;
        }

        /// <summary>
        /// Gives the DLC of the id, loaded and attached on first use; every caller gets that one instance,
        /// so this stand-in reads neither the flag nor the core objects.
        /// </summary>
        public IDlc Load(string dlcId, bool createNew, IList coreObjects)
        {
            IDlc dlc;
            if (m_Loaded.TryGetValue(dlcId, out dlc))
            {
                return dlc;
            }

            Type type = Assembly.Load(new AssemblyName(m_AssemblyNames[dlcId])).GetType(dlcId, true);
            dlc = (IDlc)Activator.CreateInstance(type, true);
            dlc.Attach(m_WorkingContext);
            dlc.PostAttach();
            m_Loaded[dlcId] = dlc;
            return dlc;
        }

        public IList<IDlc> Load(DlcLoadFilter loadFilter)
        {
            return m_Keywords.Where(entry => entry.Value.Intersect(loadFilter.Keywords).Any())
                .Select(entry => Load(entry.Key, false, null))
                .ToList();
        }
    }

    public class RecoverableException : Exception
    {
        public RecoverableException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A text in one language only, made from a plain string.
    /// </summary>
    public class MultiLanguageString
    {
        private readonly string m_Text;

        private MultiLanguageString(string text)
        {
            m_Text = text;
        }

        public static implicit operator MultiLanguageString(string text)
        {
            return new MultiLanguageString(text);
        }

        public string ToString(CultureInfo culture)
        {
            return m_Text;
        }
    }

    public static class MultilingualTextFactory
    {
        public static MultiLanguageString CreateStringBased(string text)
        {
            return text;
        }
    }

    public class ImageResource
    {
    }
}
