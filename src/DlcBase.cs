/*
 * Base for IDlc implementations that tracks a lifecycle state next to the working context. Attach
 * stores the context and marks Attaching, PostAttach marks Attached, PreDetach marks Detaching,
 * and Detach marks Detached and drops the context. Subclasses must supply Clone and may override
 * the other members.
 */
using Siemens.Automation.Basics;

namespace Siemens.MC.Drives.Common.Openness
{
    abstract class DlcBase : IDlc
    {
        private IWorkingContext m_WorkingContext;
        private DlcState m_CurrentState;

        public enum DlcState
        {
            Created,
            Attaching,
            Attached,
            Detaching,
            Detached
        }

        protected DlcBase()
        {
            m_CurrentState = DlcState.Created;
        }

        public virtual string ClassName { get { return GetType().FullName; } }
        public virtual IWorkingContext WorkingContext { get { return m_WorkingContext; } }
        public DlcState CurrentState { get { return m_CurrentState; } }
        public virtual bool Attach(IWorkingContext workingContext)
        {
            // A null context is rejected before any state changes, so CurrentState keeps its
            // previous value.
            if (workingContext == null) { throw new System.ArgumentNullException("workingContext"); }
            m_CurrentState = DlcState.Attaching;
            m_WorkingContext = workingContext;
            return true;
        }
        public virtual void PostAttach() { m_CurrentState = DlcState.Attached; }
        public virtual void PreDetach() { m_CurrentState = DlcState.Detaching; }
        public virtual PreDetachResults CanUnload { get { return PreDetachResults.Success; } }
        public virtual void Detach()
        {
            m_CurrentState = DlcState.Detached;
            m_WorkingContext = null;
        }
        public abstract IDlc Clone(IWorkingContext workingContext);
    }
}
