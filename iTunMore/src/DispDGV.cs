/*
 * Fills and reads two grids of tracks: a search grid and a second grid whose columns include Pos.
 * The constructor keeps both grids, Initial sets their headers, read-only state and saved column
 * order and widths from an InitData, and GetCurntDGV reads those same values back into a fresh
 * InitData for saving. DispNewTracks loads track tags into a DataTable. The Get methods walk grid
 * rows and collect the Path cell of each row whose Chk cell is true. Initial indexes columns by
 * position and by the names Chk and Path, so the grids must already have those columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using iTunesLib;
using iTunMoreLib;
using InfpLib;
using System.IO;

namespace iTunMore
{
	public class DispDGV
	{
		/// <summary>
		/// Marker put in the Path cell when a track's file is missing. DispNewTracks drops rows
		/// that carry it, and GetCheckFiles skips them.
		/// </summary>
		public const string NOTFOUND = "not found";
		private DataGridView DGVsrch;
		private DataGridView dgvMna;

		public DispDGV(DataGridView dgvSrch,DataGridView dgvMna)
		{
			this.DGVsrch = dgvSrch;
			this.dgvMna = dgvMna;
		}

		/// <summary>
		/// Replaces the table's rows with one row per track. Only file tracks whose Location exists
		/// on disk get a real Path and a checked Chk.
		/// </summary>
		internal void DispNewTracks(List<IITTrack> serchTracks, DataTable songTable)
		{
			// Clearing first means each call shows only the latest result set.
			songTable.Rows.Clear();
			DataRow dtr;
			IITFileOrCDTrack track;
			FileInfo fileInfo;
			foreach (var t in serchTracks)
			{
				dtr = songTable.NewRow();
				dtr["Name"] = t.Name;
				dtr["Album"] = t.Album;
				dtr["Artist"] = t.Artist;
				dtr["Genre"] = t.Genre;
				dtr["Comment"] = t.Comment;
				// Only file-kind tracks are cast to IITFileOrCDTrack to read Location.
				if (t.Kind == ITTrackKind.ITTrackKindFile)
				{
					track = (IITFileOrCDTrack)t;
					if (track.Location != null)
					{
						fileInfo = new FileInfo(track.Location);
						if (fileInfo.Exists)
						{
							dtr["Path"] = track.Location;
							dtr["Chk"] = true;
						}
						else
						{
							dtr["Path"] = NOTFOUND;
							dtr["Chk"] = false;
						}
					}
				}
				// Rows marked NOTFOUND are built but never added to the table.
				if ((string)dtr["Path"] != NOTFOUND)
				{
					songTable.Rows.Add(dtr);
				}
			}
		}

		/// <summary>
		/// PrintCommon relies on the header text set here: it skips any column whose header is
		/// Check. DispStrToCombo uses the same Japanese labels.
		/// </summary>
		internal void Initial(InitData iniData)
		{
			DGVsrch.Columns[0].HeaderText = "Check";
			DGVsrch.Columns[1].HeaderText = "曲名";
			DGVsrch.Columns[2].HeaderText = "アーティスト";
			DGVsrch.Columns[3].HeaderText = "アルバム";
			DGVsrch.Columns[4].HeaderText = "ジャンル";
			DGVsrch.Columns[5].HeaderText = "Path";
			DGVsrch.Columns[6].HeaderText = "コメント";
			DGVsrch.RowHeadersVisible = false;
			// Every column is locked first and then Chk is reopened, so the checkbox is the only
			// editable cell.
			for (int i = 0; i < DGVsrch.Columns.Count; i++)
			{
				DGVsrch.Columns[i].ReadOnly = true;
			}
			DGVsrch.Columns["Chk"].ReadOnly = false;

			dgvMna.Columns[0].HeaderText = "Check";
			dgvMna.Columns[1].HeaderText = "曲名";
			dgvMna.Columns[2].HeaderText = "アーティスト";
			dgvMna.Columns[3].HeaderText = "アルバム";
			dgvMna.Columns[4].HeaderText = "ジャンル";
			dgvMna.Columns[5].HeaderText = "コメント";
			dgvMna.Columns[6].HeaderText = "Path";
			dgvMna.Columns[7].HeaderText = "Pos";
			dgvMna.RowHeadersVisible = false;
			for (int i = 0; i < dgvMna.Columns.Count; i++)
			{
				dgvMna.Columns[i].ReadOnly = true;
			}
			dgvMna.Columns["Chk"].ReadOnly = false;
			// Data Setting
			for (int i = 0; i < iniData.dgvDispIndex.Length; i++)
			{
				// The saved arrays are applied by position, so entry i sets Columns[i]. The
				// default has six entries, so the search grid's seventh column keeps its designer
				// setting.
				DGVsrch.Columns[i].DisplayIndex = iniData.dgvDispIndex[i];
			}
			for (int i = 0; i < iniData.dgvMnaDispIndex.Length; i++)
			{
				dgvMna.Columns[i].DisplayIndex = iniData.dgvMnaDispIndex[i];
			}
			for (int i = 0; i < iniData.dgvWidth.Length; i++)
			{
				// Widths follow the same positional rule. With the defaults, the first search
				// column gets 40 and the next five get 100.
				DGVsrch.Columns[i].Width = iniData.dgvWidth[i];
			}
			for (int i = 0; i < iniData.dgvMnaDispIndex.Length; i++)
			{

				dgvMna.Columns[i].Width = iniData.dgvMnaWidth[i];
			}
		}

		/// <summary>
		/// Collects the Path of every checked search row without comparing against NOTFOUND or
		/// checking the disk. Each Chk cell must hold a bool, or the cast throws.
		/// </summary>
		internal List<string> GetDgvTrackPath()
		{
			List<string> listPath = new List<string>();
			for (int i = 0; i < DGVsrch.Rows.Count; i++)
			{
				DataGridViewRow row = DGVsrch.Rows[i];
				var chk = (bool)row.Cells["Chk"].Value;
				if (chk)
				{
					var path = (string)row.Cells["Path"].Value;
					listPath.Add(path);
				}
			}
			return listPath;
		}

		/// <summary>
		/// Same walk as GetDgvTrackPath, but it also leaves out rows whose Path is NOTFOUND.
		/// </summary>
		internal List<string> GetCheckFiles()
		{
			List<string> listPath = new List<string>();
			for (int i = 0; i < DGVsrch.Rows.Count; i++)
			{
				DataGridViewRow row = DGVsrch.Rows[i];
				var chk = (bool)row.Cells["Chk"].Value;
				var path = (string)row.Cells["Path"].Value;
				if (chk && path != NOTFOUND)
					listPath.Add(path);
			}

			return listPath;
		}

		/// <summary>
		/// Mirror of Initial. It starts from a default InitData, so array lengths come from its
		/// defaults and each entry is overwritten with the grid's current order or width. Fields
		/// unrelated to the grids keep their defaults.
		/// </summary>
		internal InitData GetCurntDGV()
		{
			InitData iniData = new InitData();
			for (int i = 0; i < iniData.dgvDispIndex.Length; i++)
			{
				iniData.dgvDispIndex[i] = DGVsrch.Columns[i].DisplayIndex;
			}
			for (int i = 0; i < iniData.dgvMnaDispIndex.Length; i++)
			{
				iniData.dgvMnaDispIndex[i] = dgvMna.Columns[i].DisplayIndex;
			}
			for (int i = 0; i < iniData.dgvWidth.Length; i++)
			{
				iniData.dgvWidth[i] = DGVsrch.Columns[i].Width;
			}
			for (int i = 0; i < iniData.dgvMnaDispIndex.Length; i++)
			{
				iniData.dgvMnaWidth[i] = dgvMna.Columns[i].Width;
			}
			return iniData;
		}

		/// <summary>
		/// Picks the grid by tab index: 0 is the search grid and 1 is the other grid. Any other
		/// value returns null rather than an empty list.
		/// </summary>
		internal List<string> GetChkPath(int idx)
		{
			List<string> retPath = null;

			switch (idx)
			{
				case 0:
				retPath = GatherPath(DGVsrch);
				break;

				case 1:
				retPath = GatherPath(dgvMna);
				break;
			}
			return retPath;
		}

		/// <summary>
		/// Checks File.Exists when called, so a file deleted after the grid was filled is left out.
		/// </summary>
		private List<string> GatherPath(DataGridView tagetDgv)
		{
			List<string> lstPath = new List<string>();
			string path = "";
			foreach (DataGridViewRow row in tagetDgv.Rows)
			{
				if ((bool)row.Cells["Chk"].Value)
				{
					path = (string)row.Cells["Path"].Value;
					if(File.Exists(path))
						lstPath.Add(path);
				}
			}
			return lstPath;
		}
	}
}
