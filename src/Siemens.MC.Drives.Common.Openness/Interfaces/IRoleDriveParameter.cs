using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces
{
    /// <summary>
    /// Interface for role class <see cref="RoleDriveParameter"/>.
    /// </summary>
    public interface IRoleDriveParameter
    {
        #region Attributes
        /// <summary>
        /// Gets the collection of bits this drive parameter is composed of.
        /// </summary>
        IEnumerable<IBrowsable> Bits { get; }
        #endregion

    }
}
