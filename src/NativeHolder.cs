/*
 * Owns one unmanaged block holding a marshaled T. The constructor allocates it and writes a
 * default T, Assign overwrites it, NativeObj copies it out, and Dispose frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    public class NativeHolder<T> : IDisposable where T : new()
    {
        public T NativeObj => Marshal.PtrToStructure<T>(Ptr);
        public NativeHolder()
        {
            T s = new T();
            Ptr = Marshal.AllocHGlobal(Marshal.SizeOf(s));
            Assign(s);
        }

        public IntPtr Ptr { get; }
        /// <summary>
        /// deleteOldValue is passed as the fDeleteOld argument of StructureToPtr, which frees
        /// memory that the previous contents referenced.
        /// </summary>
        public void Assign(T v, bool deleteOldValue = false)
        {
            Marshal.StructureToPtr(v, Ptr, deleteOldValue);
        }
        public void Dispose()
        {
            Marshal.FreeHGlobal(Ptr);
        }
    }
}
