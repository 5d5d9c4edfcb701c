using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces
{
    /// <summary>
    /// Interface for role class <see cref="RoleDriveObject"/>.
    /// </summary>
    public interface IRoleDriveObject
    {
        #region Attributes
        /// <summary>
        /// Gets the collection of parameters this drive object is composed of.
        /// </summary>
        IEnumerable<IBrowsable> Parameters { get; }

        /// <summary>
        /// Gets the collection of telegrams of this drive object.
        /// </summary>
        IEnumerable<IBrowsable> Telegrams { get; }
        #endregion

    }
}
