/*
 * Moves Windows Forms controls next to anchor controls, sizes a combo box drop-down to fit its
 * widest item, swaps a form's font family by culture, and rescales a context menu's fonts for a
 * given DPI. In the placement methods, a spacing of -1 means the gap is the sum of the facing
 * margins. Otherwise the given value is used as is. Only one coordinate of a target changes and
 * the other is kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace App.Interop
{
	internal class LayoutHelper
	{
		internal static void ApplyLocalizedFont(Form form)
		{
			// The first branch runs only when the current culture's LCID is 1041; every other
			// culture takes the else branch.
			if (Application.CurrentCulture.LCID == 1041)
			{
				if (form.Font.FontFamily.Name != StringDecoder.DecodeLookupUtf8(new byte[]
				{
					126,
					94,
					39,
					63,
					10,
					62,
					40,
					61,
					60,
					62,
					33,
					95,
					63,
					37,
					38,
					10,
					125,
					34,
					93,
					13
				}))
				{
					// The new Font reuses the old size and style, so only the family changes.
					form.Font = new Font(StringDecoder.DecodeLookupUtf8(new byte[]
					{
						124,
						34,
						63,
						35,
						63,
						41,
						32,
						38,
						59,
						41,
						13,
						94,
						125,
						63,
						9
					}), form.Font.Size, form.Font.Style);
				}
			}
			else if (form.Font.FontFamily.Name != StringDecoder.DecodeLookupUtf8(new byte[]
			{
				125,
				59,
				63,
				35,
				60,
				40,
				40,
				94,
				93,
				96,
				125,
				33,
				63
			}))
			{
				form.Font = new Font(StringDecoder.DecodeLookupUtf8(new byte[]
				{
					125,
					59,
					63,
					35,
					60,
					40,
					40,
					94,
					93,
					96,
					125,
					33,
					63
				}), form.Font.Size, form.Font.Style);
			}
		}

		internal static void PlaceGroupToRight(Control[] anchors, Control[] targets, int spacing)
		{
			int x = 0;
			if (spacing == -1)
			{
				// With -1, the gap is the largest anchor right margin plus the largest target left
				// margin; for example, right margins 3 and 6 with left margin 4 give 10.
				int rightMargin = 0;
				int leftMargin = 0;
				for (int i = 0; i < anchors.Length; i++)
				{
					rightMargin = Math.Max(anchors[i].Margin.Right, rightMargin);
				}
				for (int i = 0; i < targets.Length; i++)
				{
					leftMargin = Math.Max(targets[i].Margin.Left, leftMargin);
				}
				spacing = rightMargin + leftMargin;
			}
			// All targets line up past the rightmost anchor edge; with no anchors, x stays 0.
			for (int i = 0; i < anchors.Length; i++)
			{
				x = Math.Max(anchors[i].Location.X + anchors[i].Width + spacing, x);
			}
			for (int i = 0; i < targets.Length; i++)
			{
				targets[i].Location = new Point(x, targets[i].Location.Y);
			}
		}

		internal static void PlaceToRightOf(Control anchor, Control target, int spacing)
		{
			if (spacing == -1)
			{
				spacing = anchor.Margin.Right + target.Margin.Left;
			}
			// For example, an anchor at X 10 with width 50 and margins 3 and 3 puts the target at
			// X 66.
			target.Location = new Point(anchor.Location.X + anchor.Width + spacing, target.Location.Y);
		}

		internal static void PlaceBelow(Control anchor, Control target, int spacing)
		{
			if (spacing == -1)
			{
				spacing = anchor.Margin.Bottom + target.Margin.Top;
			}
			target.Location = new Point(target.Location.X, anchor.Location.Y + anchor.Height + spacing);
		}

		internal static void FitDropDownWidth(ComboBox comboBox)
		{
			int width = 0;
			// Each item is measured through ToString with the combo's own font; an empty list
			// leaves width 0, so the result is 5.
			for (int i = 0; i < comboBox.Items.Count; i++)
			{
				Size size = TextRenderer.MeasureText(comboBox.Items[i].ToString(), comboBox.Font);
				if (width < size.Width)
				{
					width = size.Width;
				}
			}
			// The scroll bar width is added only when the item count exceeds MaxDropDownItems.
			if (comboBox.Items.Count > comboBox.MaxDropDownItems)
			{
				width += SystemInformation.VerticalScrollBarWidth;
			}
			comboBox.DropDownWidth = width + 5;
		}

		internal static void ScaleMenuFonts(ContextMenuStrip menu, float dpi)
		{
			// BaseDpi cancels, so the new size is size * dpi / DesignDpi; for example, size 9 with
			// dpi equal to DesignDpi stays 9.
			float size = menu.Font.Size * (ScaleFactors.BaseDpi / ScaleFactors.DesignDpi);
			float scale = dpi / ScaleFactors.BaseDpi;
			menu.Font = new Font(menu.Font.FontFamily, size * scale, menu.Font.Style);
			foreach (ToolStripItem toolStripItem in menu.Items)
			{
				// These hosted item types, subclasses included, get their own font resized.
				if (toolStripItem is ToolStripComboBox || toolStripItem is ToolStripTextBox)
				{
					// Each item uses the same formula as the menu, starting from its own font
					// size.
					size = toolStripItem.Font.Size * (ScaleFactors.BaseDpi / ScaleFactors.DesignDpi);
					scale = dpi / ScaleFactors.BaseDpi;
					toolStripItem.Font = new Font(toolStripItem.Font.FontFamily, size * scale, toolStripItem.Font.Style);
				}
			}
		}
	}
}
