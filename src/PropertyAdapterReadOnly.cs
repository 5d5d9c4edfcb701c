/*
 * Read-only property adapter whose value comes from a delegate supplied at construction. The
 * delegate is invoked on every read, so the value reflects the source's current state.
 */
using System;

namespace Siemens.MC.Drives.Common.Openness.Download.PropertyAdapters
{
    class PropertyAdapterReadOnly<T> : PropertyAdapterReadOnlyBase<T>
    {
        private readonly Func<T> m_GetPropertyValue;

        internal PropertyAdapterReadOnly(Func<T> getPropertyValue)
        {
            if (getPropertyValue == null)
            {
                throw new ArgumentNullException("getPropertyValue");
            }
            m_GetPropertyValue = getPropertyValue;
        }

        protected override T PropertyValue   
        {
            get { return m_GetPropertyValue(); }
        }
    }
}
