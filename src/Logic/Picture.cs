using System;
using System.Drawing;

namespace SharpAlarm.Logic
{
	public class Picture
	{
		private Bitmap bitmap;
		private string filename;
		private string fullpath;

		public Bitmap BitMap
		{
			get { return this.bitmap; }
			set { this.bitmap = value; }
		}

		public string FileName
		{
			get { return filename; }
			set { filename = value; }
		}
		public Picture()
		{
		}

		public Picture(Bitmap bitmap, string filename)
		{
			this.bitmap = bitmap;
			this.fullpath = filename;
			this.generateFileName();
		}

		/// <summary>
		/// Keeps the text after the last backslash or slash: "C:\pics\sun.jpg" and "/pics/sun.jpg"
		/// give "sun.jpg". Needs fullpath set, so calling it on a parameterless instance throws.
		/// </summary>
		public void generateFileName()
		{
			char[] sep =  {'\\', '/'};
			string[] splitted = fullpath.Split(sep);
			filename = splitted[splitted.Length - 1];
		}

	} //class end

}
