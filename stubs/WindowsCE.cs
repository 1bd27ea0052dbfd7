// Stand-in for Microsoft.WindowsCE.Forms (.NET Compact Framework) and for the Windows CE
// list view, which shows the bitmap of an LVM_SETBKIMAGE message as its background.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsCE.Forms
{
	public struct Message
	{
		public IntPtr HWnd;
		public int Msg;
		public IntPtr LParam;

		public static Message Create(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			Message m = new Message();
			m.HWnd = hWnd;
			m.Msg = msg;
			m.LParam = lParam;
			return m;
		}
	}

	public class MessageWindow
	{
		public static void SendMessage(ref Message m)
		{
			ListView list = Control.FromHandle(m.HWnd) as ListView;
			if (list == null || m.Msg != 0x108A)
				return;
			list.BackgroundImage = Image.FromHbitmap(Marshal.ReadIntPtr(m.LParam, IntPtr.Size));
			list.BackgroundImageTiled = (Marshal.ReadInt32(m.LParam) & 0x10) != 0;
		}
	}
}
