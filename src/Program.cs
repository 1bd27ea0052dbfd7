/*
 * Fills a window with a ListView and hands Helper.SetBackgroundImage a bitmap loaded from the path
 * in the first argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewBackground
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Form form = new Form();
			ListView list = new ListView();
			list.Dock = DockStyle.Fill;
			form.Controls.Add(list);
			// With no argument, args[0] throws before the window appears.
			Helper.SetBackgroundImage(list, new Bitmap(args[0]));
			Application.Run(form);
		}
	}
}
