// Replacement for MP3TagLib, which can't be had: reads the ID3v2 frames of an MP3 file, handing
// the reading on to TagLibSharp. Only the members the project calls.
using System.Collections.Generic;

namespace MP3TagLib
{
	/// <summary>ItunesInfo is the lyrics that iTunes writes into the file (ID3v2 USLT).</summary>
	public enum FrameID { Title, Artist, Album, Genre, Track, Year, ItunesInfo }

	public class MP3Frame
	{
		public FrameID frameID;
		public object dataObj;
	}

	public class MP3Tag
	{
		/// <summary>The frames of the file's ID3v2 tag; null when it has none. An unreadable file throws.</summary>
		public List<MP3Frame> Read(string path)
		{
			using (TagLib.File file = TagLib.File.Create(path))
			{
				var tag = (TagLib.Id3v2.Tag)file.GetTag(TagLib.TagTypes.Id3v2);
				if (tag == null)
					return null;
				var frames = new List<MP3Frame>();
				Add(frames, FrameID.Title, tag.Title);
				Add(frames, FrameID.Artist, tag.FirstPerformer);
				Add(frames, FrameID.Album, tag.Album);
				Add(frames, FrameID.Genre, tag.FirstGenre);
				Add(frames, FrameID.Track, tag.Track == 0 ? null : tag.Track.ToString());
				Add(frames, FrameID.Year, tag.Year == 0 ? null : tag.Year.ToString());
				Add(frames, FrameID.ItunesInfo, tag.Lyrics);
				return frames;
			}
		}

		private static void Add(List<MP3Frame> frames, FrameID id, string text)
		{
			if (text != null)
				frames.Add(new MP3Frame { frameID = id, dataObj = text });
		}
	}
}
