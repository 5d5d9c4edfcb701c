/*
 * Bridges an untyped property-adapter interface to a strongly typed value that subclasses supply
 * through the abstract PropertyValue and ReadOnly members. SetValueWithoutCommand and the explicit
 * interface setter both store a T, store default(T) for null, and throw NotSupportedException for
 * anything else.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.ComponentModel;

namespace Siemens.MC.Drives.Common.Openness.Download.PropertyAdapters
{
    abstract class PropertyAdapterBase<T> : IPropertyAdapter, IServiceProvider
    {
        protected abstract bool ReadOnly { get; }
        protected abstract T PropertyValue { get; set; }

        /// <summary>
        /// Returns no service for any requested type.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return null;
        }

        public void SetValueWithoutCommand(object value)
        {
            // The test is an exact type check, not a conversion: with T as int, a boxed 5 stores
            // 5, null stores 0, and a boxed long 5 throws.
            if (value is T)
            {
                this.PropertyValue = (T)value;
            }
            else
            {
                if(value is null)
                {
                    this.PropertyValue = default(T);
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// The explicit implementation gives interface callers the boxed value, while the class
        /// itself keeps the typed abstract member.
        /// </summary>
        object IPropertyAdapter.PropertyValue
        {
            get
            {
                return this.PropertyValue;
            }
            set
            {
                if (value is T)
                {
                    this.PropertyValue = (T)value;
                }
                else
                {
                    if (value is null)
                    {
                        this.PropertyValue = default(T);
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }                   
                }
            }
        }
 
        public TypeConverter TypeConverter { get; }
        public object TypeEditor { get; }


        /// <summary>
        /// Forwards to the subclass's ReadOnly, so each adapter decides its own writability.
        /// </summary>
        bool IPropertyAdapter.ReadOnly
        {
            get
            {
                return this.ReadOnly;
            }
        }
        public bool Browsable { get; }
        public bool Enable { get; }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public string PropertyName { get; }
        public object PropertyOwner { get; }
        public Type PropertyType { get; }
    }
}
