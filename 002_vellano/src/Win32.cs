/*
 * P/Invoke declarations for kernel32: creating a private namespace, creating and mapping a named
 * file mapping, copying raw memory into it, unmapping the view, closing handles and freeing local
 * memory. Every method is a bare static extern, so return values and the last Win32 error are left
 * to the caller to check.
 */
using System;
using System.Runtime.InteropServices;

namespace vellano
{
	/// <summary>
	/// The kernel32 calls behind VellaNoClass's shared memory.
	/// </summary>
	public class Win32
	{
		/// <summary>
		/// Sequential layout keeps the field order of the Win32 struct when it is marshaled;
		/// nLength is expected to hold that marshaled size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct SECURITY_ATTRIBUTES
		{
			public int nLength;
			public IntPtr lpSecurityDescriptor;
			public bool bInheritHandle;
		}

		[DllImport("kernel32")]
		public static extern IntPtr CreatePrivateNamespace(ref SECURITY_ATTRIBUTES lpPrivateNamespaceAttributes, IntPtr lpBoundaryDescriptor, string lpAliasPrefix);

		/// <summary>
		/// hFile is declared as uint, so the paging-file handle INVALID_HANDLE_VALUE has to be
		/// passed as 0xFFFFFFFF.
		/// </summary>
		[DllImport("kernel32")]
		public static extern IntPtr CreateFileMapping(uint hFile, ref SECURITY_ATTRIBUTES lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, int dwMaximumSizeLow, string lpName);

		[DllImport("kernel32")]
		public static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

		[DllImport("kernel32")]
		public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

		[DllImport("kernel32")]
		public static extern bool CloseHandle(IntPtr hObject);

		/// <summary>
		/// RtlMoveMemory copies count bytes and, unlike memcpy, copes with overlapping source and
		/// destination ranges.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "RtlMoveMemory")]
		public static extern void MemCopy(IntPtr dest, IntPtr src, uint count);

		[DllImport("kernel32")]
		public static extern IntPtr LocalFree(IntPtr hMem);
	}
}
