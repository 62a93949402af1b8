/*
 * Sends a block of unmanaged bytes to a named Windows printer as one print job through
 * winspool.Drv. SendBytesToPrinter pairs the spooler calls: it opens the printer, starts a
 * document and a page, and writes. It then unwinds them in reverse order, and each closing call is
 * made only when its opening call returned true.
 */
using System;
using System.Runtime.InteropServices;

namespace SelleRio
{
    /// <summary>
    /// Raw write to the Windows spooler: the bytes reach the printer as they are, with no driver
    /// rendering.
    /// </summary>
    public class RawPrinterHelper
    {
        /// <summary>
        /// Mirrors the Win32 DOC_INFO_1A structure that StartDocPrinterA reads at level 1. The
        /// sequential layout and ANSI strings line the fields up with the native ones, so their
        /// order must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        /// <summary>
        /// One RAW document of count bytes. True only when every byte was written.
        /// </summary>
        public static bool SendBytesToPrinter(string printerName, IntPtr bytes, int count)
        {
            // bytes points to memory the caller allocated and still owns; this method only hands
            // it to WritePrinter and never frees it.
            IntPtr hPrinter;
            int written = 0;
            bool success = false;
            // The RAW data type makes the spooler pass the bytes through unchanged. pOutputFile
            // stays null, so the job goes to the printer's port rather than to a file.
            DOCINFOA di = new DOCINFOA() { pDocName = "LabelPrint", pDataType = "RAW" };

            // A false return here skips every other call, and the method returns false.
            if (OpenPrinter(printerName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // A short write counts as failure: asking for 100 bytes and getting 60
                        // written leaves success false even though WritePrinter returned true.
                        success = WritePrinter(hPrinter, bytes, count, out written) && written == count;
                        EndPagePrinter(hPrinter);
                    }
                    // The results of the closing calls are ignored, so the returned value reflects
                    // the write alone.
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return success;
        }
    }
}
