/*
 * Checks the role provider DLC, which answers a generic browser's request for children by handing
 * the relation to the registered drive product extension and wrapping what it returns in
 * delegates.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;
using Siemens.MC.Drives.Common.Openness.Delegates;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class RoleProviderDlcTests
    {
        private readonly WorkingContext m_Context = Host.Start();

        private IGenericBrowserBrowsingExtension RoleProvider
        {
            // Each access goes through the DLC manager's Load, with the IDs from Host.
            get { return m_Context.Load<IGenericBrowserBrowsingExtension>(Host.RoleProvider); }
        }

        [Fact]
        public void GivesWhatTheExtensionOfTheRelationGives()
        {
            DriveProduct.DriveRole container = m_Context.Role("DriveObjectContainer");
            DriveProduct.DriveRole device = m_Context.Role("Device_1").Add("DriveObjectContainer", container);

            // The container found under the device's DriveObjectContainer comes back wrapped in a
            // container delegate whose Role is the same role object.
            RoleDriveObjectContainerDelegate found = Assert.IsType<RoleDriveObjectContainerDelegate>(
                Assert.Single(RoleProvider.GetChildren(device, new[] { "DriveObjectContainer" }, null, null, default)));
            Assert.Same(container, found.Role);
        }

        [Fact]
        public void GivesAnEmptyCollectionWhereNoExtensionAnswers()
        {
            DriveProduct.DriveRole device = m_Context.Role("Device_1").Add("DriveObjectContainer", m_Context.Role("DriveObjectContainer"));

            // Drive_1 has no such relation and Modules has no extension, so both requests give an
            // empty collection rather than null.
            Assert.Empty(RoleProvider.GetChildren(m_Context.Role("Drive_1"), new[] { "DriveObjectContainer" }, null, null, default));
            Assert.Empty(RoleProvider.GetChildren(device, new[] { "Modules" }, null, null, default));
        }

        [Fact]
        public void RefusesNoRelationAndAdditionalChildren()
        {
            // A null object and null relations throw ArgumentNullException, and asking for
            // additional children is not supported at all.
            Assert.Throws<ArgumentNullException>(() => RoleProvider.GetChildren(null, null, null, null, default));
            Assert.Throws<NotSupportedException>(() => RoleProvider.GetAdditionalChildren(null, new[] { "DriveObjectContainer" }, null, null, null));
        }
    }
}
