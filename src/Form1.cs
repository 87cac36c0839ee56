/*
 * Builds the main window with one menu per game and a Tools menu. Each menu item runs one job on a
 * game object made for that click, then opens the job's text reports in Notepad where they exist.
 * game_menu adds the items shared by all seven game menus, given a factory for the game, and some
 * menus then get extra items through item. The click handler calls the job directly, so the window
 * does not respond until the job returns.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
	// The main window: a menu per game, each item runs one job on a fresh game object.
	public class Form1 : Form
	{
		public MenuStrip menuStrip1;

		public Form1()
		{
			Text = "Lottery Analyzer Expert";
			ClientSize = new Size(900, 420);
			menuStrip1 = new MenuStrip();
			MainMenuStrip = menuStrip1;
			Controls.Add(menuStrip1);

			// Menus appear on the strip in the order game_menu is called; items added here come
			// after the shared ones.
			ToolStripMenuItem ej = game_menu("EuroJackpot", () => new EuroJackpot(this), EuroJackpot.RNG_LIMIT, true);
			item(ej, "Check for updates", () => new EuroJackpot(this).check_for_updates());
			item(ej, "Probability", () => { var g = new EuroJackpot(this); g.probability(); g.probability_output(); notepad(EuroJackpot.appPath + "\\powerballprobability.txt"); });
			item(ej, "Random combinations", () => { new EuroJackpot(this).combos_random(); notepad(EuroJackpot.appPath + "\\powerballcombosrandomall.txt"); });

			ToolStripMenuItem em = game_menu("EuroMillions", () => new EuroMillions(this), EuroMillions.RNG_LIMIT, true);
			item(em, "Check for updates", () => new EuroMillions(this).check_for_updates());
			item(em, "Probability", () => { var g = new EuroMillions(this); g.probability(); g.probability_output(); notepad(EuroMillions.appPath + "\\powerballprobability.txt"); });
			item(em, "Random combinations", () => { new EuroMillions(this).combos_random(); notepad(EuroMillions.appPath + "\\powerballcombosrandomall.txt"); });

			// Lucky For Life, Mega Millions and Oz Lotto get only the shared items.
			game_menu("Lucky For Life", () => new LuckyForLife(this), LuckyForLife.RNG_LIMIT, true);

			// Passing false makes Numbers analysis skip the extra-ball step for this menu; it also
			// gets no Random combinations item.
			ToolStripMenuItem ms = game_menu("Mega Sena", () => new MegaSena(this), MegaSena.RNG_LIMIT, false);
			item(ms, "Check for updates", () => new MegaSena(this).check_for_updates());
			item(ms, "Probability", () => { var g = new MegaSena(this); g.probability(); g.probability_output(); notepad(MegaSena.appPath + "\\PB_probability.txt"); });

			game_menu("Mega Millions", () => new Megamillions(this), Megamillions.RNG_LIMIT, true);

			game_menu("Oz Lotto", () => new OzLotto(this), OzLotto.RNG_LIMIT, true);

			ToolStripMenuItem pb = game_menu("Powerball", () => new Powerball(this), Powerball.RNG_LIMIT, true);
			item(pb, "Check for updates", () => new Powerball(this).check_for_updates());
			item(pb, "Probability", () => { var g = new Powerball(this); g.probability(); g.probability_output(); notepad(Powerball.appPath + "\\PB_probability.txt"); });
			// Unlike the other Random combinations items, this one opens its report under the
			// game's outputFolderGame rather than appPath.
			item(pb, "Random combinations", () => { var g = new Powerball(this); g.combos_random(); notepad(g.outputFolderGame + "combosrandomall.txt"); });

			ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
			menuStrip1.Items.Add(tools);
			// Both conversions run on an EuroMillions object.
			item(tools, "Convert EuroJackpot results file", () => new EuroMillions(this).process_ej());
			item(tools, "Convert EuroMillions results file", () => new EuroMillions(this).process_em());
		}

		// The items every game's menu has; game() makes a fresh game object for each click.
		private ToolStripMenuItem game_menu(string title, Func<dynamic> game, int rng_limit, bool xball)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(title);
			menuStrip1.Items.Add(menu);
			// game() runs on every click, so no job sees the object of an earlier one. The object
			// is dynamic, so each method name is bound at click time, and a game class lacking one
			// throws then rather than at build time.
			item(menu, "Update numbers", () => game().update());
			item(menu, "Open input file", () => game().open_input_file());
			item(menu, "Last draw", () => game().dates());
			item(menu, "Sort numbers", () =>
			{
				dynamic g = game();
				// A positive d is the number of draws to sort; zero or less skips both the sort
				// and its output.
				int d = g.sort_input_validate();
				if (d > 0)
				{
					g.sort(d);
					g.outputsort();
				}
			});
			item(menu, "Matches", () => game().matches());
			item(menu, "Check my numbers", () => game().check_matches());
			item(menu, "Check matches history", () =>
			{
				dynamic g = game();
				// History and its output run on the same object, and the report opens only if the
				// output step wrote it.
				g.check_matches_history();
				g.check_matches_history_output();
				notepad(g.outputFolderGame + "checkmatcheshistory.txt");
			});
			item(menu, "Numbers analysis", () =>
			{
				dynamic g = game();
				// The three analysis steps run in this order on one object before their three
				// reports are opened.
				g.analysisnums();
				g.analysisnumsrank(true);
				g.analysisnumsrankavg();
				notepad(g.outputFolderGame + "numbersanalysis.txt");
				notepad(g.outputFolderGame + "numbersranks.txt");
				notepad(g.outputFolderGame + "numbersranksaverages.txt");
				// xball is fixed for the menu when it is built; when set, the extra-ball analysis
				// also runs and its report opens.
				if (xball)
				{
					g.analysisxball();
					notepad(g.outputFolderGame + "gameballanalysis.txt");
				}
			});
			item(menu, "Best combinations: rank averages", () => { dynamic g = game(); g.combos_2(); notepad(g.outputFolderGame + "combos_averages.txt"); });
			item(menu, "Best combinations: predicted ranks", () => { dynamic g = game(); g.combos_3(); notepad(g.outputFolderGame + "combos_predict.txt"); });
			item(menu, "Best combinations: random sets", () => { dynamic g = game(); g.combos_4(); notepad(g.outputFolderGame + "combos_random.txt"); });
			item(menu, "Best combinations: averages less offset", () => { dynamic g = game(); g.combos_5(); notepad(g.outputFolderGame + "combos_offset.txt"); });
			item(menu, "All combinations", () => game().combos_all_mod());
			item(menu, "Random analysis", () => game().random_analyze2());
			item(menu, "Random numbers study", () =>
			{
				dynamic g = game();
				string path = g.outputFolderGame + "randomnumbers.txt";
				// Deleting the report first means notepad finds a file only if these runs write it
				// again.
				File.Delete(path);
				// Four runs of growing size, the last using the game's RNG_LIMIT; each run calls
				// generate, sort and output with the same n.
				foreach (int n in new int[] { 2000, 20000, 200000, rng_limit })
				{
					g.random_generator(n);
					g.random_generator_sort(n);
					g.random_generator_output(n);
				}
				notepad(path);
			});
			return menu;
		}

		private void item(ToolStripMenuItem menu, string text, Action job)
		{
			// The job becomes the new item's click handler; the sender and event arguments are
			// ignored.
			menu.DropDownItems.Add(text, null, (sender, e) => job());
		}

		private void notepad(string path)
		{
			// A report the job did not write is skipped without any message.
			if (File.Exists(path))
			{
				Process.Start("Notepad.exe", path);
			}
		}
	}
}
