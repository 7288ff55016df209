using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// 文字の配置（揃え方、向き、折り返し、間隔）と枠の背景・枠線です。
	/// </summary>
	/// <remarks>
	/// CharacterSpacing is added between the characters of a line and LineSpacing between lines,
	/// both in SpaceUnit; changing SpaceUnit converts them. Fill paints the part's bounds behind
	/// the text and Stroke draws their outline.
	/// </remarks>
	[Serializable()]
	public class TextFrame : ObjectBase
	{
		private TextAlignment _textAlignment = TextAlignment.Left;
		private LineAlignment _lineAlignment = LineAlignment.Top;
		private TextDirection _direction = TextDirection.LeftToRight;
		private TextWrapping _wrapping = TextWrapping.NoWrap;
		private UnitType _spaceUnit = UnitType.Millimeter;
		private double _characterSpacing;
		private double _lineSpacing;
		private Brush _fill;
		private Pen _stroke;

		/// <summary>
		/// 既定の配置（左上揃え、横書き、折り返しなし、透明の背景と枠線）を作成します。
		/// </summary>
		public TextFrame()
		{
			_fill = Brushes.Transparent;
			_stroke = Pens.Transparent;
			AttachChild(_fill);
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化されたデータから配置を作成します。
		/// </summary>
		protected TextFrame(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_textAlignment = (TextAlignment)info.GetValue("TextFrame_TextAlignment", typeof(TextAlignment));
			_lineAlignment = (LineAlignment)info.GetValue("TextFrame_LineAlignment", typeof(LineAlignment));
			_direction = (TextDirection)info.GetValue("TextFrame_Direction", typeof(TextDirection));
			_wrapping = (TextWrapping)info.GetValue("TextFrame_Wrapping", typeof(TextWrapping));
			_spaceUnit = (UnitType)info.GetValue("TextFrame_SpaceUnit", typeof(UnitType));
			_characterSpacing = info.GetDouble("TextFrame_CharacterSpacing");
			_lineSpacing = info.GetDouble("TextFrame_LineSpacing");
			_fill = (Brush)info.GetValue("TextFrame_Fill", typeof(Brush));
			_stroke = (Pen)info.GetValue("TextFrame_Stroke", typeof(Pen));
			AttachChild(_fill);
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("TextFrame_TextAlignment", _textAlignment);
			info.AddValue("TextFrame_LineAlignment", _lineAlignment);
			info.AddValue("TextFrame_Direction", _direction);
			info.AddValue("TextFrame_Wrapping", _wrapping);
			info.AddValue("TextFrame_SpaceUnit", _spaceUnit);
			info.AddValue("TextFrame_CharacterSpacing", _characterSpacing);
			info.AddValue("TextFrame_LineSpacing", _lineSpacing);
			info.AddValue("TextFrame_Fill", _fill, typeof(Brush));
			info.AddValue("TextFrame_Stroke", _stroke, typeof(Pen));
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		internal TextFrame Clone()
		{
			TextFrame clone = new TextFrame();
			clone._textAlignment = _textAlignment;
			clone._lineAlignment = _lineAlignment;
			clone._direction = _direction;
			clone._wrapping = _wrapping;
			clone._spaceUnit = _spaceUnit;
			clone._characterSpacing = _characterSpacing;
			clone._lineSpacing = _lineSpacing;
			clone.Fill = _fill.Clone();
			clone.DetachChild(clone._stroke);
			clone._stroke = _stroke.Clone();
			clone.AttachChild(clone._stroke);
			return clone;
		}

		/// <summary>
		/// 行の中の文字の揃え方を取得または設定します。
		/// </summary>
		public TextAlignment TextAlignment
		{
			get { return _textAlignment; }
			set { UpdateValue(ref _textAlignment, value); }
		}

		/// <summary>
		/// 行の並びの揃え方を取得または設定します。
		/// </summary>
		public LineAlignment LineAlignment
		{
			get { return _lineAlignment; }
			set { UpdateValue(ref _lineAlignment, value); }
		}

		/// <summary>
		/// 文字を進める向きを取得または設定します。
		/// </summary>
		public TextDirection Direction
		{
			get { return _direction; }
			set { UpdateValue(ref _direction, value); }
		}

		/// <summary>
		/// 枠に収まらない文字の扱いを取得または設定します。
		/// </summary>
		public TextWrapping Wrapping
		{
			get { return _wrapping; }
			set { UpdateValue(ref _wrapping, value); }
		}

		/// <summary>
		/// 文字間隔と行間隔の単位系を取得または設定します。間隔は換算されます。
		/// </summary>
		public UnitType SpaceUnit
		{
			get { return _spaceUnit; }
			set
			{
				if (value == _spaceUnit) { return; }
				BeginUpdate();
				_characterSpacing = UnitTypeConverter.ToValue(value, _spaceUnit, _characterSpacing);
				_lineSpacing = UnitTypeConverter.ToValue(value, _spaceUnit, _lineSpacing);
				_spaceUnit = value;
				EndUpdate(true);
			}
		}

		/// <summary>
		/// 文字と文字の間に足す間隔（SpaceUnit の単位）を取得または設定します。
		/// </summary>
		public double CharacterSpacing
		{
			get { return _characterSpacing; }
			set { UpdateValue(ref _characterSpacing, value); }
		}

		/// <summary>
		/// 行と行の間に足す間隔（SpaceUnit の単位）を取得または設定します。
		/// </summary>
		public double LineSpacing
		{
			get { return _lineSpacing; }
			set { UpdateValue(ref _lineSpacing, value); }
		}

		/// <summary>
		/// 背景の塗りを取得または設定します。
		/// </summary>
		public Brush Fill
		{
			get { return _fill; }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				if (value == _fill) { return; }
				BeginUpdate();
				DetachChild(_fill);
				_fill = value;
				AttachChild(_fill);
				EndUpdate(true);
			}
		}

		/// <summary>
		/// 枠線を取得します。
		/// </summary>
		public Pen Stroke
		{
			get { return _stroke; }
		}
	}

	/// <summary>
	/// 文字の影です。
	/// </summary>
	/// <remarks>
	/// When the stroke's brush is not transparent, the glyphs are drawn once more behind the text,
	/// filled and outlined with it, moved right and down by the stroke width.
	/// </remarks>
	[Serializable()]
	public class TextShadow : ObjectBase
	{
		private Pen _stroke;

		/// <summary>
		/// 影なし（透明の線）を作成します。
		/// </summary>
		public TextShadow()
		{
			_stroke = Pens.Transparent;
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化されたデータから影を作成します。
		/// </summary>
		protected TextShadow(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_stroke = (Pen)info.GetValue("TextShadow_Stroke", typeof(Pen));
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("TextShadow_Stroke", _stroke, typeof(Pen));
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		internal TextShadow Clone()
		{
			TextShadow clone = new TextShadow();
			clone.DetachChild(clone._stroke);
			clone._stroke = _stroke.Clone();
			clone.AttachChild(clone._stroke);
			return clone;
		}

		/// <summary>
		/// 影の線（色と、ずらす幅）を取得します。
		/// </summary>
		public Pen Stroke
		{
			get { return _stroke; }
		}
	}
}
