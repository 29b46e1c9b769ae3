/*
 * Checks LayoutHelper on plain controls with chosen bounds and margins, and pins each position,
 * width or font size to numbers worked from those inputs. The font test restores the culture it
 * changes.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using App.Interop;
using Xunit;
namespace App.Tests
{
	public class LayoutHelperTests
	{
		/// <summary>
		/// This empty subclass shows that hosted items deriving from ToolStripComboBox are scaled
		/// too.
		/// </summary>
		private class DerivedComboBox : ToolStripComboBox
		{
		}

		private static Font LocalizedFont(string culture)
		{
			CultureInfo saved = Application.CurrentCulture;
			Application.CurrentCulture = new CultureInfo(culture);
			try
			{
				Form form = new Form { Font = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold) };
				LayoutHelper.ApplyLocalizedFont(form);
				return form.Font;
			}
			finally
			{
				// The culture is restored in finally, so a failing call cannot leave it changed
				// for later tests.
				Application.CurrentCulture = saved;
			}
		}

		[Fact]
		public void ApplyLocalizedFontAsksForOneFontForJapaneseAndAnotherElse()
		{
			Font japanese = LocalizedFont("ja-JP");
			Font other = LocalizedFont("en-US");
			Assert.NotEqual(japanese.OriginalFontName, other.OriginalFontName);
			Assert.Equal(11f, japanese.Size);
			Assert.Equal(11f, other.Size);
			Assert.True(japanese.Bold && other.Bold);
		}

		[Fact]
		public void PlaceToRightOfAndBelowUseSpacingOrMargins()
		{
			Control anchor = new Control { Bounds = new Rectangle(20, 10, 100, 30), Margin = new Padding(1, 2, 4, 5) };
			Control target = new Control { Top = 50, Margin = new Padding(7, 8, 1, 1) };
			// The target goes 6 past the anchor's right edge, 20 + 100 + 6 = 126, and keeps its
			// Top of 50.
			LayoutHelper.PlaceToRightOf(anchor, target, 6);
			Assert.Equal(new Point(126, 50), target.Location);
			// The target keeps its Left of 126 and its Top becomes the anchor's bottom plus 6, 10
			// + 30 + 6 = 46.
			LayoutHelper.PlaceBelow(anchor, target, 6);
			Assert.Equal(new Point(126, 46), target.Location);
			// Margins replace the spacing: 120 + 4 + 7 = 131 across, and 40 + 5 + 8 = 53 down.
			LayoutHelper.PlaceToRightOf(anchor, target, -1);
			LayoutHelper.PlaceBelow(anchor, target, -1);
			Assert.Equal(new Point(131, 53), target.Location);
		}

		[Fact]
		public void PlaceGroupToRightSharesOneXPastTheRightmostAnchor()
		{
			Control[] anchors = { new Control { Left = 20, Width = 100, Margin = new Padding(4) }, new Control { Left = 10, Width = 150, Margin = new Padding(2) } };
			Control[] targets = { new Control { Top = 5, Margin = new Padding(1) }, new Control { Top = 40, Margin = new Padding(3) } };
			// The anchors end at 120 and 160, so both targets share x = 166 and keep their own
			// Tops.
			LayoutHelper.PlaceGroupToRight(anchors, targets, 6);
			Assert.Equal(new Point(166, 5), targets[0].Location);
			Assert.Equal(new Point(166, 40), targets[1].Location);
			LayoutHelper.PlaceGroupToRight(anchors, targets, -1);
			Assert.Equal(167, targets[1].Left);
			// With no anchors, the shared x is 0 rather than the spacing.
			LayoutHelper.PlaceGroupToRight(new Control[0], targets, 6);
			Assert.Equal(0, targets[0].Left);
		}

		[Fact]
		public void FitDropDownWidthTakesWidestItemAndScrollBar()
		{
			ComboBox comboBox = new ComboBox { MaxDropDownItems = 2 };
			LayoutHelper.FitDropDownWidth(comboBox);
			Assert.Equal(5, comboBox.DropDownWidth);
			comboBox.Items.AddRange(new object[] { "a", "a much longer item" });
			int width = TextRenderer.MeasureText("a much longer item", comboBox.Font).Width + 5;
			LayoutHelper.FitDropDownWidth(comboBox);
			Assert.Equal(width, comboBox.DropDownWidth);
			// A third item exceeds MaxDropDownItems of 2, which adds the scroll bar width.
			comboBox.Items.Add("b");
			LayoutHelper.FitDropDownWidth(comboBox);
			Assert.Equal(width + SystemInformation.VerticalScrollBarWidth, comboBox.DropDownWidth);
		}

		[Fact]
		public void ScaleMenuFontsScalesMenuAndHostedItemsWithSubclasses()
		{
			ContextMenuStrip menu = new ContextMenuStrip { Font = new Font(FontFamily.GenericSansSerif, 9f) };
			ToolStripComboBox comboBox = new DerivedComboBox { Font = menu.Font };
			ToolStripTextBox textBox = new ToolStripTextBox { Font = new Font(menu.Font.FontFamily, 10f) };
			menu.Items.AddRange(new ToolStripItem[] { comboBox, textBox });
			// At 192 DPI the 9-point fonts become 18 and the 10-point font becomes 20.
			LayoutHelper.ScaleMenuFonts(menu, 192f);
			Assert.Equal(18f, menu.Font.Size);
			Assert.Equal(18f, comboBox.Font.Size);
			Assert.Equal(20f, textBox.Font.Size);
		}
	}
}
