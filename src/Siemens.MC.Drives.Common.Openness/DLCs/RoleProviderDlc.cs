/*
 * Forwards generic-browser child requests to other DLCs. GetChildren loads the DLCs registered
 * under the first relation name as a keyword and returns the first non-null collection that one of
 * them produces for the same parent, relation names, filter, sorter and behaviour. When none of
 * them answers, it returns an empty collection built with the caller's sorter, filter and
 * behaviour instead of null. Multi-relation queries are declined and GetAdditionalChildren is not
 * supported.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.MC.Drives.Common.Openness.Delegates;
using Siemens.Automation.Openness.ObjectModel;
using Siemens.Automation.ObjectFrame.Runtime.DomainServices;

namespace Siemens.MC.Drives.Common.Openness.DLCs
{
    internal class RoleProviderDlc : DlcBase,
            IGenericBrowserBrowsingExtension
    {
        /// <summary>
        /// Returns false, so callers are told this extension does not answer multi-relation
        /// queries.
        /// </summary>
        public bool SupportsMultiRelationQuery
        {
            get
            {
                return false;
            }
        }

        public IBrowsableCollection GetAdditionalChildren(IBrowsable parent, string[] relationNames,
            IBrowsingFilter filter, IBrowsingSorter sorter, IBrowsableCollection targetCollection)
        {
            throw new NotSupportedException();
        }

        public IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter,
            IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior)
        {
            if (relationNames == null)
            {
                throw new ArgumentNullException("relationNames");
            }

            // use the first entry of the string list to get DLCs providing IGenericBrowserBrowsingExtension only
            DlcLoadFilter loadFilter = new DlcLoadFilter();
            // Only relationNames[0] is used as the load keyword, so the array must hold at least
            // one entry. The whole array is still passed on to each loaded DLC.
            loadFilter.Keywords = new List<string>() { relationNames[0] };
            // DLCs are tried in the order Load yields them, and those that don't implement the
            // browsing extension are skipped. The first non-null result wins, and later DLCs are
            // not asked.
            foreach (IDlc dlc in WorkingContext.DlcManager.Load(loadFilter))
            {
                if (dlc is IGenericBrowserBrowsingExtension)
                {
                    IGenericBrowserBrowsingExtension genericBrowsingDlc = dlc as IGenericBrowserBrowsingExtension;

                    IBrowsableCollection browsableCollection = genericBrowsingDlc.GetChildren(parent, relationNames, filter, sorter, collectionBehavior);
                    if (browsableCollection != null)
                    {
                        return browsableCollection;
                    }
                }
            }

            // no match found
            BrowsableCollection noElementsCollection = new BrowsableCollection(new IBrowsable[] { }, sorter, filter, collectionBehavior);
            return noElementsCollection;
        }

        public override IDlc Clone(IWorkingContext workingContext)
        {
            // The clone carries no state of its own, so creating a fresh instance and attaching it
            // to the given working context is the whole copy.
            RoleProviderDlc clone = new RoleProviderDlc();
            clone.Attach(workingContext);
            return clone;
        }
    }
}
