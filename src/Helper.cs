/*
 * Gives a Windows CE ListView a tiled bitmap background by filling an LVBKIMAGE, copying it into
 * COM task memory and sending it with LVM_SETBKIMAGE to the control's handle. The buffer is freed
 * as soon as the send returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;

namespace ListViewBackground
{
	internal static class Helper
	{
		private const int LVM_FIRST = 0x1000;
		/// <summary>
		/// 0x1000 + 138 gives message number 0x108A.
		/// </summary>
		private const int LVM_SETBKIMAGE = LVM_FIRST + 138;

		public static void SetBackgroundImage(ListView control, Bitmap bitmap)
		{
			LVBKIMAGE lvbk = new LVBKIMAGE();
			lvbk.ulFlags = LVBKIF.SOURCE_HBITMAP;
			// The flags combine to 0x11, meaning a bitmap-handle source drawn tiled.
			lvbk.ulFlags |= LVBKIF.STYLE_TILE;
			lvbk.hbm = bitmap.GetHbitmap();
			lvbk.cchImageMax = 0;
			lvbk.xOffsetPercent = 0;
			// These zeros replace the field defaults of 100.
			lvbk.yOffsetPercent = 0;

			Microsoft.WindowsCE.Forms.Message msg = Microsoft.WindowsCE.Forms.Message.Create(control.Handle, LVM_SETBKIMAGE, IntPtr.Zero, Marshal.AllocCoTaskMem(Marshal.SizeOf(lvbk)));
			// Copies the fields into the buffer in declaration order, as the sequential layout
			// requires.
			Marshal.StructureToPtr(lvbk, msg.LParam, false);
			MessageWindow.SendMessage(ref msg);
			Marshal.FreeCoTaskMem(msg.LParam);
		}

		[StructLayout(LayoutKind.Sequential)]
		private class LVBKIMAGE
		{
			public LVBKIF ulFlags;
			public IntPtr hbm = IntPtr.Zero;
			public IntPtr pszImage = IntPtr.Zero;
			public uint cchImageMax;
			public int xOffsetPercent = 100;
			public int yOffsetPercent = 100;
		}

		[Flags()]
		private enum LVBKIF
		{
			SOURCE_NONE = 0x0,
			SOURCE_HBITMAP = 0x1,
			SOURCE_URL = 0x2,
			SOURCE_MASK = 0x3,
			STYLE_NORMAL = 0x0,
			STYLE_TILE = 0x10,
			STYLE_MASK = 0x10,
			FLAG_TILEOFFSET = 0x100
		}
	}
}
