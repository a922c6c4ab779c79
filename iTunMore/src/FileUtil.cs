/*
 * Copies chosen files into a folder the user picks, and reads and writes the settings file.
 * CopyTrackToDir shows a folder dialog that starts at the desktop, remembers the chosen folder in
 * CopyFoldr and copies each file there by name. LoadIniFile and SaveIniFile use
 * DataContractSerializer on InitData. Loading falls back to defaults when the file is missing or
 * cannot be deserialized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;

namespace iTunMore
{
	public class FileUtil
	{
		/// <summary>
		/// Stays empty until a copy dialog is confirmed.
		/// </summary>
		private string copyFoldr = "";

		public string CopyFoldr => copyFoldr;

		public FileUtil()
		{

		}

		internal void CopyTrackToDir(List<string> files)
		{
			string selctedPath = "";
			FolderBrowserDialog f = new FolderBrowserDialog();
			f.Description = "フォルダを指定してください。";
			f.RootFolder = Environment.SpecialFolder.Desktop;
			f.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			f.ShowNewFolderButton = true;
			if (f.ShowDialog() == DialogResult.OK)
				selctedPath = f.SelectedPath;
			f.Dispose();
			// Cancelling leaves the path empty, so the method returns without copying or changing
			// CopyFoldr.
			if (selctedPath == "")
				return;

			// 選択したフォルダをコピー先として記憶する
			copyFoldr = selctedPath;

			string dst;
			foreach (var src in files)
			{
				// Only the file name is kept. Two sources with the same name in different folders
				// therefore land on one target, and the later copy overwrites the earlier one.
				dst = Path.GetFileName(src);
				dst = Path.Combine(selctedPath, dst);
				File.Copy(src, dst,true);
			}
		}
		internal InitData LoadIniFile(string IniFile)
		{
			InitData iniData;

			if (File.Exists(IniFile))
			{
				DataContractSerializer serializer = new DataContractSerializer(typeof(InitData));
				FileStream fs = new FileStream(IniFile, FileMode.Open);
				try
				{
					// A file that fails to deserialize raises SerializationException and yields
					// defaults. Other errors, such as IO failures, still propagate.
					iniData = (InitData)serializer.ReadObject(fs);
				}
				catch (SerializationException)
				{
					iniData = new InitData();
				}
				finally
				{
					fs.Close();
				}
			}
			else
			{
				iniData = new InitData();
			}
			return iniData;
		}

		internal void SaveIniFile(InitData iniData, string IniFile)
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(InitData));
			// FileMode.Create truncates any existing settings file before writing.
			FileStream fs = new FileStream(IniFile, FileMode.Create);
			serializer.WriteObject(fs, iniData);
			fs.Close();
		}
	}
}
