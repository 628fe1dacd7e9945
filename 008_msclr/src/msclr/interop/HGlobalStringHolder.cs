/*
 * Copies a managed string into unmanaged UTF-16 memory for native callers and frees that memory
 * when disposed, so the pointer it hands out is valid only until Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class HGlobalStringHolder : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// StringToHGlobalUni appends a null terminator. For a null string it returns IntPtr.Zero,
        /// so the caller receives a null pointer and DestructorVirtual skips the free.
        /// </summary>
        public unsafe HGlobalStringHolder(char** _to_object, string _from_object)
        {
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        private void InstanceDestructor()
        {
            DestructorVirtual();
        }

        private void DestructorVirtual()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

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
