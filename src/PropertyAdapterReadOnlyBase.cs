/*
 * Base for read-only adapters: ReadOnly is true and setting PropertyValue throws
 * NotSupportedException. Reading it also throws unless a subclass overrides the getter, as
 * PropertyAdapterReadOnly does.
 */
namespace Siemens.MC.Drives.Common.Openness.Download.PropertyAdapters
{
    class PropertyAdapterReadOnlyBase<T> : PropertyAdapterBase<T>
    {
        protected override T PropertyValue
        {
            get { return GetPropertyValue(); }
            set { throw new System.NotSupportedException(); }
        }

        protected override bool ReadOnly
        {
            get
            {
                return true;
            }
        }

        private static T GetPropertyValue()
        {
            throw new System.NotSupportedException();
        }
    }
}
