// Replacement for the maker's AlraLio.Utility.Marshal, written from this program's calls.
using System;
using System.Runtime.InteropServices;

namespace AlraLio.Utility
{
    /// <summary>Turns the instrument's packed structs into bytes and back.</summary>
    public static class Marshal
    {
        /// <summary>The struct of that type laid out in the bytes (from the first byte).</summary>
        public static object RawDeserializeEx(byte[] rawData, Type structType)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(structType);
            if (rawData == null || rawData.Length < size)
            {
                throw new ArgumentException(string.Format("{0} bytes are too few for {1} ({2} bytes)",
                    rawData == null ? 0 : rawData.Length, structType.Name, size), "rawData");
            }
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            try
            {
                return System.Runtime.InteropServices.Marshal.PtrToStructure(handle.AddrOfPinnedObject(), structType);
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>The bytes of the struct in its marshalled layout.</summary>
        public static byte[] RawSerializeEx(object structure)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(structure);
            byte[] rawData = new byte[size];
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            try
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(structure, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return rawData;
        }
    }
}
