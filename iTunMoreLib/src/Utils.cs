/*
 * Loads regex substitution rules from a text file and rewrites tag values of tracks in the iTunes
 * library playlist passed in. LoadRegxData reads the file line by line and hands each line to
 * GetPatern, which splits it into a RegxPatrn. The replace methods walk a track collection by
 * 1-based index, write the new value to each matching track and return how many tracks they
 * changed. The genre regex path tests each genre with RegxMatch before rewriting it with
 * RegxReplace, and both ignore case.
 */
using System;
using iTunesLib;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace iTunMoreLib
{
    /// <summary>
    /// Has no fields, so the library creates a new instance for each call.
    /// </summary>
    public class Utils
    {
        //ファイルの読み込み
        internal List<RegxPatrn> LoadRegxData(string file)
        {
            List<RegxPatrn> rtList = new List<RegxPatrn>();
            
            // Read with the system ANSI code page, so the pattern file must be saved in that
            // encoding.
            // Reads to end of file; blank, comment and malformed lines are skipped, not reported.
            using (StreamReader wReader = new StreamReader(file, Encoding.Default))
            for (string line = "";; )
            {
                // ReadLine returns null only at end of stream, which ends the loop, so the empty
                // starting value is never parsed.
                line = wReader.ReadLine();
                if (line == null) break;
                RegxPatrn patrn = GetPatern(line);
                if (patrn == null) continue;
                rtList.Add(patrn);
            }
            return rtList;

        }
        /// <summary>
        /// Splits a trimmed line at the first and last full-width vertical bar into name, pattern
        /// and replacement: "A｜x+｜y" gives Name "A", Patern "x+" and ReplStr "y", and "A｜b｜c｜d"
        /// keeps "b｜c" as the pattern.
        /// </summary>
        private RegxPatrn GetPatern(string line)
        {
            line=  line.Trim();
            if (line == "") return null;
            // Trimming comes first, so indented "//" lines also count as comments.
            if (line.StartsWith ("//")) return null;
           RegxPatrn retPatrn = new RegxPatrn();
           int sindx = line.IndexOf ("｜");
            // A result of -1 means there is no separator and 0 means the name is empty, so either
            // case rejects the line.
            if (sindx <= 0) return null; 
            retPatrn.Name = line.Substring (0,sindx);
           int ndindx = line.LastIndexOf ("｜");
            // With one separator, the first and last index are the same, so "A｜b" yields an empty
            // pattern and ReplStr "b".
            retPatrn.Patern = (ndindx > sindx) ? line.Substring (sindx +1,ndindx -sindx -1) : "";
            retPatrn.ReplStr = line.Substring (ndindx +1, line.Length - ndindx -1);
           return retPatrn;
        }
        /// <summary>
        /// タグの置換え
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="oldStr"></param>
        /// <param name="relStr"></param>
        /// <param name="mainPList"></param>
        /// <returns></returns>
        internal int TagReplaceNormal(TagID tag,string oldStr, string relStr, ref IITLibraryPlaylist mainPList)
        {
            // Tags with no case here, such as Comment or Lyric, keep the all-fields search.
            ITPlaylistSearchField tgSrch = ITPlaylistSearchField.ITPlaylistSearchFieldAll;
            switch (tag)
            {
                case TagID.Album:
                    tgSrch = ITPlaylistSearchField.ITPlaylistSearchFieldAlbums;
                    break;
                case TagID.Artist:
                    tgSrch = ITPlaylistSearchField.ITPlaylistSearchFieldArtists;
                    break;
                case TagID.Composer:
                    tgSrch = ITPlaylistSearchField.ITPlaylistSearchFieldComposers;
                    break;
                case TagID.Name:
                    tgSrch = ITPlaylistSearchField.ITPlaylistSearchFieldSongNames;
                    break;
                default:
                    break;

            }
            // iTunes search matches substrings, so only the hits whose whole value equals oldStr are
            // rewritten, as for genres; "Love" does not rename a track titled "Lovely".
            IITTrackCollection itTracks = mainPList.Search(oldStr, tgSrch);
            int cnt = 0;
            // Track collections are 1-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= itTracks.Count; i++)
            {
                IITTrack itTrack = itTracks[i];
                switch (tag )
                {
                    case TagID.Album:
                        if (itTrack.Album == oldStr) { itTrack.Album = relStr; cnt++; }
                        break;
                    case TagID.Artist:
                        if (itTrack.Artist == oldStr) { itTrack.Artist = relStr; cnt++; }
                        break;
                    case TagID.Composer:
                        if (itTrack.Composer == oldStr) { itTrack.Composer = relStr; cnt++; }
                        break;
                    case TagID.Name:
                        if (itTrack.Name == oldStr) { itTrack.Name = relStr; cnt++; }
                        break;
                    default:
                        break;
                }
            }
            // Returns the number of tracks changed; for tags the loop does not write, nothing is
            // changed.
            return cnt;

        }
        /// <summary>
        /// ジャンルの置換え
        /// </summary>
        /// <param name="oldStr"></param>
        /// <param name="relStr"></param>
        /// <param name="mainPList"></param>
        /// <returns></returns>
        internal int TagReplaceNormalGenr(string oldStr, string relStr, ref IITLibraryPlaylist mainPList)
        {
            // Scans every track in the playlist. Only genres exactly and case-sensitively equal to
            // oldStr change, so "Rock" leaves "rock" alone.
            IITTrackCollection itTracks = mainPList.Tracks;
            int cnt = 0;
            for (int i = 1; i <= itTracks.Count; i++)
            {
                IITTrack itTrack = itTracks[i];
                if (itTrack.Genre == oldStr)
                {
                    itTrack.Genre = relStr;
                    cnt++;
                }
            }
            return cnt;
        }
        /// <summary>
        /// ジャンルのRegx置換え
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="patrn"></param>
        /// <param name="relStr"></param>
        /// <param name="mainPList"></param>
        /// <returns></returns>
        internal int TagReplaceGenrRegx(TagID tag,string patrn , string relStr, ref IITLibraryPlaylist mainPList)
        {
            // Only genre rules apply here, and any other tag returns 0 without touching a track.
            if (tag != TagID.Genre) return 0;
            IITTrackCollection itTracks = mainPList.Tracks;
            int cnt = 0;
            for (int i = 1; i <= itTracks.Count; i++)
            {
                IITTrack itTrack = itTracks[i];
                string orgStr = itTrack.Genre;
                if (orgStr == "" || orgStr == null) continue;
                // An invalid pattern makes the Regex constructor throw ArgumentException at the
                // first non-empty genre, before any track is changed.
                if (RegxMatch(orgStr, patrn))
                {
                    // Every match in the genre is replaced, ignoring case: pattern "pop" with
                    // replacement "Pop" turns "j-pop" into "j-Pop". cnt counts tracks, not
                    // replacements, and it rises even when the new value equals the old one.
                    itTrack.Genre = RegxReplace (itTrack.Genre, patrn, relStr);
                    cnt++;
                }
            }
            return cnt;

        }
        //原文に正規表現置換え
        public string RegxReplace(string org, string patn, string chg)
        {
            // The replacement string may use .NET substitutions such as $1 for captured groups.
            return Regex.Replace(org, patn, chg, RegexOptions.IgnoreCase);
        }
        //正規表現の検査
        public bool RegxMatch(string orgStr, string patrn)
        {
            // Compiles the pattern again on every call. The match ignores case, so "rock" matches
            // "Rock".
            Regex rg = new Regex(patrn, RegexOptions.IgnoreCase);
            return rg.Match(orgStr).Success;
        }
    }
    /// <summary>
    /// Holds one parsed rule line: the text before the first separator, between the separators, and
    /// after the last one. Each part is an empty string until it is set.
    /// </summary>
    public class RegxPatrn
    {
        public  string Name = "";
        public  string Patern = "";
        public  string ReplStr = "";
    }
}
