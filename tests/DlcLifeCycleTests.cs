/*
 * Checks the life cycle states of a DLC that the host loads into a working context. Once loaded it
 * reads Attached with that context, PreDetach moves it to Detaching, and Detach moves it to
 * Detached and clears the context. The second test shows that Attach refuses a null context and
 * that Clone returns a new instance of the same type attached to the given context.
 */
using System;
using Siemens.Automation.Basics;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class DlcLifeCycleTests
    {
        [Fact]
        public void HostAttachesAndDetachesTheDlc()
        {
            WorkingContext context = Host.Start();
            DlcBase dlc = context.Load<DlcBase>(Host.CommandTarget);

            Assert.Equal(DlcBase.DlcState.Attached, dlc.CurrentState);
            Assert.Same(context, dlc.WorkingContext);
            Assert.Equal(Host.CommandTarget, dlc.ClassName);
            dlc.PreDetach();
            Assert.Equal(DlcBase.DlcState.Detaching, dlc.CurrentState);
            Assert.Equal(PreDetachResults.Success, dlc.CanUnload);
            dlc.Detach();
            Assert.Equal(DlcBase.DlcState.Detached, dlc.CurrentState);
            Assert.Null(dlc.WorkingContext);
        }

        [Fact]
        public void AttachRefusesNoContextAndCloneAttachesToTheGivenOne()
        {
            IDlc dlc = Host.Start().Load<IDlc>(Host.RoleProvider);
            WorkingContext other = new WorkingContext();

            Assert.Throws<ArgumentNullException>(() => dlc.Attach(null));
            IDlc clone = dlc.Clone(other);
            Assert.NotSame(dlc, clone);
            Assert.IsType(dlc.GetType(), clone);
            Assert.Same(other, clone.WorkingContext);
            // The clone reads Attaching, while a DLC handed out by the host reads Attached, so
            // Clone alone does not bring a DLC to the attached state.
            Assert.Equal(DlcBase.DlcState.Attaching, ((DlcBase)clone).CurrentState);
        }
    }
}
