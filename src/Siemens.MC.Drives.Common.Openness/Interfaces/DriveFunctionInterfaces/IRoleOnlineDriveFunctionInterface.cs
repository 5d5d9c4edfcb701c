using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces.DriveFunctionInterfaces
{
    /// <summary>
    /// With this interface, you can get the drive domain functions, the software functions
    /// of the individual drive object, and the hardware projection of the axis.
    /// With the software functions, you can read/write data block signals,
    /// read input signals and read output signals.
    /// With the hardware projection, you can find out which hardware is
    /// responsible for executing the motion control task.
    /// </summary>
    public interface IRoleOnlineDriveFunctionInterface
    {
        /// <summary>
        /// <p>The navigation entry that links to the functions required to read and write signals that are
        /// kept in a drive unit related data block (DUT data block).</p>
        /// </summary>
        IBrowsable DriveObjectFunctions { get; }
        /// <summary>
        /// <p>The navigation entry that links to the functions required to determine the IP addresses
        /// of the control units that are actually executing the motion control task for the current
        /// drive object.</p> 
        /// </summary>
        IBrowsable HardwareProjection { get; }
        /// <summary>
        /// <p>The navigation entry that links to functions related to the drive domain (Midlayer).</p>
        /// </summary>
        IBrowsable DriveDomainFunctions { get; }
    }
}
