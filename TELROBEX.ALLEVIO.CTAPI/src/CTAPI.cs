/*
 * Loads a native card-terminal library from a path at runtime and exposes its CT_init, CT_close
 * and CT_data exports as managed methods. The constructor resolves each export with the kernel32
 * imports from NativeMethods and stores the addresses. Each public method then wraps its stored
 * address in a Cdecl delegate, calls it, and hands the signed byte result to CheckReturnCode,
 * which turns any nonzero code into an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace TELROBEX.ALLEVIO.CTAPI
{
    public class CT_API
    {

        /// <summary>
        /// Export addresses filled in by the constructor; a zero value means the function cannot be
        /// called.
        /// </summary>
        IntPtr addressOfCTinit = IntPtr.Zero;
        IntPtr addressOfCTclose = IntPtr.Zero;
        IntPtr addressOfCTdata = IntPtr.Zero;

        /// <summary>
        /// Throws as soon as the library or any of the three exports cannot be resolved, so a
        /// constructed instance holds all three addresses.
        /// </summary>
        public CT_API(string ctapi_Path)
        {
            //Pointer auf die DLL Instanz holen.
            IntPtr moduleHandle = NativeMethods.LoadLibrary(ctapi_Path);

            if (moduleHandle == IntPtr.Zero)
            {
                throw new Exception(string.Format("CT_API DLL '{0}' konnte nicht geladen werden", ctapi_Path));
            }

            //Adresse der Funktionen holen.
            addressOfCTinit = NativeMethods.GetProcAddress(moduleHandle, "CT_init");

            if (addressOfCTinit == IntPtr.Zero)
            {
                throw new Exception("CT_init konnte nicht geladen werden");
            }

            addressOfCTclose = NativeMethods.GetProcAddress(moduleHandle, "CT_close");

            if (addressOfCTclose == IntPtr.Zero)
            {
                throw new Exception("CT_close konnte nicht geladen werden");
            }

            addressOfCTdata = NativeMethods.GetProcAddress(moduleHandle, "CT_data");

            if (addressOfCTdata == IntPtr.Zero)
            {
                throw new Exception("CT_data konnte nicht geladen werden");
            }
        }

        public void Init(ushort ctn, ushort pn)
        {
            if (addressOfCTinit == IntPtr.Zero)
            {
                throw new Exception("CT_init nicht geladen werden");
            }

            // The delegate is rebuilt from the stored address on every call; the signature of
            // CT_init below must match the native export or the call corrupts the stack.
            CT_init CT_initInvoker = (CT_init)Marshal.GetDelegateForFunctionPointer(addressOfCTinit, typeof(CT_init));
            sbyte Result = CT_initInvoker(ctn, pn);

            CheckReturnCode(Result);
        }

        public void Close(ushort ctn)
        {
            if (addressOfCTclose == IntPtr.Zero)
            {
                throw new Exception("CT_close konnte nicht geladen werden");
            }

            CT_close CT_closeInvoker = (CT_close)Marshal.GetDelegateForFunctionPointer(addressOfCTclose, typeof(CT_close));
            sbyte Result = CT_closeInvoker(ctn);
            CheckReturnCode(Result);
        }

        /// <summary>
        /// The arrays are marshaled as pointers, so values the native function writes into lenr and
        /// response are visible to the caller after it returns; lenc is passed unchanged.
        /// </summary>
        public void Data(ushort ctn, byte[] dad, byte[] sad, ushort lenc, byte[] command, ushort[] lenr, byte[] response)
        {
            if (addressOfCTdata == IntPtr.Zero)
            {
                throw new Exception("CT_data konnte nicht geladen werden");
            }
            CT_data CT_dataInvoker = (CT_data)Marshal.GetDelegateForFunctionPointer(addressOfCTdata, typeof(CT_data));

            sbyte Result = CT_dataInvoker(ctn, dad, sad, lenc, command, lenr, response);
            CheckReturnCode(Result);
        }

        /// <summary>
        /// Zero means success and returns quietly; each listed negative code throws its own
        /// message, and any other value, for example -3 or 5, throws "unbekannter Fehler" with the
        /// number.
        /// </summary>
        private void CheckReturnCode(sbyte ret)
        {
            if (ret == 0)
            {
                return;
            }

            if (ret == -1)
            {
                throw new Exception("ungültiger Parameter oder Wert. Überprüfen Sie die Verbindung.");
            }

            if (ret == -8)
            {
                throw new Exception("CT Fehler");
            }

            if (ret == -10)
            {
                throw new Exception("nicht behebbarer Übertragungsfehler");
            }

            if (ret == -11)
            {
                throw new Exception("Speicherzuordnungsfehler im HTSI");
            }

            if (ret == -127)
            {
                throw new Exception("Funktionsabbruch durch Host / Betriebssystem.");
            }

            if (ret == -128)
            {
                throw new Exception("HTSI-Fehler");
            }

            throw new Exception(string.Format("unbekannter Fehler {0}", ret));
        }

        /// <summary>
        /// Cdecl must match the calling convention of the exports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate sbyte CT_init(ushort ctn, ushort pn);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate sbyte CT_close(ushort ctn);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate sbyte CT_data(ushort ctn, byte[] dad, byte[] sad, ushort lenc, byte[] command, ushort[] lenr, byte[] response);

    }

    /// <summary>
    /// Windows-only kernel32 imports used to load the library and look up its exports by name.
    /// </summary>
    public static class NativeMethods
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr moduleHandle, string procedureName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr moduleHandle);
    }
}
