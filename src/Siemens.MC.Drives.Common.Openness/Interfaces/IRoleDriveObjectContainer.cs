using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces
{
    /// <summary>
    /// Interface for role class <see cref="RoleDriveObjectContainer"/>.
    /// </summary>
    public interface IRoleDriveObjectContainer
    {
        #region Attributes
        /// <summary>
        /// Gets the collection of drive objects this container holds.
        /// </summary>
        IEnumerable<IBrowsable> DriveObjects { get; }
        #endregion

    }
}
