/*
 * Defines the search scope option, and a struct that carries a search's tab, text, playlist or
 * folder, tag and flags.
 */
using iTunMoreLib;

namespace iTunMore
{
	public enum SrchOption
	{
		AllTrack,
		SelectTrack
	}

	public struct PrntHead
	{
		public int tabIdx;
		public string serchStr;
		public string dirPList;
		public TagID tag;
		public bool recuPart;
		public bool printed;
	}
}
