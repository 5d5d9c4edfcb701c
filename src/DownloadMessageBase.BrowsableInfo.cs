using System.Collections.Generic;

namespace Siemens.MC.Drives.Common.Openness.Download
{
    abstract partial class DownloadMessageBase
    {
        /// <summary>
        /// A download message is no link to another object.
        /// </summary>
        private bool GetLink()
        {
            return false;
        }

        /// <summary>
        /// The names of the properties that the indexer serves.
        /// </summary>
        private IList<string> GetProperties()
        {
            return new List<string> { "Engineering.Message", "Engineering.Checked" };
        }

        /// <summary>
        /// GetRelatedObjects takes one relation name only.
        /// </summary>
        private bool GetSupportsMultiRelationQuery()
        {
            return false;
        }
    }
}
