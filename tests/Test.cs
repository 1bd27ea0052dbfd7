/*
 * Checks that Helper.SetBackgroundImage leaves the ListView tiled and showing an image whose pixel
 * matches the source, printing a pass count and exiting 0 only on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewBackground
{
	static class Test
	{
		static int Main()
		{
			Bitmap bitmap = new Bitmap(2, 2);
			bitmap.SetPixel(1, 1, Color.FromArgb(10, 200, 30));
			ListView list = new ListView();
			bool ok = false;
			try
			{
				Helper.SetBackgroundImage(list, bitmap);
				// If the background is not a Bitmap, the cast throws and the catch counts it as a
				// failure.
				Bitmap shown = (Bitmap)list.BackgroundImage;
				ok = shown.GetPixel(1, 1).ToArgb() == bitmap.GetPixel(1, 1).ToArgb() && list.BackgroundImageTiled;
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
			Console.WriteLine(ok ? "1 passed, 0 failed" : "0 passed, 1 failed");
			return ok ? 0 : 1;
		}
	}
}
