using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Lottery_C_Sharp.Tests
{
	// Runs the main window on its own thread, clicks its menu items, and answers the message
	// boxes and dialogs a job shows, in order: a string clicks that button, an Action<Form> fills
	// the form. A message box with only an OK button is pressed without an answer.
	public static class Ui
	{
		public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		public static readonly string Web = Path.Combine(Home, "web");
		public static readonly List<string> Messages = new List<string>();
		private static Form1 form1;
		private static Queue<object> answers;
		private static string failure;

		// Starts the web stand-in and the main window, once.
		private static void Start()
		{
			if (form1 != null)
			{
				return;
			}
			Directory.CreateDirectory(Web);
			Process server = Process.Start(new ProcessStartInfo("web_server.py", "\"" + Web + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.StandardOutput.ReadLine());
			AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
			ManualResetEvent ready = new ManualResetEvent(false);
			Thread thread = new Thread(() =>
			{
				form1 = new Form1();
				form1.Load += (s, e) => ready.Set();
				Application.Run(form1);
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
			new Thread(Answer) { IsBackground = true }.Start();
		}

		public static string Game(string folder)
		{
			return Path.Combine(Home, "Lottery Analyzer Expert American", "Results Files", folder);
		}

		public static string Input(string file)
		{
			return Path.Combine(Home, "Lottery Analyzer Expert American", "Input Files", file);
		}

		// Clicks menu > item and waits until the job ends; fails when an answer is missing or left over.
		public static void Run(string menu, string item, params object[] replies)
		{
			Start();
			Messages.Clear();
			failure = null;
			answers = new Queue<object>(replies);
			ToolStripMenuItem top = form1.menuStrip1.Items.Cast<ToolStripMenuItem>().First(m => m.Text == menu);
			ToolStripItem click = top.DropDownItems.Cast<ToolStripItem>().First(m => m.Text == item);
			IAsyncResult done = form1.BeginInvoke((Action)(() => click.PerformClick()));
			if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(3)))
			{
				throw new TimeoutException(item + " did not end; messages: " + string.Join(" | ", Messages));
			}
			form1.EndInvoke(done);
			if (failure != null || answers.Count > 0)
			{
				throw new Exception((failure ?? answers.Count + " answers left over") + "; messages: " + string.Join(" | ", Messages));
			}
		}

		// Fills a dialog's text boxes and chooses in its list boxes, by field name, and presses OK.
		public static Action<Form> Fill(params string[] names_and_texts)
		{
			return f =>
			{
				for (int i = 0; i < names_and_texts.Length; i += 2)
				{
					Control c = (Control)f.GetType().GetField(names_and_texts[i]).GetValue(f);
					if (c is ListBox)
					{
						((ListBox)c).SelectedItem = names_and_texts[i + 1];
					}
					else
					{
						c.Text = names_and_texts[i + 1];
					}
				}
				f.DialogResult = DialogResult.OK;
			};
		}

		// Types a path into a file dialog and presses Open or Save.
		public static Action<Form> File_name(string path)
		{
			return f =>
			{
				All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
				All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
			};
		}

		// The whole numbers of each line of a result file that starts with one.
		public static int[][] Rows(string path)
		{
			int n;
			return File.ReadLines(path).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				.Where(t => t.Length > 0 && int.TryParse(t[0], out n))
				.Select(t => t.Where(w => int.TryParse(w, out n)).Select(int.Parse).ToArray()).ToArray();
		}

		// The main numbers of each draw of a numbers file.
		public static int[][] Draws(string path, int count)
		{
			return File.ReadLines(path).Skip(1).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(2).Take(count).Select(int.Parse).ToArray()).ToArray();
		}

		// Rows of (set, n numbers, highest match, times): no row repeats a number, no two share more than condition numbers,
		// the matches are those of the draws, and the rows are in order of highest match, times, numbers.
		public static void Trimmed_and_sorted(int[][] rows, int n, int condition, int[][] draws)
		{
			Xunit.Assert.NotEmpty(rows);
			for (int i = 0; i < rows.Length; i++)
			{
				int[] set = rows[i].Skip(1).Take(n).ToArray();
				Xunit.Assert.True(set.Distinct().Count() == n, "row " + i + " repeats a number");
				for (int j = 0; j < i; j++)
				{
					Xunit.Assert.True(set.Intersect(rows[j].Skip(1).Take(n)).Count() <= condition, "rows " + j + " and " + i + " share too many numbers");
				}
				int[] found = draws.Select(d => d.Intersect(set).Count()).ToArray();
				Xunit.Assert.Equal(new[] { found.Max(), found.Count(f => f == found.Max()) }, new[] { rows[i][n + 1], rows[i][n + 2] });
				if (i > 0)
				{
					int[] key = new[] { rows[i][n + 1], rows[i][n + 2] }.Concat(set).ToArray();
					int[] before = new[] { rows[i - 1][n + 1], rows[i - 1][n + 2] }.Concat(rows[i - 1].Skip(1).Take(n)).ToArray();
					Xunit.Assert.True(Compare(before, key) <= 0, "rows " + (i - 1) + " and " + i + " are out of order");
				}
			}
		}

		private static int Compare(int[] a, int[] b)
		{
			return a.Zip(b, (x, y) => x.CompareTo(y)).FirstOrDefault(c => c != 0);
		}

		private static void Answer()
		{
			HashSet<Form> answered = new HashSet<Form>();
			while (true)
			{
				Thread.Sleep(100);
				answered.RemoveWhere(f => !f.Visible);
				Form[] forms;
				try
				{
					forms = Application.OpenForms.Cast<Form>().ToArray();
				}
				catch (InvalidOperationException)
				{
					continue;
				}
				foreach (Form f in forms.Where(f => f.Modal && f.Visible && !answered.Contains(f)))
				{
					answered.Add(f);
					f.BeginInvoke((Action)(() => Reply(f)));
				}
			}
		}

		private static void Reply(Form f)
		{
			FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			Messages.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
			Button[] buttons = All(f).OfType<Button>().ToArray();
			if (text != null && buttons.Length == 1)
			{
				buttons[0].PerformClick();
				return;
			}
			object answer = answers.Count > 0 ? answers.Dequeue() : null;
			if (answer is string)
			{
				Button button = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == (string)answer);
				if (button != null)
				{
					button.PerformClick();
					return;
				}
			}
			else if (answer is Action<Form>)
			{
				try
				{
					((Action<Form>)answer)(f);
					return;
				}
				catch (Exception e)
				{
					failure = failure ?? e.ToString();
				}
			}
			failure = failure ?? "no answer " + answer + " for " + Messages.Last();
			f.DialogResult = DialogResult.Cancel;
		}

		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in All(c))
				{
					yield return child;
				}
			}
		}
	}
}
