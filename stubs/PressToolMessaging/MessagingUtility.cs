// Replacement for the maker's PressToolMessaging.MessagingUtility, written from this program's calls.
using System;
using System.Runtime.InteropServices;

namespace PressToolMessaging
{
    /// <summary>
    /// Reads the small messages of the scanning instrument from their bytes. A message of the
    /// wrong length throws ApplicationException (the receivers then ignore it).
    /// </summary>
    public class MessagingUtility
    {
        public virtual TLockPatch GetLockPatch(byte[] bytes)
        {
            return Read<TLockPatch>(bytes);
        }

        public virtual TCBAlignment GetCBAlignment(byte[] bytes)
        {
            return Read<TCBAlignment>(bytes);
        }

        public virtual double GetDouble(byte[] bytes)
        {
            if (bytes == null || bytes.Length != sizeof(double))
                throw new ApplicationException("The message does not hold one number.");
            return BitConverter.ToDouble(bytes, 0);
        }

        private static T Read<T>(byte[] bytes) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            if (bytes == null || bytes.Length != size)
                throw new ApplicationException(string.Format("A {0} message has {1} bytes; {2} were received.",
                                                             typeof(T).Name, size, bytes == null ? 0 : bytes.Length));
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
