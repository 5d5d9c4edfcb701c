/*
 * Checks behavior shared by all drive roles through RoleBase: running a command, finding the
 * host's browsable support, resolving services, browsing one relation and reporting deletion.
 * Roles are made over fresh core objects in the context from Host.Start.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Openness.ObjectModel;
using Siemens.MC.Drives.Common.Openness.DynamicAttribute;
using Siemens.MC.Drives.Common.Openness.Interfaces;
using Siemens.Simatic.HwConfiguration.Basics.Services.Openness;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class RoleBaseTests
    {
        private readonly WorkingContext m_Context = Host.Start();

        /// <summary>
        /// A drive product's role that asks RoleBase for the host's DLC.
        /// </summary>
        private class HwcnRole : DriveProduct.DriveRole
        {
            /// <summary>
            /// The private constructor leaves the class usable only through Load, which passes the
            /// base class's static GetHwcnOpennessBrowsableSupport through to the tests.
            /// </summary>
            private HwcnRole(ICoreObject coreObject) : base(coreObject, "Drive_1")
            {
            }

            public static IHwcnOpennessBrowsableSupport Load(ICoreObject coreObject, IWorkingContext workingContext)
            {
                return GetHwcnOpennessBrowsableSupport(coreObject, workingContext);
            }
        }

        [Fact]
        public void CommandParameterIsReadFromTheNamedParameters()
        {
            DriveProduct.DriveRole parameter = m_Context.Role("p1001").SetAttribute("Value", 1);
            Command command = new Command(OpennessCommandIDs.CommandSetParameter, parameter);
            // The command reads its "Parameters" argument as name/value pairs and writes each
            // value to the property of that name, so Value changes from 1 to 7.
            command.Arguments["Parameters"] = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("Value", 7) };

            parameter.Execute(command);
            Assert.Equal(7, parameter["Value"].PropertyValue);
        }

        [Fact]
        public void LoadsTheHostsBrowsableSupportForACoreObject()
        {
            IHwcnOpennessBrowsableSupport support = HwcnRole.Load(new CoreObject(m_Context), m_Context);

            // The support is a DLC bound to the same working context; a null core object throws
            // ArgumentNullException.
            Assert.Same(m_Context, ((IDlc)support).WorkingContext);
            Assert.Throws<ArgumentNullException>(() => HwcnRole.Load(null, m_Context));
        }

        [Fact]
        public void ServiceIsTheRoleItselfOrTheCoreObjectsAttributeProvider()
        {
            CoreObject coreObject = new CoreObject(m_Context);
            IAttributeProvider provider = new DriveObjectContainerAttributeProvider();
            coreObject.AddService(typeof(IAttributeProvider), provider);
            DriveProduct.DriveRole role = new DriveProduct.DriveRole(coreObject, "Drive_1");

            // The role answers IRoleDriveObject with itself and IAttributeProvider with the
            // provider registered on its core object. It gives null for a type it does not serve.
            Assert.Same(role, role.GetService(typeof(IRoleDriveObject)));
            Assert.Same(provider, role.GetService(typeof(IAttributeProvider)));
            Assert.Null(role.GetService(typeof(string)));
        }

        [Fact]
        public void RelatedObjectsTakeExactlyOneRelation()
        {
            DriveProduct.DriveRole role = m_Context.Role("Drive_1");

            // Exactly one relation name is required: a null list and a list of two names both
            // throw ArgumentException.
            Assert.Throws<ArgumentException>(() => role.GetRelatedObjects(null, null, null, null, default));
            Assert.Throws<ArgumentException>(() => role.GetRelatedObjects(new[] { "Parameters", "Telegrams" }, null, null, null, default));
        }

        [Fact]
        public void RoleIsDeletedWhileItsCoreObjectIsDeleting()
        {
            CoreObject coreObject = new CoreObject(m_Context);
            DriveProduct.DriveRole role = new DriveProduct.DriveRole(coreObject, "Drive_1");

            Assert.False(role.IsDeleted);
            // IsDeleting counts as deleted as well as IsDeleted, so a role reports itself gone
            // while its core object is still being deleted.
            coreObject.IsDeleting = true;
            Assert.True(role.IsDeleted);
        }
    }
}
