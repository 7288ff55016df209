using EvvoDex.Core.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace EvvoDex.Core.Parts.Text
{
	/// <summary>
	/// 文字列を枠の中に配置し、字形の輪郭を作成します。
	/// </summary>
	/// <remarks>
	/// Layout rules, all in the part's unit:
	/// - The font size is converted from the font's unit (Dot: dots at Drawing.Instance.DpiX).
	///   A line is as high as the font's line spacing; a character advances by its typographic
	///   width (horizontal) or by one em (vertical, upright characters centred in the column).
	/// - Lines are the text's own lines (CR, LF or CRLF); with Wrap they are also broken where the
	///   next character would pass the frame, after the last space of the line if it has one.
	/// - CharacterSpacing goes between the characters of a line and LineSpacing between lines.
	/// - TextAlignment places each line along the line direction; Justify spreads the characters
	///   of every line over the whole width (a one-character line is centred). LineAlignment
	///   places the block of lines across it (vertical text: Top is the right edge).
	/// - StretchX/StretchY scale the whole layout, so a 200 % text wraps at half the number of
	///   characters, while the spacings keep their size.
	/// Underline and strikeout are separate rectangles, so they never cancel the glyphs' winding.
	/// </remarks>
	internal static class TextLayout
	{
		private static readonly object _measureLock = new object();
		private static Graphics _measureGraphics;
		private static StringFormat _measureFormat;

		/// <summary>
		/// 測定する書体の大きさ（ピクセル）です。
		/// </summary>
		private const float MeasureSize = 100f;

		private class Glyph
		{
			public string Text;
			public double Advance;
			public double Width;
			public bool IsSpace;
		}

		private class Line
		{
			public readonly List<Glyph> Glyphs = new List<Glyph>();

			public double GetLength(double spacing)
			{
				double length = 0.0;
				foreach (Glyph glyph in Glyphs) { length += glyph.Advance; }
				return Glyphs.Count > 1 ? length + spacing * (Glyphs.Count - 1) : length;
			}
		}

		/// <summary>
		/// 文字列の字形と、下線・取り消し線の輪郭を部品の単位系で作成します。呼び出し側で破棄します。
		/// </summary>
		internal static GraphicsPath CreatePath(string text, TextFont font, TextFrame frame, UnitType unit, RectD bounds, out GraphicsPath decorations)
		{
			GraphicsPath glyphs = new GraphicsPath(FillMode.Winding);
			decorations = new GraphicsPath(FillMode.Winding);

			double emSize = UnitTypeConverter.ToValue(unit, font.Unit, font.Size);
			double scaleX = font.StretchX / 100.0;
			double scaleY = font.StretchY / 100.0;
			if (string.IsNullOrEmpty(text) || emSize <= 0 || scaleX <= 0 || scaleY <= 0) { return glyphs; }

			// 行の方向（inline）と行を重ねる方向（block）で配置し、最後に縦横へ写す
			bool vertical = frame.Direction == TextDirection.TopToBottom;
			double inlineScale = vertical ? scaleY : scaleX;
			double blockScale = vertical ? scaleX : scaleY;
			double inlineExtent = (vertical ? bounds.Height : bounds.Width) / inlineScale;
			double blockExtent = (vertical ? bounds.Width : bounds.Height) / blockScale;
			double charSpacing = UnitTypeConverter.ToValue(unit, frame.SpaceUnit, frame.CharacterSpacing) / inlineScale;
			double lineSpacing = UnitTypeConverter.ToValue(unit, frame.SpaceUnit, frame.LineSpacing) / blockScale;

			using (FontFamily family = font.CreateFamily())
			{
				System.Drawing.FontStyle style = font.GetGlyphStyle(family);
				double emHeight = family.GetEmHeight(style);
				double lineHeight = emSize * family.GetLineSpacing(style) / emHeight;
				double ascent = emSize * family.GetCellAscent(style) / emHeight;

				List<Line> lines = BreakLines(text, family, style, emSize, vertical, inlineExtent, charSpacing, frame.Wrapping == TextWrapping.Wrap);

				double total = lines.Count * lineHeight + (lines.Count - 1) * lineSpacing;
				double block = Align((int)frame.LineAlignment, blockExtent, total);
				StringFormat format = StringFormat.GenericTypographic;

				foreach (Line line in lines)
				{
					double length = line.GetLength(charSpacing);
					double gap = charSpacing;
					double position;
					if (frame.TextAlignment == TextAlignment.Justify && line.Glyphs.Count > 1 && length < inlineExtent)
					{
						gap += (inlineExtent - length) / (line.Glyphs.Count - 1);
						position = 0.0;
						length = inlineExtent;
					}
					else
					{
						position = Align(frame.TextAlignment == TextAlignment.Justify ? 1 : (int)frame.TextAlignment, inlineExtent, length);
					}
					double start = position;

					foreach (Glyph glyph in line.Glyphs)
					{
						PointF origin = vertical
							? new PointF((float)(blockExtent - block - lineHeight + (lineHeight - glyph.Width) / 2), (float)(position + (emSize - lineHeight) / 2))
							: new PointF((float)position, (float)block);
						if (!glyph.IsSpace) { glyphs.AddString(glyph.Text, family, (int)style, (float)emSize, origin, format); }
						position += glyph.Advance + gap;
					}

					double thickness = emSize / 20;
					if ((font.Style & Common.FontStyle.Underline) != 0)
					{
						AddBar(decorations, vertical, blockExtent, start, length, block + ascent + emSize / 10, thickness);
					}
					if ((font.Style & Common.FontStyle.Strikeout) != 0)
					{
						AddBar(decorations, vertical, blockExtent, start, length, block + ascent - emSize * 0.3, thickness);
					}
					block += lineHeight + lineSpacing;
				}
			}

			using (Matrix matrix = new Matrix((float)scaleX, 0, 0, (float)scaleY, (float)bounds.X, (float)bounds.Y))
			{
				glyphs.Transform(matrix);
				decorations.Transform(matrix);
			}
			return glyphs;
		}

		/// <summary>
		/// 揃え方（0: 先頭、1: 中央、2: 末尾）による開始位置を返します。
		/// </summary>
		private static double Align(int alignment, double extent, double length)
		{
			switch (alignment)
			{
				case 1: return (extent - length) / 2;
				case 2: return extent - length;
				default: return 0.0;
			}
		}

		/// <summary>
		/// 行の方向に沿った線（下線・取り消し線）を追加します。
		/// </summary>
		private static void AddBar(GraphicsPath path, bool vertical, double blockExtent, double start, double length, double offset, double thickness)
		{
			if (length <= 0) { return; }
			if (vertical)
			{
				path.AddRectangle(new RectangleF((float)(blockExtent - offset - thickness), (float)start, (float)thickness, (float)length));
			}
			else
			{
				path.AddRectangle(new RectangleF((float)start, (float)offset, (float)length, (float)thickness));
			}
		}

		/// <summary>
		/// 文字列を行に分けます。折り返す時は、枠を越える文字の前（行に空白があれば最後の空白の後）で分けます。
		/// </summary>
		private static List<Line> BreakLines(string text, FontFamily family, System.Drawing.FontStyle style, double emSize, bool vertical, double extent, double spacing, bool wrap)
		{
			List<Line> lines = new List<Line>();
			using (System.Drawing.Font measureFont = new System.Drawing.Font(family, MeasureSize, style, GraphicsUnit.Pixel))
			{
				foreach (string paragraph in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
				{
					Line line = new Line();
					bool wrapped = false;
					TextElementEnumerator elements = StringInfo.GetTextElementEnumerator(paragraph);
					while (elements.MoveNext())
					{
						string element = elements.GetTextElement();
						Glyph glyph = new Glyph();
						glyph.Text = element;
						glyph.IsSpace = string.IsNullOrWhiteSpace(element);
						glyph.Width = Measure(element, measureFont) * emSize;
						glyph.Advance = vertical ? emSize : glyph.Width;

						if (wrap && line.Glyphs.Count > 0 && line.GetLength(spacing) + spacing + glyph.Advance > extent)
						{
							int breakAt = line.Glyphs.FindLastIndex(g => g.IsSpace) + 1;
							if (breakAt <= 0 || breakAt >= line.Glyphs.Count) { breakAt = line.Glyphs.Count; }
							Line next = new Line();
							next.Glyphs.AddRange(line.Glyphs.GetRange(breakAt, line.Glyphs.Count - breakAt));
							line.Glyphs.RemoveRange(breakAt, line.Glyphs.Count - breakAt);
							while (line.Glyphs.Count > 0 && line.Glyphs[line.Glyphs.Count - 1].IsSpace) { line.Glyphs.RemoveAt(line.Glyphs.Count - 1); }
							lines.Add(line);
							line = next;
							wrapped = true;
						}
						// 折り返した行の先頭の空白は詰める
						if (wrapped && glyph.IsSpace && line.Glyphs.Count == 0) { continue; }
						line.Glyphs.Add(glyph);
					}
					lines.Add(line);
				}
			}
			return lines;
		}

		/// <summary>
		/// 文字の送り幅を em 単位で測ります。
		/// </summary>
		private static double Measure(string element, System.Drawing.Font font)
		{
			lock (_measureLock)
			{
				if (_measureGraphics == null)
				{
					_measureGraphics = Graphics.FromImage(new Bitmap(1, 1));
					_measureGraphics.PageUnit = GraphicsUnit.Pixel;
					_measureFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
					_measureFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				}
				return _measureGraphics.MeasureString(element, font, PointF.Empty, _measureFormat).Width / MeasureSize;
			}
		}
	}
}
