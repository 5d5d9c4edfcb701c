/*
 * Checks that the Openness delegates wrap the drive product's roles and expose the role tree
 * through relation names. The constructor builds one tree: a device role, and a container with a
 * single drive object that has one parameter with one bit and one telegram with two failsafe
 * attributes and one address range. Each test wraps part of that tree in a delegate. It then
 * browses, reads, writes or deletes through the delegate and checks the effect on the underlying
 * role or core object.
 */
using System;
using System.Linq;
using DriveProduct;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Openness.ObjectModel;
using Siemens.MC.Drives.Common.Openness.Delegates;
using Siemens.MC.Drives.Common.Openness.DynamicAttribute;

namespace Siemens.MC.Drives.Common.Openness.Tests
{
    public class DriveObjectTests
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the context with the
        /// library's DLCs and the container extension exists when the roles below are created.
        /// </summary>
        private readonly WorkingContext m_Context = Host.Start();
        /// <summary>
        /// The device has no relations of its own; the container delegates report it as owner and
        /// parent because it is passed to their constructors.
        /// </summary>
        private readonly DriveRole m_Device;
        private readonly DriveRole m_Container;

        public DriveObjectTests()
        {
            m_Device = m_Context.Role("Device_1");
            // The tree is container, then DriveObjects to Drive_1, which has Parameters to p0722
            // (Value 3, Bits to p0722.0) and Telegrams to Telegram_30 (F-source address 1,
            // F-destination address 100, Addresses to "I 256..259"). The tests pick nodes with
            // Single, so a second child in any relation would make them fail.
            m_Container = m_Context.Role("DriveObjectContainer").Add("DriveObjects", m_Context.Role("Drive_1")
                .Add("Parameters", m_Context.Role("p0722").SetAttribute("Value", 3).Add("Bits", m_Context.Role("p0722.0")))
                .Add("Telegrams", m_Context.Role("Telegram_30")
                    .SetAttribute(TelegramDynamicAttributeConstants.FSourceAddress, 1)
                    .SetAttribute(TelegramDynamicAttributeConstants.FDestinationAddress, 100)
                    .Add("Addresses", m_Context.Role("I 256..259"))));
        }

        /// <summary>
        /// Casts to RoleBase, so it throws InvalidCastException for any browsable that is not a
        /// RoleBase; the delegates passed here are cast the same way.
        /// </summary>
        private static string Name(IBrowsable browsable)
        {
            return ((RoleBase)browsable).RoleName;
        }

        [Fact]
        public void BrowsesDriveObjectsParametersTelegramsBitsAndAddresses()
        {
            RoleDriveObjectContainerDelegate container = new RoleDriveObjectContainerDelegate(m_Container, m_Device);

            // OwnedBy and Parent both resolve to the device given to the constructor, not to a
            // relation stored on the container role.
            Assert.Same(m_Device, Assert.Single(container.Related("OwnedBy")));
            Assert.Same(m_Device, Assert.Single(container.Related("Parent")));
            RoleDriveObjectDelegate driveObject = Assert.IsType<RoleDriveObjectDelegate>(Assert.Single(container.Related("DriveObjects")));
            Assert.Equal("Drive_1", Name(driveObject));
            // Same, not Equal: the drive object's parent is the very container delegate it was
            // browsed from, not a new wrapper.
            Assert.Same(container, Assert.Single(driveObject.Related("Parent")));
            RoleDriveParameterDelegate parameter = Assert.IsType<RoleDriveParameterDelegate>(Assert.Single(driveObject.Related("Parameters")));
            // Children in Bits are wrapped as parameter delegates, just like the parameters
            // themselves.
            Assert.Equal("p0722.0", Name(Assert.IsType<RoleDriveParameterDelegate>(Assert.Single(parameter.Related("Bits")))));
            RoleDriveTelegramDelegate telegram = Assert.IsType<RoleDriveTelegramDelegate>(Assert.Single(driveObject.Related("Telegrams")));
            Assert.Equal("I 256..259", Name(Assert.Single(telegram.Related("Addresses"))));
        }

