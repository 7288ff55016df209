/*
 * Holds the state every layout part shares: name, unit, bounds, rotation, skew, flip, opacity, the
 * editable, printable and visible flags, and an extra Transform. It also defines how that state is
 * copied, serialized and turned into a render matrix. Derived parts supply Clone and Render. The
 * copy constructor, the serialization constructor and GetObjectData all handle the same twelve
 * fields, the last two under the same keys. RenderMatrix is rebuilt from the fields on every read,
 * so it never goes stale after a setter runs.
 */
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts.Figures;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// レイアウト部品の基底クラスです。
	/// </summary>
	/// <remarks>
	/// Bounds are in Unit; changing Unit converts them. Every setter is one BeginUpdate/EndUpdate
	/// batch, so derived parts that keep an inner part in step (FrameBase, ElementHost) see each
	/// change in OnChanged. RenderMatrix flips, skews and rotates the part about the centre of its
	/// bounds, then applies Transform.
	/// </remarks>
	[Serializable()]
	public abstract class PartsBase : ObjectBase, IDisposable
	{
		private string _name = string.Empty;
		/// <summary>
		/// New parts measure their bounds in millimetres until Unit is changed, which also converts
		/// the bounds.
		/// </summary>
		private UnitType _unit = UnitType.Millimeter;
		private RectD _bounds = RectD.Empty;
		private double _rotationAngle;
		private double _skewAngleX;
		private double _skewAngleY;
		private FlipType _flipType = FlipType.None;
		/// <summary>
		/// A new part starts fully opaque.
		/// </summary>
		private double _opacity = 1.0;
		private bool _editable = true;
		private bool _printable = true;
		private bool _visible = true;
		/// <summary>
		/// Starts as a fresh Transform, so RenderMatrix can call GetMatrix without checking for
		/// null.
		/// </summary>
		private Transform _transform = new Transform();

		#region コンストラクタ

		/// <summary>
		/// 部品を作成します。
		/// </summary>
		public PartsBase()
		{
		}

		/// <summary>
		/// 複製元から部品を作成します。
		/// </summary>
		protected PartsBase(PartsBase source) : base(source)
		{
			// Fields are assigned directly rather than through the setters, so no change batch
			// runs while the copy is built.
			_name = source._name;
			_unit = source._unit;
			_bounds = source._bounds;
			_rotationAngle = source._rotationAngle;
			_skewAngleX = source._skewAngleX;
			_skewAngleY = source._skewAngleY;
			_flipType = source._flipType;
			_opacity = source._opacity;
			_editable = source._editable;
			_printable = source._printable;
			_visible = source._visible;
			_transform = source._transform;
		}

		/// <summary>
		/// シリアル化されたデータから部品を作成します。
		/// </summary>
		protected PartsBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Each key must match one written by GetObjectData; a missing key makes
			// SerializationInfo throw a SerializationException.
			_name = info.GetString("PartsBase_Name");
			_unit = (UnitType)info.GetValue("PartsBase_Unit", typeof(UnitType));
			_bounds = (RectD)info.GetValue("PartsBase_Bounds", typeof(RectD));
			_rotationAngle = info.GetDouble("PartsBase_RotationAngle");
			_skewAngleX = info.GetDouble("PartsBase_SkewAngleX");
			_skewAngleY = info.GetDouble("PartsBase_SkewAngleY");
			_flipType = (FlipType)info.GetValue("PartsBase_FlipType", typeof(FlipType));
			_opacity = info.GetDouble("PartsBase_Opacity");
			_editable = info.GetBoolean("PartsBase_Editable");
			_printable = info.GetBoolean("PartsBase_Printable");
			_visible = info.GetBoolean("PartsBase_Visible");
			_transform = (Transform)info.GetValue("PartsBase_Transform", typeof(Transform));
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base data is written first, and every key carries the "PartsBase_" prefix, so
			// keys of derived classes such as "TextBase_Text" cannot collide.
			base.GetObjectData(info, context);
			info.AddValue("PartsBase_Name", _name);
			info.AddValue("PartsBase_Unit", _unit);
			info.AddValue("PartsBase_Bounds", _bounds);
			info.AddValue("PartsBase_RotationAngle", _rotationAngle);
			info.AddValue("PartsBase_SkewAngleX", _skewAngleX);
			info.AddValue("PartsBase_SkewAngleY", _skewAngleY);
			info.AddValue("PartsBase_FlipType", _flipType);
			info.AddValue("PartsBase_Opacity", _opacity);
			info.AddValue("PartsBase_Editable", _editable);
			info.AddValue("PartsBase_Printable", _printable);
			info.AddValue("PartsBase_Visible", _visible);
			info.AddValue("PartsBase_Transform", _transform);
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public abstract PartsBase Clone();

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		public virtual void Dispose()
		{
		}

		#endregion

		#region プロパティ

		public virtual string Name
		{
			get { return _name; }
			set { UpdateValue(ref _name, value); }
		}

		/// <summary>
		/// 単位系を取得または設定します。位置と大きさは新しい単位系に換算されます。
		/// </summary>
		public virtual UnitType Unit
		{
			get { return _unit; }
			set
			{
				// An unchanged unit returns at once, without opening an update batch.
				if (value == _unit) { return; }
				BeginUpdate();
				// The bounds are converted from the old unit to the new one, so this must run
				// while _unit still holds the old unit.
				_bounds = UnitTypeConverter.ToRect(value, _unit, _bounds);
				_unit = value;
				EndUpdate(true);
			}
		}

		/// <summary>
		/// 位置と大きさを取得または設定します。
		/// </summary>
		public virtual RectD Bounds
		{
			get { return _bounds; }
			set { UpdateValue(ref _bounds, value); }
		}

		public virtual PointD Location
		{
			get { return _bounds.Location; }
			// Goes through Bounds rather than _bounds, so a derived override of Bounds also
			// handles moves; width and height are kept.
			set { Bounds = new RectD(value.X, value.Y, _bounds.Width, _bounds.Height); }
		}

		public virtual SizeD Size
		{
			get { return _bounds.Size; }
			// Goes through Bounds, as Location does; the top-left corner stays where it is.
			set { Bounds = new RectD(_bounds.X, _bounds.Y, value.Width, value.Height); }
		}

		/// <summary>
		/// 既定の大きさを取得します。決まった大きさのない部品は空です。
		/// </summary>
		public virtual SizeD DefaultSize
		{
			get { return SizeD.Empty; }
		}

		/// <summary>
		/// 回転角度（度、時計回り）を取得または設定します。
		/// </summary>
		public virtual double RotationAngle
		{
			get { return _rotationAngle; }
			set { UpdateValue(ref _rotationAngle, value); }
		}

		public virtual double SkewAngleX
		{
			get { return _skewAngleX; }
			set { UpdateValue(ref _skewAngleX, value); }
		}

		public virtual double SkewAngleY
		{
			get { return _skewAngleY; }
			set { UpdateValue(ref _skewAngleY, value); }
		}

		public virtual FlipType FlipType
		{
			get { return _flipType; }
			set { UpdateValue(ref _flipType, value); }
		}

		/// <summary>
		/// 不透明度（0～1）を取得または設定します。
		/// </summary>
		public virtual double Opacity
		{
			get { return _opacity; }
			set { UpdateValue(ref _opacity, value); }
		}

		public virtual bool Editable
		{
			get { return _editable; }
			set { UpdateValue(ref _editable, value); }
		}

		public virtual bool Printable
		{
			get { return _printable; }
			set { UpdateValue(ref _printable, value); }
		}

		public virtual bool Visible
		{
			get { return _visible; }
			set { UpdateValue(ref _visible, value); }
		}

		/// <summary>
		/// 部品の中心に対する追加の変形を取得または設定します。
		/// </summary>
		public virtual Transform Transform
		{
			get { return _transform; }
			set
			{
				// Rejecting null keeps _transform usable by RenderMatrix, which calls GetMatrix on
				// it unchecked.
				if (value == null) { throw new ArgumentNullException(); }
				UpdateValue(ref _transform, value);
			}
		}

		/// <summary>
		/// 描画に使う変換行列（反転、傾斜、回転、追加の変形の順）を取得します。
		/// </summary>
		public virtual Matrix RenderMatrix
		{
			get
			{
				// The centre of the current bounds is the pivot for every step, so moving or
				// resizing the part changes the matrix even when the angles stay the same.
				PointD center = _bounds.Center;
				Matrix matrix = new Matrix();
				if (_flipType != FlipType.None)
				{
					// Horizontal gives a scale of (-1, 1) and Vertical gives (1, -1), each about
					// the centre.
					matrix.ScaleAt(_flipType == FlipType.Horizontal ? -1 : 1, _flipType == FlipType.Vertical ? -1 : 1, center);
				}
				// Steps whose angles are zero are skipped, leaving the matrix unchanged.
				if (_skewAngleX != 0 || _skewAngleY != 0)
				{
					// Skew angles in degrees become shear factors through their tangent: 45° gives
					// 1, and 0° gives 0.
					matrix.ShearAt(Math.Tan(Angles.DegreeToRadian(_skewAngleX)), Math.Tan(Angles.DegreeToRadian(_skewAngleY)), center);
				}
				if (_rotationAngle != 0)
				{
					matrix.Rotate(_rotationAngle, center);
				}
				// The extra Transform is always applied last, built around the same centre.
				matrix.Multiply(_transform.GetMatrix(center));
				return matrix;
			}
		}

		#endregion

		#region 描画

		/// <summary>
		/// 部品を描画します。
		/// </summary>
		/// <param name="drawingObject">描画先のオブジェクト（Graphics）です。</param>
		public abstract void Render(object drawingObject);

		#endregion
	}
}
