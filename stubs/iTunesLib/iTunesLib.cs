// Stand-in for the iTunes COM type library (iTunesLib). iTunes is a host program these machines
// lack: this plain stand-in holds only the types and members the project calls, working on the
// library in the XML file named by the environment variable ITUNES_LIBRARY. Changes live in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace iTunesLib
{
	/// <summary>
	/// Builds an in-memory iTunes object model from an XML file. The iTunesAppClass constructor
	/// adds every track element to the library playlist and indexes it by id. It then makes one
	/// user playlist per playlist element through CreatePlaylist, links that playlist's tracks by
	/// id and marks folder lists. A collection wraps its owner's own list and reads it from 1,
	/// while Search returns a new list. Every track's Kind is ITTrackKindFile in this stub, unlike
	/// iTunes, which also reports CD, URL and other kinds.
	/// </summary>
	public enum ITTrackKind { ITTrackKindFile }
	public enum ITSourceKind { ITSourceKindLibrary }
	public enum ITPlaylistKind { ITPlaylistKindLibrary, ITPlaylistKindUser }
	public enum ITUserPlaylistSpecialKind { ITUserPlaylistSpecialKindNone, ITUserPlaylistSpecialKindFolder }
	public enum ITPlaylistSearchField
	{
		ITPlaylistSearchFieldAll, ITPlaylistSearchFieldSongNames, ITPlaylistSearchFieldArtists,
		ITPlaylistSearchFieldAlbums, ITPlaylistSearchFieldComposers
	}

	public interface IITTrack
	{
		string Name { get; set; }
		string Artist { get; set; }
		string Album { get; set; }
		string Genre { get; set; }
		string Composer { get; set; }
		string Comment { get; set; }
		int trackID { get; }
		ITTrackKind Kind { get; }
		string KindAsString { get; }
	}

	public interface IITFileOrCDTrack : IITTrack
	{
		string Location { get; }
	}

	public interface IITTrackCollection
	{
		int Count { get; }
		IITTrack this[int index] { get; }
	}

	public interface IITPlaylist
	{
		string Name { get; }
		ITPlaylistKind Kind { get; }
		IITTrackCollection Tracks { get; }
		IITTrackCollection Search(string searchText, ITPlaylistSearchField searchFields);
	}

	public interface IITLibraryPlaylist : IITPlaylist { }

	public interface IITUserPlaylist : IITPlaylist
	{
		ITUserPlaylistSpecialKind SpecialKind { get; }
		void AddTrack(ref object iTrackToAdd);
	}

	public interface IITPlaylistCollection
	{
		int Count { get; }
		IITPlaylist this[int index] { get; }
	}

	public interface IITSource
	{
		ITSourceKind Kind { get; }
		IITPlaylistCollection Playlists { get; }
	}

	public interface IITSourceCollection
	{
		int Count { get; }
		IITSource this[int index] { get; }
	}

	public interface iTunesApp
	{
		IITLibraryPlaylist LibraryPlaylist { get; }
		IITSourceCollection Sources { get; }
		IITPlaylist CreatePlaylist(string playlistName);
	}

	/// <summary>Collections of iTunes are 1-based.</summary>
	public class ITCollection<T>
	{
		internal readonly List<T> items;
		internal ITCollection(List<T> items) { this.items = items; }
		public int Count => items.Count;
		public T this[int index] => items[index - 1];
	}

	public class ITTrackCollection : ITCollection<IITTrack>, IITTrackCollection
	{
		internal ITTrackCollection(List<IITTrack> items) : base(items) { }
	}

	public class ITPlaylistCollection : ITCollection<IITPlaylist>, IITPlaylistCollection
	{
		internal ITPlaylistCollection(List<IITPlaylist> items) : base(items) { }
	}

	public class ITSourceCollection : ITCollection<IITSource>, IITSourceCollection
	{
		internal ITSourceCollection(List<IITSource> items) : base(items) { }
	}

	public class ITTrack : IITFileOrCDTrack
	{
		public string Name { get; set; }
		public string Artist { get; set; }
		public string Album { get; set; }
		public string Genre { get; set; }
		public string Composer { get; set; }
		public string Comment { get; set; }
		public int trackID { get; internal set; }
		public ITTrackKind Kind => ITTrackKind.ITTrackKindFile;
		public string KindAsString { get; internal set; }
		public string Location { get; internal set; }
	}

	public class ITPlaylist : IITLibraryPlaylist, IITUserPlaylist
	{
		private readonly List<IITTrack> tracks = new List<IITTrack>();

		public string Name { get; internal set; }
		public ITPlaylistKind Kind { get; internal set; }
		public ITUserPlaylistSpecialKind SpecialKind { get; internal set; }
		public IITTrackCollection Tracks => new ITTrackCollection(tracks);

		public IITTrackCollection Search(string searchText, ITPlaylistSearchField searchFields)
		{
			return new ITTrackCollection(tracks.Where(t => Fields(t, searchFields)
				.Any(f => f != null && f.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)).ToList());
		}

		private static string[] Fields(IITTrack t, ITPlaylistSearchField field)
		{
			switch (field)
			{
				case ITPlaylistSearchField.ITPlaylistSearchFieldSongNames: return new[] { t.Name };
				case ITPlaylistSearchField.ITPlaylistSearchFieldArtists: return new[] { t.Artist };
				case ITPlaylistSearchField.ITPlaylistSearchFieldAlbums: return new[] { t.Album };
				case ITPlaylistSearchField.ITPlaylistSearchFieldComposers: return new[] { t.Composer };
				default: return new[] { t.Name, t.Artist, t.Album, t.Composer };
			}
		}

		public void AddTrack(ref object iTrackToAdd)
		{
			tracks.Add((IITTrack)iTrackToAdd);
		}
	}

	public class ITSource : IITSource
	{
		internal readonly List<IITPlaylist> playlists = new List<IITPlaylist>();
		public ITSourceKind Kind => ITSourceKind.ITSourceKindLibrary;
		public IITPlaylistCollection Playlists => new ITPlaylistCollection(playlists);
	}

	/// <summary>
	/// Creating it "starts iTunes": it reads the library XML, and throws when there is none.
	/// </summary>
	public class iTunesAppClass : iTunesApp
	{
		private readonly ITSource source = new ITSource();
		private readonly ITPlaylist library = new ITPlaylist { Name = "ライブラリ", Kind = ITPlaylistKind.ITPlaylistKindLibrary };

		public iTunesAppClass()
		{
			string file = Path.GetFullPath(Environment.GetEnvironmentVariable("ITUNES_LIBRARY") ?? "");
			XElement root = XElement.Load(file);
			string dir = Path.GetDirectoryName(file);
			var byId = new Dictionary<int, IITTrack>();
			source.playlists.Add(library);
			foreach (XElement t in root.Elements("track"))
			{
				var track = new ITTrack
				{
					trackID = (int)t.Attribute("id"),
					Name = (string)t.Attribute("name"),
					Artist = (string)t.Attribute("artist"),
					Album = (string)t.Attribute("album"),
					Genre = (string)t.Attribute("genre"),
					Composer = (string)t.Attribute("composer"),
					Comment = (string)t.Attribute("comment"),
					KindAsString = (string)t.Attribute("kind"),
					Location = Path.Combine(dir, (string)t.Attribute("location")),
				};
				object added = track;
				library.AddTrack(ref added);
				byId[track.trackID] = track;
			}
			foreach (XElement p in root.Elements("playlist"))
			{
				ITPlaylist list = (ITPlaylist)CreatePlaylist((string)p.Attribute("name"));
				if ((bool?)p.Attribute("folder") == true)
					list.SpecialKind = ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindFolder;
				foreach (XElement t in p.Elements("track"))
				{
					object track = byId[(int)t.Attribute("id")];
					list.AddTrack(ref track);
				}
			}
		}

		public IITLibraryPlaylist LibraryPlaylist => library;
		public IITSourceCollection Sources => new ITSourceCollection(new List<IITSource> { source });

		public IITPlaylist CreatePlaylist(string playlistName)
		{
			ITPlaylist list = new ITPlaylist { Name = playlistName, Kind = ITPlaylistKind.ITPlaylistKindUser };
			source.playlists.Add(list);
			return list;
		}
	}
}
