using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using iTunMoreLib;
using iTunesLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iTunMore.Tests
{
	/// <summary>
	/// The real mainForm started as Program.Main starts it, on the sample library, in a work folder
	/// of its own, on the tests' UI thread. Modal message boxes and dialogs are answered with
	/// Answer and their texts kept in Messages.
	/// </summary>
	class App
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		public static readonly string Root = FindRoot();
		public static readonly string Sample = Path.Combine(Root, "stubs", "sample");
		public mainForm Form;
		public readonly List<string> Messages = new List<string>();
		public DialogResult Answer = DialogResult.OK;
		public string Dir;

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "iTunMore.sln")))
				dir = Path.GetDirectoryName(dir);
			return dir;
		}

		public static string NewDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "iTunMoreTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		/// <summary>
		/// One UI thread serves every test: Mono's Windows Forms hands background work back to the
		/// thread that made the first control.
		/// </summary>
		static App()
		{
			var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>
		/// Starts the window in work folder dir (a new one when null) on library (the sample when
		/// null), runs body, closes it.
		/// </summary>
		public static void Run(Action<App> body, string dir = null, string library = null)
		{
			Exception error = null;
			var done = new ManualResetEventSlim();
			work.Add(() =>
			{
				try
				{
					var app = new App { Dir = dir ?? NewDir() };
					File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "正規化.txt"), Path.Combine(app.Dir, "正規化.txt"), true);
					Environment.CurrentDirectory = app.Dir;
					Environment.SetEnvironmentVariable("ITUNES_LIBRARY", library ?? Path.Combine(Sample, "library.xml"));
					var timer = new System.Windows.Forms.Timer { Interval = 100 };
					timer.Tick += (s, e) => app.AnswerDialogs();
					timer.Start();
					app.Form = new mainForm();
					app.Form.Show();
					Application.DoEvents();
					try { body(app); }
					finally { app.Form.Close(); timer.Stop(); }
				}
				catch (Exception e) { error = e; }
				done.Set();
			});
			done.Wait();
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		void AnswerDialogs()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
			{
				FieldInfo text = f.GetType().GetField("msgbox_text", Any);
				Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
				f.DialogResult = Answer;
			}
		}

		public T Get<T>(string name) => (T)typeof(mainForm).GetField(name, Any).GetValue(Form);

		public object Call(string method, params object[] args) => typeof(mainForm).GetMethod(method, Any).Invoke(Form, args);

		public iTunMorLib Lib => Get<iTunMorLib>("moreLib");
		public DataTable Songs => Get<DataTable>("songTable");
		public DataTable Mna => Get<DataTable>("mnaTable");

		public void Set(string control, string text) => Get<Control>(control).Text = text;

		/// <summary>Brings the control's tab to the front, clicks it and waits for the work it starts.</summary>
		public void Click(string button)
		{
			var b = Get<Control>(button);
			for (Control c = b; c != null; c = c.Parent)
				if (c is TabPage)
					Get<TabControl>("tabTask").SelectedTab = (TabPage)c;
			Application.DoEvents();
			((IButtonControl)b).PerformClick();
			Wait();
		}

		public void Menu(string item)
		{
			Get<ToolStripMenuItem>(item).PerformClick();
			Wait();
		}

		public void Wait(Func<bool> done = null)
		{
			var workers = typeof(mainForm).GetFields(Any).Where(f => f.FieldType == typeof(BackgroundWorker))
				.Select(f => (BackgroundWorker)f.GetValue(Form)).ToList();
			DateTime end = DateTime.Now.AddSeconds(30);
			while (workers.Any(w => w.IsBusy) || (done != null && !done()))
			{
				Assert.True(DateTime.Now < end, "timed out: " + Get<ToolStripStatusLabel>("statusLabel").Text + " busy=" + string.Join(",", workers.Select(w => w.IsBusy)));
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Application.DoEvents();
		}

		/// <summary>Tag search on the first tab: tag label, text, full match or part.</summary>
		public void Search(string tag, string text, bool full = false)
		{
			Get<ComboBox>("cmbSrchTag").SelectedItem = tag;
			Set("txtPLSerch", text);
			Get<RadioButton>(full ? "radFulMch" : "radHalfMch").Checked = true;
			Click("btnSerch");
		}

		/// <summary>A left click on a playlist of lstPList.</summary>
		public void ShowPlaylist(string name)
		{
			var list = Get<ListBox>("lstPList");
			list.SelectedItem = name;
			Call("lstPList_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
		}

		public void Select(string grid, int row)
		{
			var dgv = Get<DataGridView>(grid);
			dgv.ClearSelection();
			dgv.Rows[row].Selected = true;
		}

		public int Row(DataTable table, string column, string value) => table.Rows.IndexOf(table.Rows.Cast<DataRow>().Single(r => r[column].ToString() == value));

		public List<string> Column(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();

		/// <summary>One tag of every track of a 1-based track collection, in order.</summary>
		public static List<string> Tags(IITTrackCollection tracks, Func<IITTrack, string> tag) =>
			Enumerable.Range(1, tracks.Count).Select(i => tag(tracks[i])).ToList();

		public List<string> Playlist(string name) => Tags(Lib.UserPList.Find(p => p.Name == name).Tracks, t => t.Name);

		/// <summary>
		/// Puts a folder first on PATH whose EXPLORER.EXE runs the stand-in stubs/EXPLORER.EXE with
		/// its output in the returned log file.
		/// </summary>
		public static string Explorer()
		{
			string dir = NewDir(), log = Path.Combine(dir, "explorer.log");
			File.WriteAllText(Path.Combine(dir, "EXPLORER.EXE"),
				"#!/bin/sh\nexec \"" + Path.Combine(Root, "stubs", "EXPLORER.EXE") + "\" \"$@\" > \"" + log + "\"\n");
			Process.Start("chmod", "+x " + Path.Combine(dir, "EXPLORER.EXE")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
			return log;
		}

		/// <summary>一覧印刷 through a preview controller: the pages it printed.</summary>
		public static int PrintedPages(App app)
		{
			var controller = new PreviewPrintController();
			app.Get<PrintDocument>("printDoc").PrintController = controller;
			app.Menu("一覧印刷ToolStripMenuItem");
			return controller.GetPreviewPageInfo().Length;
		}
	}
}
