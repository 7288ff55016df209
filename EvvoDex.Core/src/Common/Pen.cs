/*
 * Describes a line as a brush plus width, dash, cap and join settings, and reports edits through
 * ObjectBase's Changing and Changed events. Width is held in Unit, and changing Unit rescales it
 * so the drawn thickness stays the same. The pen subscribes to its brush's events, so editing the
 * brush counts as a change of the pen. Pens and Brushes return new instances on each access.
 */
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 線の情報です。線幅は Unit の単位で持ち、Unit を変えると同じ太さのまま換算されます。
	/// </summary>
	[Serializable()]
	public class Pen : ObjectBase
	{
		private UnitType _unit = UnitType.Millimeter;
		private double _width = ConfigSettings.Pen.DefaultWidth;
		private DashStyle _dashStyle = ConfigSettings.Pen.DefaultDashStyle;
		private LineCap _dashCap = ConfigSettings.Pen.DefaultDashCap;
		private LineCap _startCap = ConfigSettings.Pen.DefaultStartCap;
		private LineCap _endCap = ConfigSettings.Pen.DefaultEndCap;
		private LineJoin _lineJoin = ConfigSettings.Pen.DefaultLineJoin;
		private Brush _brush;

		/// <summary>
		/// 指定色の線を作成します。
		/// </summary>
		public Pen(Color color)
		{
			// This goes through the Brush setter so the pen subscribes to the new brush; _brush is
			// still null here, so nothing is detached.
			Brush = new SolidBrush(color);
		}

		/// <summary>
		/// シリアル化されたデータから線を作成します。
		/// </summary>
		protected Pen(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Keys and types must match GetObjectData. ObjectBase writes enums wrapped in
			// SerializedEnum, and GetValue turns them back into the requested enum type.
			_unit = (UnitType)info.GetValue("Unit", typeof(UnitType));
			_width = info.GetDouble("Width");
			_dashStyle = (DashStyle)info.GetValue("DashStyle", typeof(DashStyle));
			_dashCap = (LineCap)info.GetValue("DashCap", typeof(LineCap));
			_startCap = (LineCap)info.GetValue("StartCap", typeof(LineCap));
			_endCap = (LineCap)info.GetValue("EndCap", typeof(LineCap));
			_lineJoin = (LineJoin)info.GetValue("LineJoin", typeof(LineJoin));
			// Assigning through the setter gives the deserialized brush the forwarding handlers
			// that the base constructor created.
			Brush = (Brush)info.GetValue("Brush", typeof(Brush));
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Unit", _unit);
			info.AddValue("Width", _width);
			info.AddValue("DashStyle", _dashStyle);
			info.AddValue("DashCap", _dashCap);
			info.AddValue("StartCap", _startCap);
			info.AddValue("EndCap", _endCap);
			info.AddValue("LineJoin", _lineJoin);
			info.AddValue("Brush", _brush, typeof(Brush));
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public Pen Clone()
		{
			// The color passed here does not last. Every field is copied directly below, bypassing
			// the setters, so the copy raises no events and its width is not converted.
			Pen pen = new Pen(Color.FromArgb(0, 0, 0, 0));
			pen._unit = _unit;
			pen._width = _width;
			pen._dashStyle = _dashStyle;
			pen._dashCap = _dashCap;
			pen._startCap = _startCap;
			pen._endCap = _endCap;
			pen._lineJoin = _lineJoin;
			// Cloning the brush instead of sharing it means an edit to one pen's fill never
			// reports as a change of the other pen.
			pen.Brush = _brush.Clone();
			return pen;
		}

		/// <summary>
		/// 単位系を取得または設定します。線幅は換算されます。
		/// </summary>
		public UnitType Unit
		{
			get { return _unit; }
			set
			{
				if (value == _unit) { return; }
				BeginUpdate();
				// The conversion uses the old _unit before it is overwritten; if the two lines
				// were swapped, from and to would be equal and the width would come back
				// unchanged. Example: 1 mm to Point gives 1 / 25.4 * 72, about 2.83.
				_width = UnitTypeConverter.ToValue(value, _unit, _width);
				_unit = value;
				EndUpdate(true);
			}
		}

		/// <summary>
		/// 線幅を取得または設定します。
		/// </summary>
		public double Width
		{
			get { return _width; }
			// UpdateValue skips equal values. Otherwise it raises Changing and Changed, or, inside
			// an open BeginUpdate/EndUpdate batch, only marks the batch as changed.
			set { UpdateValue(ref _width, value); }
		}

		public DashStyle DashStyle
		{
			get { return _dashStyle; }
			set { UpdateValue(ref _dashStyle, value); }
		}

		public LineCap DashCap
		{
			get { return _dashCap; }
			set { UpdateValue(ref _dashCap, value); }
		}

		public LineCap StartCap
		{
			get { return _startCap; }
			set { UpdateValue(ref _startCap, value); }
		}

		public LineCap EndCap
		{
			get { return _endCap; }
			set { UpdateValue(ref _endCap, value); }
		}

		public LineJoin LineJoin
		{
			get { return _lineJoin; }
			set { UpdateValue(ref _lineJoin, value); }
		}

		/// <summary>
		/// 線の塗りを取得または設定します。塗りの変更は線の変更として通知されます。
		/// </summary>
		public Brush Brush
		{
			get { return _brush; }
			set
			{
				// A pen always has a brush, so null throws. Assigning the current instance again
				// does nothing and raises no events.
				if (value == null) { throw new ArgumentNullException(); }
				if (value == _brush) { return; }
				BeginUpdate();
				if (_brush != null)
				{
					// The old brush is unsubscribed first so that its later edits no longer report
					// as changes of this pen.
					_brush.Changing -= Changing_EventHandler;
					_brush.ChangingCancel -= ChangingCancel_EventHandler;
					_brush.Changed -= Changed_EventHandler;
				}
				_brush = value;
				_brush.Changing += Changing_EventHandler;
				_brush.ChangingCancel += ChangingCancel_EventHandler;
				_brush.Changed += Changed_EventHandler;
				EndUpdate(true);
			}
		}
	}

	/// <summary>
	/// 塗りの基底クラスです。
	/// </summary>
	[Serializable()]
	public abstract class Brush : ObjectBase
	{
		protected Brush()
		{
		}

		protected Brush(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 塗りの種類を取得します。
		/// </summary>
		public abstract BrushType Type { get; }

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public abstract Brush Clone();
	}

	/// <summary>
	/// 単色の塗りです。不透明度 0 の色は透明な塗りです。
	/// </summary>
	[Serializable()]
	public class SolidBrush : Brush
	{
		private Color _color;

		/// <summary>
		/// 指定色の塗りを作成します。
		/// </summary>
		public SolidBrush(Color color)
		{
			_color = color;
		}

		protected SolidBrush(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_color = (Color)info.GetValue("Color", typeof(Color));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Color", _color);
		}

		/// <summary>
		/// 色を取得または設定します。
		/// </summary>
		public Color Color
		{
			get { return _color; }
			set { UpdateValue(ref _color, value); }
		}

		public override BrushType Type
		{
			// The kind follows the alpha channel: a color with A of 0 reports Transparent, and any
			// other color reports Solid.
			get { return _color.A == 0 ? BrushType.Transparent : BrushType.Solid; }
		}

		public override Brush Clone()
		{
			// Returns a new brush with the same color and no event subscribers.
			return new SolidBrush(_color);
		}
	}

	/// <summary>
	/// 既定の線です。呼び出す度に新しいインスタンスを返すので、変更しても他に影響しません。
	/// </summary>
	public static class Pens
	{
		public static Pen Transparent { get { return new Pen(Color.FromArgb(0, 255, 255, 255)); } }

		public static Pen PaleVioletRed { get { return new Pen(Color.FromArgb(255, 219, 112, 147)); } }
	}

	/// <summary>
	/// 既定の塗りです。呼び出す度に新しいインスタンスを返します。
	/// </summary>
	public static class Brushes
	{
		public static Brush Transparent { get { return new SolidBrush(Color.FromArgb(0, 255, 255, 255)); } }

		public static Brush White { get { return new SolidBrush(Color.FromArgb(255, 255, 255, 255)); } }

		public static Brush Black { get { return new SolidBrush(Color.FromArgb(255, 0, 0, 0)); } }
	}
}
