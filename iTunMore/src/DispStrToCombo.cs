/*
 * Maps Japanese display labels for track fields to TagID values, and fills combo boxes and a list
 * box for the UI. The dictionary built in the constructor serves both directions: StrToTag and
 * TagToString search it linearly, and SetCombo lists its keys in enumeration order. The folder
 * helpers work the same way on a caller's dictionary, whose keys are paths and whose values are
 * display names.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using iTunMoreLib;
using iTunesLib;

namespace iTunMore
{
	public class DispStrToCombo
	{
		/// <summary>
		/// The keys match the column header labels that DispDGV.Initial sets.
		/// </summary>
		private Dictionary<string, TagID> dicStrTag = new Dictionary<string, TagID>();

		public DispStrToCombo()
		{
			dicStrTag.Add("曲名", TagID.Name);
			dicStrTag.Add("アーティスト", TagID.Artist);
			dicStrTag.Add("アルバム", TagID.Album);
			dicStrTag.Add("ジャンル", TagID.Genre);
			dicStrTag.Add("コメント", TagID.Comment);
			dicStrTag.Add("歌詞", TagID.Lyric);
		}

		internal void SetCombo(ComboBox cmbBox)
		{
			foreach (var key in dicStrTag.Keys)
			{
				// The combo named cmbBtTagSel omits the name label, so its index 0 is the artist
				// label.
				if (cmbBox.Name == "cmbBtTagSel")
				{
					if (key == "曲名")
						continue;
				}
				cmbBox.Items.Add(key);
			}
			// Selecting index 0 needs at least one item.
			cmbBox.SelectedIndex = 0;
		}

		internal void SetRegxCombo(ComboBox comb, List<RegxPatrn> list)
		{
			foreach (var item in list)
			{
				comb.Items.Add(item.Name);
			}
			// If the pattern list is empty, setting index 0 throws.
			comb.SelectedIndex = 0;
		}

		internal void SetLstBxPL(ListBox lstPList, List<IITUserPlaylist> userSpPList)
		{
			lstPList.Items.Clear();
			foreach (var list in userSpPList)
			{
				lstPList.Items.Add(list.Name);
			}
			// Guarded, unlike the combo setters, so an empty playlist list leaves nothing
			// selected.
			if (lstPList.Items.Count > 0)
				lstPList.SelectedIndex = 0;
		}

		/// <summary>
		/// An unknown label falls back to TagID.Name rather than failing.
		/// </summary>
		internal TagID StrToTag(string tagStr)
		{
			foreach (var kvp in dicStrTag)
			{
				if (kvp.Key == tagStr)
					return kvp.Value;
			}
			return TagID.Name;
		}

		internal void SetMnaCombo(ComboBox cmbDir, Dictionary<string, string> dirDict)
		{
			foreach (var kvp in dirDict)
			{
				cmbDir.Items.Add(kvp.Value);
			}
			cmbDir.SelectedIndex = 0;
		}

		/// <summary>
		/// Reverse lookup from display name to path key. If two paths share a name, the first in
		/// enumeration order wins. If nothing matches, it returns null.
		/// </summary>
		internal string StrToDir(string selName, Dictionary<string, string> dirDict)
		{
			foreach (var kvp in dirDict)
			{
				if (selName == kvp.Value)
					return kvp.Key;
			}
			return null;
		}

		/// <summary>
		/// Returns an empty string when the tag is not one of the six labelled values.
		/// </summary>
		internal string TagToString(TagID tagID)
		{
			string ret = "";
			foreach (var kvp in dicStrTag)
			{
				if (kvp.Value == tagID)
				{
					ret = kvp.Key;
					break;
				}
			}
			return ret;
		}
	}
}
