// Stand-in for Java.Lang.Object: the base of Android's objects, and the box of a value kept in a view's Tag.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        private object value;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(int value)
        {
            return new Object { value = value };
        }

        public static explicit operator int(Object value)
        {
            return (int)value.value;
        }
    }
}
