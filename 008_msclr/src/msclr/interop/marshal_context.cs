/*
 * Collects objects whose native memory must stay alive until the context ends. Dispose walks the
 * list in insertion order and disposes each IDisposable entry, skipping the rest.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void DisposeNonGCResources()
        {
            IDisposable disposable;

            foreach (object current in _clean_up_list)
            {
                disposable = current as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// With no finalizer, entries are freed only when Dispose is called directly or through
        /// using.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeNonGCResources();
            }
        }

        public void Dispose()
        {
            // Call the derived Dispose(Boolean) method.
            Dispose(true);

            // No finalizer needed - we manage our member collection.
            GC.SuppressFinalize(this);
        }
    }
}
