/*
 * Registers the library's command, role provider and download support DLCs, plus the drive
 * product's container extension, in one working context. It then builds a device with two drive
 * objects out of roles and walks it through the library. Output comes in stages: the browsed
 * container, each drive's parameters and telegrams, two parameter writes through the command
 * target, a download message check box, and Drive_1's function interface, motor and encoder
 * delegates. Every role shares the one context, and each DLC must be registered before Main loads
 * it by the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DriveProduct;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;
using Siemens.Automation.Openness.ObjectModel;
using Siemens.Automation.Openness.OnlineServices.Download;
using Siemens.MC.Drives.Common.Openness;
using Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates;
using Siemens.MC.Drives.Common.Openness.Delegates.DriveFunctionInterfaceDelegates.HardwareProjectionDelegates;

namespace Example
{
    /// <summary>
    /// Does the host's part: loads the library's DLCs into a working context, builds a small drive from the
    /// drive product's roles and prints what the library gives of it.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Prefix of every DLC name registered and loaded below, and the assembly name passed at
        /// registration.
        /// </summary>
        private const string s_Library = "Siemens.MC.Drives.Common.Openness";

        private static void Main()
        {
            WorkingContext context = new WorkingContext();
            context.DlcManager.Register(s_Library + ".CommandTarget", s_Library);
            context.DlcManager.Register(s_Library + ".DLCs.RoleProviderDlc", s_Library);
            context.DlcManager.Register(s_Library + ".Download.DownloadConfigurationSupportDlc", s_Library);
            // The third argument is the relation name that Device_1 uses for its container and
            // that the role provider is asked for below.
            context.DlcManager.Register(typeof(DriveObjectContainerExtension).FullName, "DriveProduct", DriveObjectContainerExtension.s_DriveObjectContainer);
            // Each role gets its own CoreObject on the shared context, so all roles built here
            // belong to the same working context.
            DriveRole Role(string name) => new DriveRole(new CoreObject(context), name);

            // p0722 has two Bits children, so its printout gets a bits suffix; r0002 is read-only
            // so that the later write to it can be refused.
            DriveRole drive1 = Role("Drive_1")
                .Add("Parameters", Role("p1001").SetAttribute("Value", 50.0))
                .Add("Parameters", Role("p0722").SetAttribute("Value", 3).Add("Bits", Role("p0722.0")).Add("Bits", Role("p0722.1")))
                .Add("Parameters", Role("r0002").SetAttribute("Value", 10, readOnly: true))
                .Add("Telegrams", Role("Telegram_30")
                    .SetAttribute("Failsafe_FSourceAddress", 1)
                    .SetAttribute("Failsafe_FDestinationAddress", 100)
                    .Add("Addresses", Role("I 256..259")));
            DriveRole drive2 = Role("Drive_2").Add("Parameters", Role("p1001").SetAttribute("Value", 20.0));
            DriveRole device = Role("Device_1").Add(DriveObjectContainerExtension.s_DriveObjectContainer, Role("DriveObjectContainer").Add("DriveObjects", drive1).Add("DriveObjects", drive2));

            IGenericBrowserBrowsingExtension roleProvider = (IGenericBrowserBrowsingExtension)context.DlcManager.Load(s_Library + ".DLCs.RoleProviderDlc", false, null);
            // Single throws unless exactly one container comes back for the relation.
            IBrowsable container = roleProvider.GetChildren(device, new[] { DriveObjectContainerExtension.s_DriveObjectContainer }, null, null, default).Single();
            Console.WriteLine("Container of Device_1: " + Name(container) + ", owned by " + Names(container, "OwnedBy"));

            foreach (IBrowsable driveObject in Related(container, "DriveObjects"))
            {
                // For Drive_1 this prints p1001 = 50, p0722 = 3 (bits p0722.0, p0722.1), r0002 =
                // 10; a parameter with no Bits gets no suffix.
                Console.WriteLine("Drive object " + Name(driveObject) + ": parameters " + string.Join(", ", Related(driveObject, "Parameters").Select(parameter =>
                    Name(parameter) + " = " + ((RoleBase)parameter)["Value"].PropertyValue + (Related(parameter, "Bits").Any() ? " (bits " + Names(parameter, "Bits") + ")" : ""))));
                // The foreach casts each telegram to RoleBase and throws on any other browsable.
                foreach (RoleBase telegram in Related(driveObject, "Telegrams"))
                {
                    IAttributeProvider attributes = (IAttributeProvider)telegram.GetService(typeof(IAttributeProvider));
                    // Each attribute's value is read through the telegram's indexer by its
                    // property adapter name, so every attribute must also be an
                    // IAttributePropertyAdapter or the cast throws.
                    Console.WriteLine("  telegram " + Name(telegram) + ": " + string.Join(", ", attributes.GetAttributes(null).Select(attribute =>
                        attribute.Name + " = " + telegram[((IAttributePropertyAdapter)attribute).PropertyAdapterName].PropertyValue)) + "; addresses " + Names(telegram, "Addresses"));
                }
            }

            // First and Last below rely on Drive_1's parameters coming back in the order they were
            // added: p1001 first and r0002 last.
            IEnumerable<IBrowsable> parameters = Related(Related(container, "DriveObjects").First(), "Parameters");
            RoleBase p1001 = (RoleBase)parameters.First();
            RoleBase r0002 = (RoleBase)parameters.Last();

            ICommandTarget commandTarget = (ICommandTarget)context.DlcManager.Load(s_Library + ".CommandTarget", false, null);
            CommandResult written = commandTarget.Execute(SetParameter(p1001, 75.0));
            // Reads the value back after the write, so the printout shows whether 75 reached
            // p1001.
            Console.WriteLine("SetParameter p1001 = 75 on Drive_1: " + written.ReturnCode + ", read back " + p1001["Value"].PropertyValue);
            // r0002 was built with readOnly: true, and the next line reads
            // refused.Exception.Message, so it expects the result to carry an exception.
            CommandResult refused = commandTarget.Execute(SetParameter(r0002, 11));
            Console.WriteLine("SetParameter r0002 = 11 on Drive_1: " + refused.ReturnCode + ", " + refused.Exception.Message);

            LoadSetting loadSetting = new LoadSetting("Siemens.MC.Drives.Acx.BusinessLogic.LoadService.MessageConfig", "MESSAGE_DESC_RAM_TO_ROM", "Copy RAM to ROM after the download");
            IDownloadConfigurationSupport download = (IDownloadConfigurationSupport)context.DlcManager.Load(s_Library + ".Download.DownloadConfigurationSupportDlc", false, null);
            // The resolved message is used as a property container with the Engineering.Message
            // and Engineering.Checked properties.
            IPropertyContainer message = (IPropertyContainer)download.ResolveDownloadConfiguration(loadSetting);
            message["Engineering.Checked"].PropertyValue = true;
            // CheckState is read from the load setting, not from the message, to show what setting
            // Engineering.Checked passed on.
            Console.WriteLine("Download message '" + message["Engineering.Message"].PropertyValue + "': check box " + loadSetting.CheckState);

            DriveRole functionInterface = Role("DriveFunctionInterface")
                .Add("DriveObjectFunctions", Role("DriveObjectFunctions")
                    .Add("DriveObjectActivation", Role("DriveObjectActivation"))
                    .Add("DriveObjectTypeHandler", Role("DriveObjectTypeHandler").Add("PossibleDriveObjectTypes", Role("SERVO")).Add("PossibleDriveObjectTypes", Role("VECTOR"))))
                .Add("HardwareProjection", Role("HardwareProjection"));
            RoleDriveFunctionInterfaceDelegate functionInterfaceDelegate = new RoleDriveFunctionInterfaceDelegate(functionInterface, drive1);
            // Single throws unless the delegate gives exactly one DriveObjectFunctions object.
            IBrowsable functions = Related(functionInterfaceDelegate, "DriveObjectFunctions").Single();
            Console.WriteLine("Function interface of Drive_1: " + Names(functions, "DriveObjectActivation") + ", " + Names(functions, "DriveObjectTypeHandler")
                + " with types " + Names(Related(functions, "DriveObjectTypeHandler").Single(), "PossibleDriveObjectTypes")
                + ", " + Names(functionInterfaceDelegate, "HardwareProjection"));

            DriveRole motor = Role("MotorConfiguration").Add("RequiredConfigurationEntries", Role("MotorType")).Add("OptionalConfigurationEntries", Role("MotorCode"));
            DriveRole encoder = Role("EncoderConfiguration").Add("RequiredConfigurationEntries", Role("EncoderType"));
            RoleMotorConfigurationDelegate motorConfiguration = new RoleMotorConfigurationDelegate(motor, drive1);
            // The motor has both required and optional entries, while the encoder below has only
            // required ones, so only those are printed for it.
            Console.WriteLine("Motor configuration of Drive_1: required " + Names(motorConfiguration, "RequiredConfigurationEntries") + ", optional " + Names(motorConfiguration, "OptionalConfigurationEntries"));
            Console.WriteLine("Encoder configuration of Drive_1: required " + Names(new RoleEncoderConfigurationDelegate(encoder, drive1), "RequiredConfigurationEntries"));
        }

        private static IEnumerable<IBrowsable> Related(IBrowsable browsable, string relationName)
        {
            // Asks for exactly one relation name per call and passes null and default for the
            // other query arguments.
            return browsable.GetRelatedObjects(new[] { relationName }, null, null, null, default);
        }

        private static string Name(IBrowsable browsable)
        {
            // Casts to RoleBase, so any browsable that is not a role throws InvalidCastException.
            return ((RoleBase)browsable).RoleName;
        }

        private static string Names(IBrowsable browsable, string relationName)
        {
            // Joins the related role names with commas; an empty relation gives an empty string.
            return string.Join(", ", Related(browsable, relationName).Select(Name));
        }

        private static ICommand SetParameter(RoleBase parameter, object value)
        {
            // The command targets the parameter role itself; the new value travels in the Value
            // argument, such as 75.0 for p1001 or 11 for r0002.
            Command command = new Command(OpennessCommandIDs.CommandSetParameter, parameter);
            command.Arguments["Value"] = value;
            return command;
        }
    }
}
