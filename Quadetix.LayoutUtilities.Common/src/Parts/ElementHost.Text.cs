/*
 * Presents settings of the element this host wraps as flat properties for a designer, each tagged
 * with an element type, a category, a description and sometimes a display name or editor. Every
 * accessor looks up the model when called and touches one value on it, so nothing is cached here.
 * The model is reached either by casting ElementParts to FrameBase or through the FieldText and
 * FieldImage accessors. Getters start from a fallback value and return it whenever the lookup or
 * read throws, while setters give up the write; every exception is traced as a warning with event
 * id 0 and never rethrown. Spacing and stroke widths go through PropertyConverter unit conversion,
 * the font is translated to and from System.Drawing.Font, and brush colours are shown as one gray
 * level plus an alpha byte.
 */
namespace Quadetix.LayoutUtilities.Common.Parts
{
	using System;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;

	using EvvoDex.Core.Common;
	using EvvoDex.Core.Parts;
	using EvvoDex.Core.Parts.Frames;

	using Quadetix.LayoutUtilities.Common.Properties;
	using ConfigSettings = EvvoDex.Core.Common.ConfigSettings;
	using Trace = Quadetix.LayoutUtilities.Common.Trace;

	public partial class ElementHost : PartsBase, ICustomTypeDescriptor
	{
		#region Properties

		#region Numbering

