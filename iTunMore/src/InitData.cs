/*
 * Holds the saved window size, splitter positions, grid column order and widths, copy folder and
 * search folders. A new instance gives the defaults that are used when no settings file loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

using InfpLib;
namespace iTunMore
{
	[Serializable()]
	public class InitData
	{
		public int formWidth=900;
		public int formHight=500;
		public int splitMnaDist=550;
		public int splitSrchDist=300;
		/// <summary>
		/// The search grid has six entries and the second grid has eight. DispDGV applies each
		/// entry by position to Columns[i].
		/// </summary>
		public int[] dgvDispIndex = { 0, 1, 2, 3, 4, 5 };
		public int[] dgvWidth = { 40,100,100,100,100,100 };
		public int[] dgvMnaDispIndex = {0, 1, 2, 3, 4, 5,6,7 };
		public int[] dgvMnaWidth = { 40,100, 100, 100, 100, 100,40,30 };
		public string distCopyFolder = "";

		/// <summary>
		/// Keys are folder paths and values are display names. The constructor seeds this with the
		/// user's Music folder.
		/// </summary>
		public Dictionary<string, string> mnaSerchPath = new Dictionary<string, string>();

		public InitData()
		{
			distCopyFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			mnaSerchPath.Add(distCopyFolder, "マイ ミュージック");
		}
	}// end of InitData Class
}
