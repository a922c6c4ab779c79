/*
 * Wraps a running iTunes application through its COM interface to search the library, create
 * playlists and batch-rename tags. The constructor connects to iTunes and caches the library
 * playlist in mainPList and the plain and folder user playlists in userPList, and the search,
 * replace and duplicate-check methods rely on these cached values. Batch replacement and rule
 * loading delegate to a new Utils instance on each call. If iTunes cannot be started, these fields
 * stay null and the search, playlist and replace methods then throw NullReferenceException, so
 * callers should check Itunes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using iTunesLib;
using System.IO;

namespace iTunMoreLib
{
    /// <summary>
    /// One instance holds one connection to iTunes together with the playlists read when it was
    /// constructed.
    /// </summary>
    public class iTunMorLib
    {
        private iTunesApp itunes;
        /// <summary>
        /// Library playlist taken at construction, which the song searches and replacements run
        /// against.
        /// </summary>
        private IITLibraryPlaylist mainPList;
        /// <summary>
        /// Plain and folder user playlists. They are refreshed only when a caller assigns
        /// UserPList, for example with the result of CreatePList.
        /// </summary>
        private List<IITUserPlaylist> userPList;
        /// <summary>
        /// Rules from the last LoadRegxPatrn call, and null until that call.
        /// </summary>
        private List<RegxPatrn> regxData;

        public iTunesApp Itunes
        {
            get { return itunes; }
            set { itunes = value; }
        }
        public List<IITUserPlaylist> UserPList
        {
            get { return userPList; }
            set { userPList = value; }
        }
        public List<RegxPatrn> RegxData
        {
            get { return regxData; }
            set { regxData = value; }
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public iTunMorLib()
        {
            if (itunes == null)
            {    //iTunesの起動
                try
                {
                    // Creating the COM class starts iTunes or attaches to the instance already
                    // running.
                    itunes = new iTunesAppClass();

                }
                catch (Exception)
                {
                    // Any failure leaves itunes, mainPList and userPList null.
                    itunes = null;
                    mainPList = null;
                    return;
                }
                //メインのプレイリスト取得
                mainPList = itunes.LibraryPlaylist;

                //++******** ユーザープレイリスト取得　********++
                userPList = GetUserPList();
            }
        }
        /// <summary>
        /// 曲名検索
        /// </summary>
        /// <param name="srchStr"></param>
        /// <returns></returns>
        public List<IITTrack> SearchTracks(string srchStr,TagID srchTag,Containt cont)
        {
            // Reads the library playlist again from itunes instead of the cached mainPList, and
            // checks every track in turn.
            List<IITTrack> rtList = new List<IITTrack>();
            IITTrackCollection itTrackList = itunes.LibraryPlaylist.Tracks;

            for (int i = 1; i <= itTrackList.Count; i++)
            {
                IITTrack songTrack = itTrackList[i];
                string tagStr = "";
                // Comment, Lyric and None read no field, so tagStr stays empty and only an empty
                // srchStr can match.
                switch (srchTag)
                {
                    case TagID.Album:
                        tagStr = songTrack.Album;
                        break;
                    case TagID.Artist:
                        tagStr = songTrack.Artist;
                        break;
                    case TagID.Composer:
                        tagStr = songTrack.Composer;
                        break;
                    case TagID.Name:
                        tagStr = songTrack.Name;
                        break;
                    case TagID.Genre:
                        tagStr = songTrack.Genre;
                        break;
                    default:
                        break;

                }
                string key, strg;
                // Part mode lowercases both sides for a case-insensitive substring test, so "beat"
                // finds "The Beatles". A null tag value counts as empty, but srchStr must not be
                // null here.
                if (Containt.Part == cont)
                {
                    key = srchStr.ToLower();
                    if (tagStr == "" || tagStr == null) strg = ""; else strg = tagStr.ToLower();
                    if (strg.Contains(key)) rtList.Add(songTrack);
                }
                else
                {
                    // Full mode requires an exact, case-sensitive match.
                    if (tagStr == srchStr) rtList.Add(songTrack);
                }

            }
            return rtList;
        }
        /// <summary>
        /// ユーザープレイリストを返す
        /// </summary>
        /// <returns></returns>
        private List<IITUserPlaylist> GetUserPList()
        {
            List<IITUserPlaylist> retList = new List<IITUserPlaylist>();

            //++******** ユーザープレイリスト取得　********++
            IITSourceCollection itSources = itunes.Sources;
            // Only library-kind sources are read, and each one adds its playlists to the same list
            // through GetSpcialPLists.
            for (int i = 1; i <= itSources.Count; i++)
            {
                if (itSources[i].Kind == ITSourceKind.ITSourceKindLibrary)
                {
                    GetSpcialPLists(itSources[i], ref retList);
                }
            }
            return retList;
        }
        /// <summary>
        /// 通常とフォルダのプレイリストのリストを作成
        /// </summary>
        /// <param name="LibSource"></param>
        /// <param name="retList"></param>
        private void GetSpcialPLists(IITSource LibSource, ref List<IITUserPlaylist> retList)
        {
            // Keeps only user playlists whose special kind is none or folder, and other special
            // kinds are skipped.
            ITUserPlaylistSpecialKind spcNomal = ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone;
            ITUserPlaylistSpecialKind spcFolder = ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindFolder;
            for (int j = 1; j <= LibSource.Playlists.Count; j++)
            {
                IITPlaylist PList = LibSource.Playlists[j];
                if (PList.Kind == ITPlaylistKind.ITPlaylistKindUser)
                {
                    IITUserPlaylist uPList = (IITUserPlaylist)PList;
                    if (uPList.SpecialKind == spcNomal || uPList.SpecialKind == spcFolder)
                    {
                        retList.Add(uPList);
                    }
                }
            }
        }
        /// <summary>
        /// 同名のプレイリストが無いか調べる
        /// </summary>
        /// <param name="newPL"></param>
        /// <returns></returns>
        public bool ThereisSamePList(string newPL)
        {

            // Compares names exactly and case-sensitively against the cached list, so a playlist
            // created since userPList was last assigned is not seen.
            foreach (IITUserPlaylist upl in userPList)
            {
                if (upl.Name == newPL)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 指定したプレイリストを作る
        /// </summary>
        /// <param name="newPL"></param>
        /// <returns></returns>
        public List<IITUserPlaylist> CreatePList(string newPL)
        {
            // No duplicate check is made here, so ThereisSamePList must be called first to avoid
            // two playlists with one name. The new list is returned but not stored in userPList.
            itunes.CreatePlaylist(newPL);
            return GetUserPList();
        }

        /// <summary>
        /// 曲名の検索
        /// </summary>
        /// <param name="srchStr"></param>
        /// <param name="songTable">データソース</param>
        /// <returns>全曲数</returns>
        public int topSerchSongName(string srchStr, ref DataTable songTable)
        {
            IITTrackCollection itTrackCol = mainPList.Tracks;

            // Clears the caller's table first. The table must already have Name, Artist, Album,
            // Genre, ID and Path columns.
            songTable.Rows.Clear();
            for (int i = 1; i <= itTrackCol.Count; i++)
            {
                IITTrack itTrack = itTrackCol[i];
                string trackName = itTrack.Name;
                // This substring test is case-sensitive, unlike Part mode in SearchTracks.
                if (!trackName.Contains(srchStr))
                {
                    continue;
                }
                DataRow addRow = songTable.NewRow();
                addRow["Name"] = trackName;
                addRow["Artist"] = itTrack.Artist;
                addRow["Album"] = itTrack.Album;
                addRow["Genre"] = itTrack.Genre;
                addRow["ID"] = itTrack.trackID;
                // Path is filled only for file tracks that have a location: the path if the file
                // exists, otherwise "not found". All other tracks leave Path unset.
                if (itTrack.Kind == ITTrackKind.ITTrackKindFile)
                {
                    IITFileOrCDTrack fileTrack = (IITFileOrCDTrack)itTrack;
                    if (fileTrack.Location != null)
                    {
                        FileInfo fi = new FileInfo(fileTrack.Location);
                        if (fi.Exists) addRow["Path"] = fileTrack.Location; else addRow["Path"] = "not found";
                    }
                }
                songTable.Rows.Add(addRow);

            }

            // Returns the total number of library tracks, not the rows added: with 500 tracks and
            // 3 hits it returns 500.
            return itTrackCol.Count;
        }
        /// <summary>
        /// 曲名で検索する
        /// </summary>
        /// <param name="tag">タグ指定</param>
        /// <param name="srchStr">文字列</param>
        /// <param name="songTable">データソース</param>
        /// <returns></returns>
        public int topSerchSongs(TagID tag, string srchStr, ref DataTable songTable)
        {
            IITTrackCollection itTrackCol;
            // Artist, Album and Composer search their own field; any other tag but Name searches all
            // fields, as iTunes has no search field for it.
            if (tag == TagID.Name)
            {
                itTrackCol = mainPList.Search(srchStr, ITPlaylistSearchField.ITPlaylistSearchFieldSongNames);
            }
            else
            {
                ITPlaylistSearchField field = ITPlaylistSearchField.ITPlaylistSearchFieldAll;
                if (tag == TagID.Artist) field = ITPlaylistSearchField.ITPlaylistSearchFieldArtists;
                else if (tag == TagID.Album) field = ITPlaylistSearchField.ITPlaylistSearchFieldAlbums;
                else if (tag == TagID.Composer) field = ITPlaylistSearchField.ITPlaylistSearchFieldComposers;
                itTrackCol = mainPList.Search(srchStr, field);
            }
            // The table needs Name, Artist, Album, Genre and ID columns, and Path is not written
            // here.
            songTable.Rows.Clear();
            for (int i = 1; i <= itTrackCol.Count; i++)
            {
                DataRow addRow = songTable.NewRow();

                IITTrack itTrack = itTrackCol[i];
                addRow["Name"] = itTrack.Name;
                addRow["Artist"] = itTrack.Artist;
                addRow["Album"] = itTrack.Album;
                addRow["Genre"] = itTrack.Genre;
                addRow["ID"] = itTrack.trackID;
                songTable.Rows.Add(addRow);
            }

            // Unlike topSerchSongName, this returns the number of hits, which equals the rows
            // added.
            return (itTrackCol.Count);
        }
        /// <summary>
        /// 置換え
        /// </summary>
        /// <param name="tag">置換えするタグ</param>
        /// <param name="oldStr">古い文字</param>
        /// <param name="relStr">変える文字</param>
        /// <returns>置換え文字数</returns>
        public int topBatchReplace(TagID tag,string oldStr, string relStr,Regx regx)
        {
            Utils wUtils = new Utils();
            int repCnt = 0;
            switch (regx)
            {
                // In regex mode oldStr is the pattern and only Genre is handled, so other tags
                // return 0.
                case Regx.Regx:
                    repCnt=wUtils.TagReplaceGenrRegx(tag ,oldStr, relStr, ref mainPList);
                    break;
                case Regx.normal:
                    // Genre uses the full-track scan, and other tags go through the search-based
                    // TagReplaceNormal.
                    if(tag == TagID.Genre )repCnt = wUtils.TagReplaceNormalGenr(oldStr, relStr, ref mainPList);
                    else  repCnt = wUtils.TagReplaceNormal(tag, oldStr, relStr, ref mainPList);
                    break;
                default:
                    break;
            }
            return repCnt;
        }
        /// <summary>
        /// Regx用のデータファイルの読み込み
        /// </summary>
        /// <param name="file"></param>
        public void LoadRegxPatrn(string file)
        {
            Utils wUtils = new Utils();
            // Replaces any earlier rules. Errors from opening or reading the file reach the
            // caller, and regxData keeps its old value.
            regxData = wUtils.LoadRegxData(file);
        }
    }
}
