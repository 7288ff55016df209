using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// 文字の書体、大きさ、塗りと縁取りです。
	/// </summary>
	/// <remarks>
	/// Size is in Unit, which stays as set (SetFontSize) when the owning part changes its unit:
	/// Point by default, Dot for printer fonts (dots at the resolution of Drawing.Instance).
	/// StretchX/StretchY scale the glyphs in percent. The stroke outlines the glyphs when its
	/// brush is not transparent.
	/// </remarks>
	[Serializable()]
	public class TextFont : ObjectBase
	{
		private static string _defaultName;

		private string _name = DefaultName;
		private UnitType _unit = UnitType.Point;
		private double _size = 12.0;
		private FontStyle _style = FontStyle.Regular;
		private double _stretchX = 100.0;
		private double _stretchY = 100.0;
		private Brush _fill;
		private Pen _stroke;

		/// <summary>
		/// 既定の書体（黒の塗り、黒の縁取り）を作成します。
		/// </summary>
		public TextFont()
		{
			_fill = Brushes.Black;
			_stroke = new Pen(Color.FromArgb(255, 0, 0, 0));
			AttachChild(_fill);
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化されたデータから書体を作成します。
		/// </summary>
		protected TextFont(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_name = info.GetString("TextFont_Name");
			_unit = (UnitType)info.GetValue("TextFont_Unit", typeof(UnitType));
			_size = info.GetDouble("TextFont_Size");
			_style = (FontStyle)info.GetValue("TextFont_Style", typeof(FontStyle));
			_stretchX = info.GetDouble("TextFont_StretchX");
			_stretchY = info.GetDouble("TextFont_StretchY");
			_fill = (Brush)info.GetValue("TextFont_Fill", typeof(Brush));
			_stroke = (Pen)info.GetValue("TextFont_Stroke", typeof(Pen));
			AttachChild(_fill);
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("TextFont_Name", _name);
			info.AddValue("TextFont_Unit", _unit);
			info.AddValue("TextFont_Size", _size);
			info.AddValue("TextFont_Style", _style);
			info.AddValue("TextFont_StretchX", _stretchX);
			info.AddValue("TextFont_StretchY", _stretchY);
			info.AddValue("TextFont_Fill", _fill, typeof(Brush));
			info.AddValue("TextFont_Stroke", _stroke, typeof(Pen));
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		internal TextFont Clone()
		{
			TextFont clone = new TextFont();
			clone._name = _name;
			clone._unit = _unit;
			clone._size = _size;
			clone._style = _style;
			clone._stretchX = _stretchX;
			clone._stretchY = _stretchY;
			clone.Fill = _fill.Clone();
			clone.DetachChild(clone._stroke);
			clone._stroke = _stroke.Clone();
			clone.AttachChild(clone._stroke);
			return clone;
		}

		/// <summary>
		/// 書体名を取得または設定します。
		/// </summary>
		public string Name
		{
			get { return _name; }
			set { UpdateValue(ref _name, value); }
		}

		/// <summary>
		/// 大きさの単位系を取得します。SetFontSize で大きさと一緒に設定します。
		/// </summary>
		public UnitType Unit
		{
			get { return _unit; }
		}

		/// <summary>
		/// 大きさ（Unit の単位）を取得または設定します。
		/// </summary>
		public double Size
		{
			get { return _size; }
			set { UpdateValue(ref _size, value); }
		}

		/// <summary>
		/// 大きさを単位系と一緒に設定します。
		/// </summary>
		public void SetFontSize(UnitType unit, double size)
		{
			BeginUpdate();
			bool changed = unit != _unit || size != _size;
			_unit = unit;
			_size = size;
			EndUpdate(changed);
		}

		/// <summary>
		/// 大きさを単位系と一緒に設定します。
		/// </summary>
		public void SetFontSize(UnitType unit, decimal size)
		{
			SetFontSize(unit, (double)size);
		}

		/// <summary>
		/// 書式（太字、斜体、下線、取り消し線）を取得または設定します。
		/// </summary>
		public FontStyle Style
		{
			get { return _style; }
			set { UpdateValue(ref _style, value); }
		}

		/// <summary>
		/// 横方向の伸縮率（％）を取得または設定します。
		/// </summary>
		public double StretchX
		{
			get { return _stretchX; }
			set { UpdateValue(ref _stretchX, value); }
		}

		/// <summary>
		/// 縦方向の伸縮率（％）を取得または設定します。
		/// </summary>
		public double StretchY
		{
			get { return _stretchY; }
			set { UpdateValue(ref _stretchY, value); }
		}

		/// <summary>
		/// 文字の塗りを取得または設定します。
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
		/// 文字の縁取りの線を取得します。
		/// </summary>
		public Pen Stroke
		{
			get { return _stroke; }
		}

		/// <summary>
		/// 既定の書体名（この環境のサンセリフ体）を取得します。
		/// </summary>
		private static string DefaultName
		{
			get
			{
				if (_defaultName == null) { _defaultName = System.Drawing.FontFamily.GenericSansSerif.Name; }
				return _defaultName;
			}
		}

		/// <summary>
		/// 書体を作成します。この環境にない書体名はサンセリフ体で代用します。呼び出し側で破棄します。
		/// </summary>
		internal System.Drawing.FontFamily CreateFamily()
		{
			try
			{
				return new System.Drawing.FontFamily(_name);
			}
			catch (ArgumentException)
			{
				return new System.Drawing.FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif);
			}
		}

		/// <summary>
		/// 字形に使う書式（太字と斜体）を取得します。書体にない書式は標準にします。下線と取り消し線は字形とは別に描きます。
		/// </summary>
		internal System.Drawing.FontStyle GetGlyphStyle(System.Drawing.FontFamily family)
		{
			System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
			if ((_style & FontStyle.Bold) != 0) { style |= System.Drawing.FontStyle.Bold; }
			if ((_style & FontStyle.Italic) != 0) { style |= System.Drawing.FontStyle.Italic; }
			return family.IsStyleAvailable(style) ? style : System.Drawing.FontStyle.Regular;
		}
	}
}
