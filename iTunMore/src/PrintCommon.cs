/*
 * Works out column rectangles for printing a grid across a page. The constructor reads the paper
 * size and stores the grid, settings and tab index, then calls SetPrnFildWid. SetPrnFildWid takes
 * every column except the one headed Check, orders the columns by DisplayIndex, and scales their
 * screen widths to fill the page width less a number column. The results sit in SrtCelIdxWid,
 * keyed by display index. PrnPosY, DgvPrintRwCunt and PrintPage are state that a print loop reads
 * and updates between pages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;

using InfpLib;

namespace iTunMore
{
	public class PrintCommon
	{
		private int prnPosY = 0;
		private int a4Wid;
		private int a4High;
		private int[] dgvDspIndx;
		/// <summary>
		/// Width reserved for a row-number column. It is taken off the page width before scaling.
		/// </summary>
		private readonly int noWIDTH = 30;
		private int dgvPrintRwCunt = 0;
		private RectangleF[] pritCelRect;
		private DataGridView crntDGV;
		private int[] dgvFildW;
		private int printPage = 0;

		private Dictionary<int, RectangleF> srtCelIdxWid = new Dictionary<int, RectangleF>();
		private SortedDictionary<int, RectangleF> tmpIdxWid = new SortedDictionary<int, RectangleF>();
		private int tabIdx;
		private InitData iniData;

		public int PrintPage
		{
			get { return printPage; }
			set { printPage = value; }
		}

		public Dictionary<int, RectangleF> SrtCelIdxWid
		{
			get { return srtCelIdxWid; }
			set { srtCelIdxWid = value; }
		}

		public RectangleF[] PrintCelRect
		{
			get { return pritCelRect; }
			set { pritCelRect = value; }
		}

		public int[] DgvDspIndx
		{
			get { return dgvDspIndx; }
			set { dgvDspIndx = value; }
		}

		public int A4Wid => a4Wid;

		public int A4High => a4High;

		public int PrnPosY
		{
			get { return prnPosY; }
			set { prnPosY = value; }
		}

		public int DgvPrintRwCunt
		{
			get { return dgvPrintRwCunt; }
			set { dgvPrintRwCunt = value; }
		}

		public int NoWIDTH => noWIDTH;

		public DataGridView CrntDGV
		{
			get { return crntDGV; }
			set { crntDGV = value; }
		}

		public PrintCommon(PrintPageEventArgs e, DataGridView dgv,InitData iniData, int tbIdx)
		{
			// Paper Width goes to a4High and paper Height goes to a4Wid, so the layout treats the
			// sheet as turned sideways.
			a4High = e.PageSettings.PaperSize.Width;
			a4Wid = e.PageSettings.PaperSize.Height;
			dgvPrintRwCunt = 0;
			crntDGV = dgv;
			this.iniData = iniData;
			tabIdx = tbIdx;
			SetPrnFildWid();
		}
		private void SetPrnFildWid()
		{
			dgvFildW = new int[crntDGV.Columns.Count];
			pritCelRect = new RectangleF[dgvFildW.Length];
			int allW = 0;
			string clmHead;
			List<int> ints = new List<int>();
			for (int i = 0; i < crntDGV.Columns.Count; i++)
			{
				clmHead = crntDGV.Columns[i].HeaderText;
				if (clmHead == "Check")
					continue;
				ints.Add(crntDGV.Columns[i].DisplayIndex);
			}
			// Display indexes of the printed columns, listed in column order rather than display
			// order.
			dgvDspIndx = ints.ToArray();
			for (int i = 0; i < crntDGV.Columns.Count; i++)
			{
				clmHead = crntDGV.Columns[i].HeaderText;
				if (clmHead == "Check")
					continue;
				var colmWid = (float)crntDGV.Columns[i].Width;
				RectangleF rectF = new RectangleF();
				rectF.Width = colmWid;
				// SortedDictionary orders by DisplayIndex, so the loop below walks the columns
				// left to right as shown on screen.
				tmpIdxWid.Add(crntDGV.Columns[i].DisplayIndex, rectF);
				allW += (int)colmWid;
			}
			// Example: a page width of 1169 minus 30 leaves 1139. Columns totalling 540 give a
			// ratio of about 2.11, so a column 100 wide prints about 211 wide.
			double ratioW = (double)(this.a4Wid - noWIDTH) / allW;
			allW = 0;
			int count = 0;
			foreach (var item in tmpIdxWid)
			{
				RectangleF r = new RectangleF();
				r.Width = item.Value.Width;
				r.Width *= (float)ratioW;
				allW += (int)r.Width;
				count += 1;
				// At the second-to-last column, the running total of truncated scaled widths is
				// compared with the available width.
				if (count == tmpIdxWid.Count - 1)
				{
					int margin = 10;
					if (allW > this.a4Wid - noWIDTH)
						r.Width = (float)(allW - (a4Wid + margin));
				}
				srtCelIdxWid.Add(item.Key, r);
			}
		}
	}
}
