/*
 * Builds a small sign-up form, arranges its controls with the LayoutHelper calls and prints each
 * result before showing the form. Later calls read positions and sizes set by earlier ones, so the
 * font comes first and rows are placed top to bottom. A spacing of -1 makes each placement use
 * control margins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Interop;
namespace App.Example
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Form form = new Form { Width = 360, ContextMenuStrip = new ContextMenuStrip() };
			// The second label gets only its Left here, and its Top is copied from the second text
			// box once that box is placed.
			Label[] labels = { new Label { Text = "Name:", Location = new Point(12, 12), AutoSize = true }, new Label { Text = "E-mail address:", Left = 12, AutoSize = true } };
			TextBox[] boxes = { new TextBox { Top = 12 }, new TextBox() };
			CheckBox remember = new CheckBox { Text = "Remember me", Left = 12, AutoSize = true }, news = new CheckBox { Text = "Send news", AutoSize = true };
			ComboBox months = new ComboBox { Top = 12 };
			months.Items.AddRange("January February March April May June July August September October November December".Split(' '));
			form.Controls.AddRange(new Control[] { labels[0], labels[1], boxes[0], boxes[1], remember, news, months });
			form.ContextMenuStrip.Items.AddRange(new ToolStripItem[] { new ToolStripMenuItem("Open"), new ToolStripComboBox(), new ToolStripTextBox() });
			// The font is applied before any placement, because AutoSize labels and check boxes
			// resize with the font and the placements read those sizes.
			LayoutHelper.ApplyLocalizedFont(form);
			Console.WriteLine("ApplyLocalizedFont: asked for \"{0}\", size {1}", form.Font.OriginalFontName, form.Font.Size);
			LayoutHelper.PlaceBelow(boxes[0], boxes[1], -1);
			labels[1].Top = boxes[1].Top;
			LayoutHelper.PlaceGroupToRight(labels, boxes, -1);
			Console.WriteLine("PlaceBelow, PlaceGroupToRight: text boxes at {0} and {1}", boxes[0].Location, boxes[1].Location);
			LayoutHelper.PlaceBelow(boxes[1], remember, -1);
			Console.WriteLine("PlaceBelow: first check box at {0}", remember.Location);
			// PlaceToRightOf keeps the target's Top, so the second check box is put on the first
			// one's row beforehand.
			news.Top = remember.Top;
			LayoutHelper.PlaceToRightOf(remember, news, -1);
			Console.WriteLine("PlaceToRightOf: second check box at {0}", news.Location);
			LayoutHelper.PlaceToRightOf(boxes[0], months, -1);
			Console.WriteLine("PlaceToRightOf: combo box at {0}", months.Location);
			LayoutHelper.FitDropDownWidth(months);
			Console.WriteLine("FitDropDownWidth: {0}", months.DropDownWidth);
			LayoutHelper.ScaleMenuFonts(form.ContextMenuStrip, form.CreateGraphics().DpiX);
			Console.WriteLine("ScaleMenuFonts: menu font size {0}", form.ContextMenuStrip.Font.Size);
			Application.Run(form);
		}
	}
}
