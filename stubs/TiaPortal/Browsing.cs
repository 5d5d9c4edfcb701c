// Stand-in for TIA Portal: the host's browsing types, with the members that the library and the
// host's part call, and a browsable collection whose items the host reads.
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsable
    {
        bool IsDeleted { get; }
        bool IsLink { get; }
        bool SupportsMultiRelationQuery { get; }
        string ResolverDlcId { get; }

        IBrowsableCollection GetRelatedObjects(
            string[] relationNames,
            IBrowsingFilter filter,
            IBrowsingSorter sorter,
            string[] preloadAttributes,
            BrowsableCollectionBehavior collectionBehavior);
    }

    public interface IBrowsableTypeInfo
    {
    }

    public interface IBrowsableCollection : IEnumerable<IBrowsable>
    {
    }

    public interface IBrowsingFilter
    {
    }

    public interface IBrowsingSorter
    {
    }

    public enum BrowsableCollectionBehavior
    {
    }

    public class BrowsableCollection : IBrowsableCollection
    {
        private readonly List<IBrowsable> m_Items = new List<IBrowsable>();

        public BrowsableCollection(BrowsableCollectionBehavior collectionBehavior)
        {
        }

        public BrowsableCollection(
            ICollection items,
            IBrowsingSorter sorter,
            IBrowsingFilter filter,
            BrowsableCollectionBehavior collectionBehavior)
        {
            foreach (IBrowsable item in items)
            {
                m_Items.Add(item);
            }
        }

        public void Add(IBrowsable item)
        {
            m_Items.Add(item);
        }

        public IEnumerator<IBrowsable> GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
