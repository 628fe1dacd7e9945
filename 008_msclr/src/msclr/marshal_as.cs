/*
 * Holds a native buffer pointer and frees it with FreeHGlobal when disposed, alongside a small
 * struct of static strings.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr
{
    internal struct _detail_class
    {
        public static string _safe_true = _detail_class.dummy_struct.dummy_string;
        public static string _safe_false = null;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
    }
}

namespace msclr.interop
{
    internal class NativeBufferHolder : context_node_base, IDisposable
    {
        /// <summary>
        /// Must point to memory from AllocHGlobal or StringToHGlobal*, since only FreeHGlobal
        /// releases it; null means there is nothing to free.
        /// </summary>
        private unsafe sbyte* _ptr;

        private void InstanceDestructor()
        {
            DestructorVirtual();
        }

        private unsafe void DestructorVirtual()
        {
            if (_ptr != null)
            {
                Marshal.FreeHGlobal(new IntPtr(_ptr));
            }
        }

        /// <summary>
        /// Both branches end in DestructorVirtual, so explicit and finalizer-style disposal free
        /// the buffer the same way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                InstanceDestructor();
            }
            else
            {
                DestructorVirtual();
            }
        }

        public void Dispose()
        {
            // Call the derived Dispose(Boolean) method.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }
}
