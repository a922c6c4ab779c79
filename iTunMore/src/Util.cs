/*
 * Matches search text against tag text and reads that text out of MP3 files. A match position
 * found without regard to case feeds a fixed-width excerpt cut around it, and MnaSerch uses the
 * pair to build its result rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MP3TagLib;
using InfpLib;
using System.Windows;
using System.Windows.Forms;
using iTunesLib;
using iTunMoreLib;
using iTunMore;

namespace iTunMore{
    public class Util{
        /// <summary>
		/// orgStrがsrchStrにマッチするかどうか Containt.Fullなら完全マッチを調べる
		/// </summary>
		public static bool IsMatchStr(string orgStr, string srchStr, Containt FulPrt)
		{
			// Full mode compares exactly and with case, so an empty search matches only an empty
			// original. Other modes test for a lowercase substring, where an empty search matches
			// any original.
			if (FulPrt==Containt.Full)
			{
				if (srchStr == "")
				{
					if (orgStr == "")
					{
						return true;//アルバム名が無設定
					}
					else
					{
						return false;//アルバム名が無設定でない
					}
				}
				else
				{
					if (orgStr == srchStr)
						return true;//アルバム名が一致する
					else
						return false;//アルバム名が一致しない
				}
			}
			else
			{
				string srchL = srchStr.ToLower();
				string orgL = orgStr.ToLower();
				if (orgL.Contains(srchL))
					return true;
				else
					return false;
			}

		}
        /// <summary>
        /// MP3バイナリファイルからコンテントを得る
        /// </summary>
        internal static string GetContent(string pas, TagID tagID)
        {
            string conStr = null;
            MP3Tag mp3Tag = new MP3Tag();
            // Only TagID.Comment reads through MP3Infp; every other TagID takes the first
            // ItunesInfo frame, and gives null if the read throws, returns no list, or has no such
            // frame.
            if (tagID == TagID.Comment) //comment
            {
                TagInfo retTagInfo = MP3Infp.LoadTag(pas);
                if (retTagInfo == null)
                {
                    return null;
                }
                conStr = retTagInfo.Comment;
            }
            else//itunes +
            {
                List<MP3Frame> tagData;
                try
                {
                    tagData = mp3Tag.Read(pas);
                }
                catch (Exception )
                {
                    return null;
                }
                if (tagData == null)
                    return null;

                foreach (MP3Frame mp3Frm in tagData)
                {
                    if (mp3Frm.frameID == FrameID.ItunesInfo)
                    {
                        conStr = (string)mp3Frm.dataObj;
                        break;
                    }
                }
            }
            return conStr;
        }

        public static int  GetPosMatchStr(string orgStr, string srchStr)
		{
            // An empty search returns 0 before the original is checked. Otherwise an empty or null
            // original gives -1, and a null search gives 0.
            if (srchStr == "")
                return 0;

            if (orgStr == "" || orgStr == null)
            {
                return -1;
            }
            else if (srchStr == "" || srchStr == null)
            {
                return 0;
            }

			string srchLow = srchStr.ToLower();

			string orgLow = orgStr.ToLower();
			return orgLow.IndexOf(srchLow);

		}
        public static string LimitStr(string contnt, string srchStr, int findPos, int STRLEN)
        {
            // Example: length 120, search length 6, findPos 100, STRLEN 50 gives palD 22 and iPos
            // 78. Since 78 + 50 = 128 exceeds 120, iPos becomes 70 and the excerpt is characters
            // 70 to 119.
            if (contnt.Length < STRLEN)
                return contnt;

            int palD = (STRLEN - srchStr.Length) / 2;
            int iPos = findPos - palD;
            if (iPos < 0)
                iPos = 0;
            int limLeng = iPos + STRLEN;

            // Shifting the start back keeps the window a full STRLEN long at the end of the text.
            if (limLeng > contnt.Length)
                iPos = contnt.Length - STRLEN;

            return contnt.Substring(iPos, STRLEN);
        }
    }
}
