/*
 * Builds one result row for an MP3 file, but only when the file's lyric frame or comment tag
 * contains the search text, ignoring case. The row comes from the "mnaTable" table of the DataSet
 * passed to the constructor. It is created with NewRow and never added to the table here. Content
 * is cut to a window of STRLEN characters around the hit, and Pos keeps the match index. A read
 * failure, missing text or no match gives null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MP3TagLib;
using InfpLib;
using System.Windows.Forms;
using System.IO;
using iTunMoreLib;

namespace iTunMore
{
	public class MnaSerch
	{
		MP3Tag mp3Tag = new MP3Tag();
		DataSet dsSongs;
		TagInfo tagInfo;
		/// <summary>
		/// Width in characters of the excerpt kept in Content around a hit.
		/// </summary>
		const int STRLEN = 50;

		public MnaSerch(DataSet dsSongs)
		{
			this.dsSongs = dsSongs;
		}

		#region GetDataRow_ひとつのパスからデータ行を取り出す
		public DataRow GetDataRow(string filPath, TagID tagID, string srchStr)
		{
			DataRow retRow ;
			// TagID.Lyric selects the iTunes info frame (the lyrics) as content; any other value
			// selects the comment tag.
			if (tagID == TagID.Lyric)
			{
				List<MP3Frame> frms;
				try
				{
					frms = mp3Tag.Read(filPath);
				}
				catch (Exception)
				{
					return null;
				}

				if (frms == null)
					return null;

				retRow = SetDataRow(frms);

				// A file with no ItunesInfo frame leaves Content as DBNull and is skipped.
				if (retRow["Content"] == System.DBNull.Value)
					return null;

				string result = (string)retRow["Content"];

				int hitPos = Util.GetPosMatchStr(result, srchStr);
				// Pos is the index within the full, untrimmed text, not within the shortened
				// excerpt.
				retRow["Pos"] = hitPos;
				if (hitPos >= 0)
					retRow["Content"] = Util.LimitStr(result, srchStr, hitPos, STRLEN);
				else
					return null;

			}
			else
			{
				// The tagInfo field is overwritten on every call that takes this branch.
				tagInfo = MP3Infp.LoadTag(filPath);
				if (tagInfo == null)
				{
					return null;
				}

				retRow = SetDataRow(tagInfo);
                string result = (string)retRow["Content"];
				if (result == "" || result==null)
					return null;

				int hitPos = Util.GetPosMatchStr(result, srchStr);
				retRow["Pos"] = hitPos;
				if (hitPos >= 0)
					retRow["Content"] = Util.LimitStr(result, srchStr, hitPos, STRLEN);
				else
					return null;
			}
			// Path and Chk are filled only for a hit; the caller decides whether to add the row to
			// the table.
			retRow["Path"] = filPath;
			retRow["Chk"] = true;
			return retRow;


		}
		#endregion

		#region SetDataRow --- MP3Tagのパスからデータ行記入

		DataRow SetDataRow(List<MP3TagLib.MP3Frame> tagData)
		{
			DataRow dr = dsSongs.Tables["mnaTable"].NewRow();

			// When a frame ID appears twice, the later frame overwrites the earlier value; Track
			// and Year frames are read but ignored.
			foreach (MP3Frame mp3Frm in tagData)
			{
				switch (mp3Frm.frameID)
				{
					case FrameID.Album:
						dr["Album"] = (string)mp3Frm.dataObj;
						break;
					case FrameID.Genre:
						dr["Genre"] = (string)mp3Frm.dataObj;
						break;
					case FrameID.Title:
						dr["Title"] = (string)mp3Frm.dataObj;
						break;
					case FrameID.Artist:
						dr["Artist"] = (string)mp3Frm.dataObj;
						break;
					case FrameID.ItunesInfo:
                        dr["Content"] = (string)mp3Frm.dataObj;
						break;
					case FrameID.Track:
						break;
					case FrameID.Year:
						break;
				}
			}
			return dr;

		} 
		#endregion

		#region TagInfoからデータ行の記入

		/// <summary>
		/// TagInfoからデータ行の記入
		/// </summary>
		DataRow SetDataRow(TagInfo tag)
		{
			DataRow dr = dsSongs.Tables["mnaTable"].NewRow();
			dr["Title"] = tag.Title;
			dr["Content"] = tag.Comment;
			dr["Album"] = tag.Album;
			dr["Genre"] = tag.Genre;
			dr["Artist"] = tag.Artist;
			return dr;
		}


		#endregion
	}
}
