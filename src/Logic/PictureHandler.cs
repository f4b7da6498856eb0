/*
 * Loads a background image file into a Picture and keeps it as the current BackImage, next to a
 * stretch flag that both constructors set to true.
 */
using System;
using System.Drawing;
using System.IO;

namespace SharpAlarm.Logic
{
	public class PictureHandler
	{
		private Picture _backImage;
		bool _isPictureStretched = false;

		public bool IsPictureStretched
		{
			get { return _isPictureStretched;}
			set { _isPictureStretched = value; }
		}

		public Picture BackImage
		{
			get { return this._backImage; }
			set { this._backImage = value; }
		}

		public PictureHandler() 
		{
			this._isPictureStretched = true;
		}

		/// <summary>
		/// The filename argument is not used; the result is the same as the parameterless
		/// constructor.
		/// </summary>
		public PictureHandler(string filename) 
		{
			this._isPictureStretched = true;
		}

		public Bitmap LoadDefaultBackground(string filename)
		{
			try
			{
				// A file that is missing or not a readable image throws here; both catches return
				// null and leave the previous BackImage unchanged.
				Bitmap loadedBitmap = new Bitmap(filename);
				_backImage = new Picture(loadedBitmap, filename);
				return _backImage.BitMap;
			}
			catch (FileNotFoundException)
			{
				return null;
			}
			catch (ArgumentException)
			{
				return null;
			}
		}
	}
}
