using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.MC.Drives.Common.Openness.Interfaces
{
    public interface IRoleDriveTelegram
    {
        #region Attributes
        /// <summary>
        /// Gets the collection of addresses of this drive telegram.
        /// </summary>
        IEnumerable<IBrowsable> Addresses { get; }
        #endregion

        IEnumerable<string> GetDynamicAttributeNames();
    }
}
