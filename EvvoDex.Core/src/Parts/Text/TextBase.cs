using EvvoDex.Core.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Text
{
	/// <summary>
	/// 文字列を描く部品の基底クラスです。
	/// </summary>
	/// <remarks>
	/// The text is laid out inside Bounds by TextLayout, with Font (face, size, style, stretch,
	/// fill, outline) and Frame (alignment, direction, wrapping, spacing). Render paints, in this
	/// order: Frame.Fill over the bounds, the shadow, the glyphs filled with Font.Fill, their
	/// outline with Font.Stroke, and Frame.Stroke around the bounds. With TextWrapping.Clip the
	/// glyphs are cut at the bounds. The pens and the spacing follow Unit; the font size keeps its
	/// own unit.
	/// </remarks>
	[Serializable()]
	public abstract class TextBase : PartsBase
	{
		private string _text = string.Empty;
		private TextFont _font;
		private TextFrame _frame;
		private TextShadow _shadow;

		#region コンストラクタ

		/// <summary>
		/// 空の文字列の部品を作成します。
		/// </summary>
		public TextBase()
		{
			SetChildren(new TextFont(), new TextFrame(), new TextShadow());
		}

		/// <summary>
		/// 複製元から部品を作成します。
		/// </summary>
		protected TextBase(TextBase source) : base(source)
		{
			_text = source._text;
			SetChildren(source._font.Clone(), source._frame.Clone(), source._shadow.Clone());
		}

		/// <summary>
		/// シリアル化されたデータから部品を作成します。
		/// </summary>
		protected TextBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_text = info.GetString("TextBase_Text");
			SetChildren((TextFont)info.GetValue("TextBase_Font", typeof(TextFont)),
				(TextFrame)info.GetValue("TextBase_Frame", typeof(TextFrame)),
				(TextShadow)info.GetValue("TextBase_Shadow", typeof(TextShadow)));
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("TextBase_Text", _text);
			info.AddValue("TextBase_Font", _font, typeof(TextFont));
			info.AddValue("TextBase_Frame", _frame, typeof(TextFrame));
			info.AddValue("TextBase_Shadow", _shadow, typeof(TextShadow));
		}

		private void SetChildren(TextFont font, TextFrame frame, TextShadow shadow)
		{
			_font = font;
			_frame = frame;
			_shadow = shadow;
			AttachChild(_font);
			AttachChild(_frame);
			AttachChild(_shadow);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 描く文字列を取得または設定します。
		/// </summary>
		public virtual string Text
		{
			get { return _text; }
			set { UpdateValue(ref _text, value); }
		}

		/// <summary>
		/// 書体を取得します。
		/// </summary>
		public TextFont Font
		{
			get { return _font; }
		}

		/// <summary>
		/// 配置と枠を取得します。
		/// </summary>
		public TextFrame Frame
		{
			get { return _frame; }
		}

		/// <summary>
		/// 影を取得します。
		/// </summary>
		public TextShadow Shadow
		{
			get { return _shadow; }
		}

		/// <summary>
		/// 単位系を取得または設定します。線幅と文字・行の間隔も換算されます。
		/// </summary>
		public override UnitType Unit
		{
			get { return base.Unit; }
			set
			{
				if (value == base.Unit) { return; }
				BeginUpdate();
				_frame.SpaceUnit = value;
				_frame.Stroke.Unit = value;
				_font.Stroke.Unit = value;
				_shadow.Stroke.Unit = value;
				base.Unit = value;
				EndUpdate(true);
			}
		}

		#endregion

		#region 描画

		/// <summary>
		/// 文字列を描画します。
		/// </summary>
		/// <param name="drawingObject">描画先のオブジェクト（Graphics）です。</param>
		public override void Render(object drawingObject)
		{
			Common.Drawing drawing = Common.Drawing.Instance;
			Graphics g = (Graphics)drawing.BeginDraw(drawingObject, Unit, RenderMatrix, Opacity);
			try
			{
				RectD bounds = Bounds;
				drawing.DrawRectangle(_frame.Fill, null, bounds);

				GraphicsPath decorations;
				using (GraphicsPath glyphs = TextLayout.CreatePath(_text, _font, _frame, Unit, bounds, out decorations))
				using (decorations)
				{
					GraphicsState state = g.Save();
					if (_frame.Wrapping == TextWrapping.Clip)
					{
						g.IntersectClip(new RectangleF((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height));
					}

					// 影は線の幅だけ右下にずらし、線の色で塗りと縁取りをする
					using (System.Drawing.Pen shadowPen = GdiConvert.CreatePen(_shadow.Stroke, Unit, Opacity, g))
					using (System.Drawing.Brush shadowBrush = GdiConvert.CreateBrush(_shadow.Stroke.Brush, Opacity))
					{
						if (shadowPen != null)
						{
							GraphicsState shadowState = g.Save();
							g.TranslateTransform(shadowPen.Width, shadowPen.Width);
							Paint(g, shadowBrush, shadowPen, glyphs, decorations);
							g.Restore(shadowState);
						}
					}

					using (System.Drawing.Brush fill = GdiConvert.CreateBrush(_font.Fill, Opacity))
					using (System.Drawing.Pen stroke = GdiConvert.CreatePen(_font.Stroke, Unit, Opacity, g))
					{
						Paint(g, fill, stroke, glyphs, decorations);
					}
					g.Restore(state);
				}

				drawing.DrawRectangle(null, _frame.Stroke, bounds);
			}
			finally
			{
				drawing.EndDraw();
			}
		}

		private static void Paint(Graphics g, System.Drawing.Brush fill, System.Drawing.Pen stroke, GraphicsPath glyphs, GraphicsPath decorations)
		{
			if (fill != null)
			{
				g.FillPath(fill, glyphs);
				g.FillPath(fill, decorations);
			}
			if (stroke != null)
			{
				g.DrawPath(stroke, glyphs);
				g.DrawPath(stroke, decorations);
			}
		}

		#endregion
	}
}