		/// <summary>
		/// Numbering suffix stored in the frame's SuffixText. When ElementParts is not a FrameBase,
		/// the as-cast yields null and the member access throws. The warning is then traced, and
		/// the getter answers string.Empty.
		/// </summary>
		[ElementType(ElementTypes.Numbering)]
		[PartsCategory("Numbering")]
		[PartsDescription("SuffixText")]
		public virtual string SuffixText
		{
			get
			{
				string value = string.Empty;

				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					value = frame.SuffixText;
				}
				catch (Exception ex)
				{
					// Any failure is logged at Warning level and swallowed, so callers of this
					// property never see the exception.
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			// The setter has no fallback of its own: if the frame is missing, the assignment
			// throws and is traced, and the suffix keeps its old value.
			set
			{
				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					frame.SuffixText = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Design

		/// <summary>
		/// Reads and writes FrameBase.Text, the same member used by DefaultPath and DefaultCode.
		/// The three differ only in their element-type tag and editor, so writing any one of them
		/// changes what the other two read on the same element. MultilineStringEditor allows
		/// editing the value as several lines.
		/// </summary>
		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("Design")]
		[PartsDescription("DefaultText")]
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		public virtual string DefaultText
		{
			get
			{
				string value = string.Empty;

				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					value = frame.Text;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					frame.Text = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Text Outline

		/// <summary>
		/// Goes through the FieldText accessor rather than a cast. When that lookup or the read
		/// throws, false is reported.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextOutline")]
		[PartsDescription("TextIsOutline")]
		public virtual bool IsOutline
		{
			get
			{
				bool value = false;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.IsOutline;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.IsOutline = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Printer Font

		/// <summary>
		/// Reversal flag of the text field, false on failure. It is stored apart from
		/// PrinterFontReverse, which maps to its own FieldText member.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("Default")]
		[PartsDescription("TextIsReversal")]
		public virtual bool IsReversal
		{
			get
			{
				bool value = false;
				try
				{
					FieldText frame = this.FieldText;
					value = frame.IsReversal;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.IsReversal = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Printer font choice of the text field. FontA is only what a failed read reports, not
		/// necessarily the model's own default.
		/// </summary>
		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("PrinterFont")]
		[PartsDescription("PrinterFont")]
		[DisplayName("Font")]
		public virtual PrinterFont PrinterFont
		{
			get
			{
				PrinterFont value = PrinterFont.FontA;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.PrinterFont;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.PrinterFont = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Bold, Reverse and Underline below follow one pattern: each maps to a single FieldText
		/// member and reports false when it cannot be read.
		/// </summary>
		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("PrinterFont")]
		[PartsDescription("PrinterFontBold")]
		[DisplayName("Bold")]
		public virtual bool PrinterFontBold
		{
			get
			{
				bool value = false;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.PrinterFontBold;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.PrinterFontBold = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("PrinterFont")]
		[PartsDescription("PrinterFontReverse")]
		[DisplayName("Reverse")]
		public virtual bool PrinterFontReverse
		{
			get
			{
				bool value = false;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.PrinterFontReverse;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.PrinterFontReverse = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("PrinterFont")]
		[PartsDescription("PrinterFontUnderline")]
		[DisplayName("Underline")]
		public virtual bool PrinterFontUnderline
		{
			get
			{
				bool value = false;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.PrinterFontUnderline;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.PrinterFontUnderline = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// When the width cannot be read, the configured PrinterFont_Width_Minimum is reported
		/// instead of zero. The setter passes the value straight through, with no range check of
		/// its own.
		/// </summary>
		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("PrinterFont")]
		[PartsDescription("PrinterFontWidth")]
		[DisplayName("Width")]
		public virtual uint PrinterFontWidth
		{
			get
			{
				uint value = Settings.Default.PrinterFont_Width_Minimum;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.PrinterFontWidth;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.PrinterFontWidth = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Same scheme as PrinterFontWidth, using PrinterFont_Height_Minimum as the fallback.
		/// </summary>
		[ElementType(ElementTypes.FieldText)]
		[PartsCategory("PrinterFont")]
		[PartsDescription("PrinterFontHeight")]
		[DisplayName("Height")]
		public virtual uint PrinterFontHeight
		{
			get
			{
				uint value = Settings.Default.PrinterFont_Height_Minimum;

				try
				{
					FieldText frame = this.FieldText;
					value = frame.PrinterFontHeight;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText frame = this.FieldText;
					frame.PrinterFontHeight = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Image

		/// <summary>
		/// Image path, again held in FrameBase.Text; ImageSourceEditor supplies the design-time
		/// editor.
		/// </summary>
		[ElementType(ElementTypes.FieldImage)]
		[PartsCategory("Design")]
		[PartsDescription("DefaultPath")]
		[Editor(typeof(ImageSourceEditor), typeof(UITypeEditor))]
		public virtual string DefaultPath
		{
			get
			{
				string value = string.Empty;

				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					value = frame.Text;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					frame.Text = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Reads two levels deep, FieldImage then its Source. A null at either level lands in the
		/// catch, and Normal is reported.
		/// </summary>
		[PartsCategory("Design")]
		[PartsDescription("ImageSizeMode")]
		[ElementType(ElementTypes.Image)]
		public virtual ImageSourceSizeMode SizeMode
		{
			get
			{
				ImageSourceSizeMode value = ImageSourceSizeMode.Normal;

				try
				{
					FieldImage frame = this.FieldImage;
					value = frame.Source.SizeMode;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldImage frame = this.FieldImage;
					frame.Source.SizeMode = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Frame flag of the image field, false when it cannot be read.
		/// </summary>
		[ElementType(ElementTypes.Image)]
		[PartsCategory("ImageStroke")]
		[PartsDescription("ImageIsFrame")]
		public virtual bool IsFrame
		{
			get
			{
				bool value = false;

				try
				{
					FieldImage frame = this.FieldImage;
					value = frame.IsFrame;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldImage frame = this.FieldImage;
					frame.IsFrame = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Barcode
		/// <summary>
		/// Barcode content, once more kept in FrameBase.Text, so it shares storage with DefaultText
		/// and DefaultPath.
		/// </summary>
		[ElementType(ElementTypes.FieldBarcode)]
		[PartsCategory("Design")]
		[PartsDescription("DefaultCode")]
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		public virtual string DefaultCode
		{
			get
			{
				string value = string.Empty;

				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					value = frame.Text;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FrameBase frame = this.ElementParts as FrameBase;
					frame.Text = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}
		#endregion

		#region Text Frame

		/// <summary>
		/// The text-frame properties below each go FieldText, then its Frame, then one member. A
		/// null at any step is traced, and the getter reports its fallback, here LeftToRight.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFrame")]
		[PartsDescription("TextDirection")]
		public virtual TextDirection TextDirection
		{
			get
			{
				TextDirection value = TextDirection.LeftToRight;

				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					value = frame.Direction;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					frame.Direction = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFrame")]
		[PartsDescription("TextAlignment")]
		public virtual TextAlignment TextAlignment
		{
			get
			{
				// Fallback when the frame cannot be reached; LineAlignment and TextWrapping below
				// use Top and NoWrap the same way.
				TextAlignment value = TextAlignment.Left;

				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					value = frame.TextAlignment;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					frame.TextAlignment = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFrame")]
		[PartsDescription("LineAlignment")]
		public virtual LineAlignment LineAlignment
		{
			get
			{
				LineAlignment value = LineAlignment.Top;

				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					value = frame.LineAlignment;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					frame.LineAlignment = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFrame")]
		[PartsDescription("TextWrapping")]
		public virtual TextWrapping TextWrapping
		{
			get
			{
				TextWrapping value = TextWrapping.NoWrap;

				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					value = frame.Wrapping;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					frame.Wrapping = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Character spacing is shown in display units. The getter converts the stored value using
		/// the frame's SpaceUnit, and the setter converts back to that unit before storing.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFrame")]
		[PartsDescription("CharacterSpacing")]
		public virtual double CharacterSpacing
		{
			get
			{
				double value = 0.0;

				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					value = PropertyConverter.ToDisplayUnit(frame.SpaceUnit, frame.CharacterSpacing);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					// The range check runs on the display-unit value before conversion, so
					// MinimumCharacterSpacing and MaximumCharacterSpacing are display-unit bounds.
					// They are inclusive: a value equal to either bound passes.
					if (value < MinimumCharacterSpacing || value > MaximumCharacterSpacing)
					{
						// Thrown only to reach the catch below: the out-of-range value is traced
						// and discarded, and the stored spacing keeps its old value.
						throw new ArgumentOutOfRangeException();
					}

					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					frame.CharacterSpacing = PropertyConverter.ToSpecifiedUnit(frame.SpaceUnit, value);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Same scheme as CharacterSpacing, using the frame's LineSpacing, SpaceUnit conversion and
		/// the inclusive MinimumLineSpacing and MaximumLineSpacing bounds.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFrame")]
		[PartsDescription("LineSpacing")]
		public virtual double LineSpacing
		{
			get
			{
				double value = 0.0;

				try
				{
					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					value = PropertyConverter.ToDisplayUnit(frame.SpaceUnit, frame.LineSpacing);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					if (value < MinimumLineSpacing || value > MaximumLineSpacing)
					{
						throw new ArgumentOutOfRangeException();
					}

					FieldText text = this.FieldText;
					TextFrame frame = text.Frame;
					frame.LineSpacing = PropertyConverter.ToSpecifiedUnit(frame.SpaceUnit, value);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Text Font

		/// <summary>
		/// Builds a System.Drawing.Font from the model font on every read, so each call returns a
		/// new instance. Null is reported when any step fails.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFont")]
		[PartsDescription("TextFont")]
		[DisplayName("Font")]
		public virtual System.Drawing.Font TextFont
		{
			get
			{
				Font value = null;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					string name = font.Name;
					// Gets a point size from the stored size and its unit, to match the Font
					// constructor below, whose size is in points by default.
					float size = Convert.ToSingle(UnitTypeConverter.ToValue(UnitType.Point, font.Unit, font.Size));
					EvvoDex.Core.Common.FontStyle style = font.Style;
					// Each model style flag is tested on its own and carried over. Flags other
					// than Bold, Italic, Underline and Strikeout are not copied. Example:
					// Bold|Underline in the model gives FontStyle.Bold | FontStyle.Underline.
					System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
					if ((style & EvvoDex.Core.Common.FontStyle.Bold) == EvvoDex.Core.Common.FontStyle.Bold)
					{
						fontStyle |= System.Drawing.FontStyle.Bold;
					}
					if ((style & EvvoDex.Core.Common.FontStyle.Italic) == EvvoDex.Core.Common.FontStyle.Italic)
					{
						fontStyle |= System.Drawing.FontStyle.Italic;
					}
					if ((style & EvvoDex.Core.Common.FontStyle.Underline) == EvvoDex.Core.Common.FontStyle.Underline)
					{
						fontStyle |= System.Drawing.FontStyle.Underline;
					}
					if ((style & EvvoDex.Core.Common.FontStyle.Strikeout) == EvvoDex.Core.Common.FontStyle.Strikeout)
					{
						fontStyle |= System.Drawing.FontStyle.Strikeout;
					}

					value = new Font(name, size, fontStyle);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					// Only point-based fonts are taken. A font in any other GraphicsUnit is
					// ignored without a trace, while a null value throws here and is traced.
					if (value.Unit != GraphicsUnit.Point)
					{
						return;
					}

					FieldText text = this.FieldText;
					TextFont font = text.Font;

					// Name, size and style are all changed inside this BeginUpdate and
					// EndUpdate(true) pair on the model font.
					font.BeginUpdate();

					font.Name = value.Name;
					font.SetFontSize(UnitType.Point, value.SizeInPoints);
					// The style is rebuilt from Default rather than from the old style, so any
					// flag not set on the incoming font is cleared. A regular font therefore
					// removes an earlier Bold.
					EvvoDex.Core.Common.FontStyle style = EvvoDex.Core.Common.FontStyle.Default;
					if (value.Bold)
					{
						style |= EvvoDex.Core.Common.FontStyle.Bold;
					}
					if (value.Italic)
					{
						style |= EvvoDex.Core.Common.FontStyle.Italic;
					}
					if (value.Underline)
					{
						style |= EvvoDex.Core.Common.FontStyle.Underline;
					}
					if (value.Strikeout)
					{
						style |= EvvoDex.Core.Common.FontStyle.Strikeout;
					}
					font.Style = style;

					font.EndUpdate(true);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Horizontal stretch ratio. PropertyConverter.RoundRatio is applied both when reading and
		/// when writing, and 100.0 is reported if the font cannot be reached.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFont")]
		[PartsDescription("TextStretchX")]
		[DisplayName("FontStretchX")]
		public virtual double TextStretchX
		{
			get
			{
				double value = 100.0;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					value = PropertyConverter.RoundRatio(font.StretchX);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					font.StretchX = PropertyConverter.RoundRatio(value);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Vertical counterpart of TextStretchX, with the same rounding on both paths and the same
		/// 100.0 fallback.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFont")]
		[PartsDescription("TextStretchY")]
		[DisplayName("FontStretchY")]
		public virtual double TextStretchY
		{
			get
			{
				double value = 100.0;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					value = PropertyConverter.RoundRatio(font.StretchY);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					font.StretchY = PropertyConverter.RoundRatio(value);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Text Outline

		/// <summary>
		/// Stroke width around the glyphs. It is converted between display units and the stroke's
		/// own Unit like the spacing properties, with ConfigSettings.Pen.DefaultWidth as the
		/// fallback.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextOutline")]
		[PartsDescription("OutlineWidth")]
		[DisplayName("OutlineWidth")]
		public virtual double OutlineWidth
		{
			get
			{
				double value = ConfigSettings.Pen.DefaultWidth;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					value = PropertyConverter.ToDisplayUnit(font.Stroke.Unit, font.Stroke.Width);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					// Bounds are checked in display units and are inclusive. Rejected values are
					// traced and dropped, leaving the stroke width unchanged.
					if (value < MinimumStrokeWidth || value > MaximumStrokeWidth)
					{
						throw new ArgumentOutOfRangeException();
					}

					FieldText text = this.FieldText;
					TextFont font = text.Font;
					font.Stroke.Width = PropertyConverter.ToSpecifiedUnit(font.Stroke.Unit, value);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Line join of the text stroke, edited with LineJoinEditor. It falls back to
		/// ConfigSettings.Pen.DefaultLineJoin when unreadable.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextOutline")]
		[PartsDescription("OutlineLineJoin")]
		[Editor(typeof(LineJoinEditor), typeof(UITypeEditor))]
		[DisplayName("OutlineLineJoin")]
		public virtual EvvoDex.Core.Common.LineJoin OutlineLineJoin
		{
			get
			{
				EvvoDex.Core.Common.LineJoin value = ConfigSettings.Pen.DefaultLineJoin;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					value = font.Stroke.LineJoin;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					font.Stroke.LineJoin = value;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Outline colour shown as one gray byte. The stroke brush must be a SolidBrush: any other
		/// brush makes the cast null and the access throw, so the getter reports 0 and the setter
		/// changes nothing.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextOutline")]
		[PartsDescription("OutlineColor")]
		[DisplayName("OutlineColor")]
		public virtual byte OutlineColor
		{
			get
			{
				byte value = 0;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Stroke.Brush as EvvoDex.Core.Common.SolidBrush;
					EvvoDex.Core.Common.Color color = brush.Color;

					// Gray is the integer mean of R, G and B, truncated. Example: R=200, G=100,
					// B=51 sum to 351, giving 117. The mean of three bytes is at most 255, so
					// ToByte stays in range.
					value = Convert.ToByte((Convert.ToInt32(color.R) + Convert.ToInt32(color.G) + Convert.ToInt32(color.B)) / 3);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Stroke.Brush as EvvoDex.Core.Common.SolidBrush;
					EvvoDex.Core.Common.Color color = brush.Color;
					// Writes value into all three channels and keeps alpha. With alpha 255 and
					// value 117, the brush becomes A=255, R=G=B=117. Reading a colour that is not
					// gray and writing it back loses its hue.
					color = EvvoDex.Core.Common.Color.FromArgb(color.A, value, value, value);
					brush.Color = color;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Alpha of the outline brush, kept apart from the gray level; 0 when the brush cannot be
		/// read.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextOutline")]
		[PartsDescription("OutlineAlpha")]
		[DisplayName("OutlineColorAlpha")]
		public virtual byte OutlineAlpha
		{
			get
			{
				byte value = 0;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Stroke.Brush as EvvoDex.Core.Common.SolidBrush;

					value = brush.Color.A;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Stroke.Brush as EvvoDex.Core.Common.SolidBrush;
					EvvoDex.Core.Common.Color color = brush.Color;
					// Replaces alpha only and keeps R, G and B. Example: value 128 on A=255, R=10,
					// G=20, B=30 gives A=128 with the same three channels.
					color = EvvoDex.Core.Common.Color.FromArgb(value, color.R, color.G, color.B);
					brush.Color = color;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#region Text Fill

		/// <summary>
		/// Fill colour of the text as a gray byte. It is computed and written like OutlineColor but
		/// on font.Fill, which must likewise be a SolidBrush.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFont")]
		[PartsDescription("TextFillColor")]
		[DisplayName("FontColor")]
		public virtual byte TextFillColor
		{
			get
			{
				byte value = 0;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Fill as EvvoDex.Core.Common.SolidBrush;
					EvvoDex.Core.Common.Color color = brush.Color;

					// Same truncated mean. Example: pure red, (255 + 0 + 0) / 3, gives 85.
					value = Convert.ToByte((Convert.ToInt32(color.R) + Convert.ToInt32(color.G) + Convert.ToInt32(color.B)) / 3);
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Fill as EvvoDex.Core.Common.SolidBrush;
					EvvoDex.Core.Common.Color color = brush.Color;
					// Alpha is kept and all three channels are set to value, so the fill becomes
					// gray.
					color = EvvoDex.Core.Common.Color.FromArgb(color.A, value, value, value);
					brush.Color = color;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		/// <summary>
		/// Alpha of the text fill brush. Its setter keeps R, G and B, so a gray level set through
		/// TextFillColor survives an alpha change.
		/// </summary>
		[ElementType(ElementTypes.Text)]
		[PartsCategory("TextFont")]
		[PartsDescription("TextFillAlpha")]
		[DisplayName("FontColorAlpha")]
		public virtual byte TextFillAlpha
		{
			get
			{
				byte value = 0;

				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Fill as EvvoDex.Core.Common.SolidBrush;

					value = brush.Color.A;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}

				return value;
			}
			set
			{
				try
				{
					FieldText text = this.FieldText;
					TextFont font = text.Font;
					EvvoDex.Core.Common.SolidBrush brush = font.Fill as EvvoDex.Core.Common.SolidBrush;
					EvvoDex.Core.Common.Color color = brush.Color;
					color = EvvoDex.Core.Common.Color.FromArgb(value, color.R, color.G, color.B);
					brush.Color = color;
				}
				catch (Exception ex)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
				}
			}
		}

		#endregion

		#endregion
	}
}