        [Fact]
        public void DelegateReadsWritesIdentifiesAndDeletesThroughItsRole()
        {
            DriveRole role = (DriveRole)m_Container.DriveObjects.Single();
            // A null parent delegate is accepted when the delegate is built directly rather than
            // browsed.
            RoleDriveObjectDelegate driveObject = new RoleDriveObjectDelegate(role, null);
            RoleDriveParameterDelegate parameter = new RoleDriveParameterDelegate((RoleBase)role.Parameters.Single(), driveObject);
            CommonObjectIdWriter writer = new CommonObjectIdWriter();

            // Writing through the delegate's indexer changes the role's own property: 3 becomes 4
            // and is read back from the role, not from the delegate.
            parameter["Value"].PropertyValue = 4;
            Assert.Equal(4, role.Parameters.Cast<RoleBase>().Single()["Value"].PropertyValue);
            // The id written is the fixed text "DriveObject", not the role name "Drive_1".
            driveObject.WriteId(null, default, writer);
            Assert.Equal("DriveObject", writer.ToString());
            // IsDeleted is read from the core object on each call, so setting the flag afterwards
            // flips the delegate's answer without touching the delegate.
            Assert.False(driveObject.IsDeleted);
            ((CoreObject)role.CoreObject).IsDeleted = true;
            Assert.True(driveObject.IsDeleted);
        }

        [Fact]
        public void ContainerHasNoAttributesAndNoUnknownRelation()
        {
            RoleDriveObjectContainerDelegate container = new RoleDriveObjectContainerDelegate(m_Container, m_Device);

            // The container's attribute provider returns an empty list, and a relation the
            // container does not know gives null through Host.Related rather than an empty array.
            Assert.Empty(((IAttributeProvider)container.GetService(typeof(IAttributeProvider))).GetAttributes(null));
            Assert.Null(container.Related("Modules"));
        }

        [Fact]
        public void TelegramListsItsRolesDynamicAttributes()
        {
            RoleBase role = (RoleBase)((DriveRole)m_Container.DriveObjects.Single()).Telegrams.Single();
            RoleDriveTelegramDelegate telegram = new RoleDriveTelegramDelegate(role, null);
            IAttributeProvider provider = (IAttributeProvider)telegram.GetService(typeof(IAttributeProvider));

            // Only the two attributes set on Telegram_30 are listed, in the order they were set,
            // under their public names; FWatchdogTime was never set, so looking it up gives null.
            Assert.Equal(new[] { "Failsafe_FSourceAddress", "Failsafe_FDestinationAddress" }, provider.GetAttributes(null).Select(attribute => attribute.Name));
            IAttribute found = provider.GetAttribute(TelegramDynamicAttributeConstants.FDestinationAddress, null);
            Assert.Equal(PublicationLevel.PublicApi, ((IAttributeReadAccess)found).ReadPublicationProvider.PublicationLevel);
            Assert.Equal(PublicationLevel.PublicApi, ((IAttributeWriteAccess)found).WritePublicationProvider.PublicationLevel);
            Assert.Contains(typeof(uint), ((ISimpleTypes)found).SimpleTypes);
            // The attribute's property adapter name is the key into the delegate's indexer, which
            // reaches the stored value 100.
            Assert.Equal(100, telegram[((IAttributePropertyAdapter)found).PropertyAdapterName].PropertyValue);
            Assert.Null(provider.GetAttribute(TelegramDynamicAttributeConstants.FWatchdogTime, null));
        }

        [Fact]
        public void OnlineContainerBrowsesOnlineDriveObjectsAndTheirParameters()
        {
            // The online container is built over the same role tree but answers
            // OnlineDriveObjects, wrapping Drive_1 in an online drive object delegate whose
            // Parameters give p0722 itself.
            RoleOnlineDriveObjectContainerDelegate container = new RoleOnlineDriveObjectContainerDelegate(m_Container, m_Device);

            RoleOnlineDriveObjectDelegate driveObject = Assert.IsType<RoleOnlineDriveObjectDelegate>(Assert.Single(container.Related("OnlineDriveObjects")));
            Assert.Equal("p0722", Name(Assert.IsType<RoleDriveParameterDelegate>(Assert.Single(driveObject.Related("Parameters")))));
        }
    }
}
