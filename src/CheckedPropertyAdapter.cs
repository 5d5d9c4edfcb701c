/*
 * Adapts a caller-supplied getter and setter pair into a writable typed property adapter, so the
 * base class's untyped read and write logic goes through those delegates.
 */
using System;

namespace Siemens.MC.Drives.Common.Openness.Download.PropertyAdapters
{
    class CheckedPropertyAdapter<T> : PropertyAdapterBase<T>
    {
        private readonly Func<T> m_GetProp;
        private readonly Action<T> m_SetProp;

        public CheckedPropertyAdapter(Func<T> getProp, Action<T> setProp)
        {
            m_GetProp = getProp;
            m_SetProp = setProp;
        }

        protected override T PropertyValue
        {
            get { return m_GetProp(); }
            set { m_SetProp(value); }
        }
        /// <summary>
        /// Always false, so adapter consumers treat the wrapped property as writable.
        /// </summary>
        protected override bool ReadOnly
        {
            get
            {
                return false;
            }
        }
    }
}
