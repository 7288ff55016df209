/*
 * Base frame part that wraps one inner part implementing IFrameInternalParts and draws a filled,
 * stroked rectangle behind it. Inner part types are first registered with Regist; setting
 * FrameType then instantiates the registered type whose FrameType matches and makes it the inner
 * part. ResetText combines Text, PrefixText and SuffixText into the inner part's Data, and
 * OnChanged pushes the frame's unit, bounds, skew, rotation, flip and opacity into the inner part.
 * Changes raised by the inner part, the Stroke and the Fill are re-raised as this frame's own
 * Changing, ChangingCancel and Changed notifications.
 */
using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Frames
{
	/// <summary>
	/// フレームの基底クラスです。
	/// </summary>
	[Serializable()]
	public class FrameBase : PartsBase
	{
		#region イベント

		/// <summary>
		/// 中身が変更中に発生するイベントデリゲートです。
		/// </summary>
		protected EventHandler InternalParts_Changing_EventHandler;

		/// <summary>
		/// 中身の変更が中止された場合に発生するイベントデリゲートです。
		/// </summary>
		protected EventHandler InternalParts_ChangingCancel_EventHandler;

		/// <summary>
		/// 中身が変更された場合に発生するイベントデリゲートです。
		/// </summary>
		protected EventHandler InternalParts_Changed_EventHandler;

		#endregion

		#region フィールド

		/// <summary>
		/// 中身フィールドです。
		/// </summary>
		protected PartsBase _internalParts;

		/// <summary>
		/// フレームエレメントの型を一意に識別するフィールドです。
		/// </summary>
		protected FrameTypes _frameType;

		/// <summary>
		/// 登録されたフレームエレメントの型のフィールドです。
		/// </summary>
		protected CollectionBase<Type> _partsTypes = new CollectionBase<Type>();

		/// <summary>
		/// テキストフィールドです。
		/// </summary>
		private string _text = string.Empty;

		/// <summary>
		/// テキストの先頭に挿入される文字列のフィールドです。
		/// </summary>
		private string _prefixText = ConfigSettings.FrameBase.DefaultPrefixText;

		/// <summary>
		/// テキストの末尾に挿入される文字列のフィールドです。
		/// </summary>
		private string _suffixText = ConfigSettings.FrameBase.DefaultSuffixText;

		/// <summary>
		/// 枠線フィールドです。
		/// </summary>
		private Common.Pen _stroke = ConfigSettings.FrameBase.DefaultPen;

		/// <summary>
		/// 塗りフィールドです。
		/// </summary>
		private Common.Brush _fill = ConfigSettings.FrameBase.DefaultBrush;

		#endregion

		#region プロパティ

		/// <summary>
		/// 単位系を取得または設定します。
		/// </summary>
		public override UnitType Unit
		{
			set 
			{
				// The new unit is passed down to the inner part and to the stroke width before the
				// base value changes, all inside one update batch.
				if (value != base.Unit)
				{
					BeginUpdate();
					{
						if (InternalParts != null) { InternalParts.Unit = value; }	// 単位系
						Stroke.Unit = value;										// 線幅
						base.Unit = value;
					}
					EndUpdate(true);
				}
			}
			get 
			{
				return base.Unit;
			}
		}

		/// <summary>
		/// 既定のサイズを取得します。
		/// </summary>
		public override SizeD DefaultSize
		{
			get
			{
				// Without an inner part the result is SizeD.Empty. With one, the inner part's own
				// default is used, or 50 x 30 when that is empty too. ResetText uses this value to
				// fill in an empty Size.
				SizeD size = SizeD.Empty;
				if (InternalParts != null)
				{
					size = InternalParts.DefaultSize;
					if (size.IsEmpty) { size = new SizeD(50.0d, 30.0d); }
				}

				return size;
			}
		}

		/// <summary>
		/// フレームの中身を取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual PartsBase InternalParts
		{
			get { return _internalParts; }
			set 
			{
				// The previous inner part is unhooked and disposed, so any part handed to this
				// setter is owned by the frame from then on.
				BeginUpdate();
				{
					if (_internalParts != null)
					{
						_internalParts.Changing -= InternalParts_Changing_EventHandler;
						_internalParts.ChangingCancel -= InternalParts_ChangingCancel_EventHandler;
						_internalParts.Changed -= InternalParts_Changed_EventHandler;

						_internalParts.Dispose();
					}

					_internalParts = value;
					if (_internalParts != null)
					{
						_internalParts.Changing += InternalParts_Changing_EventHandler;
						_internalParts.ChangingCancel += InternalParts_ChangingCancel_EventHandler;
						_internalParts.Changed += InternalParts_Changed_EventHandler;
					}
				}
				EndUpdate(true);
			}
		}

		/// <summary>
		/// フレームエレメントの型を一意に識別する値を取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual FrameTypes FrameType
		{
			get { return _frameType; }
			set 
			{
				if (value != _frameType)
				{
					PartsBase p;
					// Each registered type is created through its public parameterless constructor
					// and asked for its FrameType, and the first match becomes the inner part. If
					// no registered type matches, both the frame type and the inner part stay
					// unchanged.
					foreach (Type type in _partsTypes)
					{
						p = Activator.CreateInstance(type) as PartsBase;
						if (value == ((IFrameInternalParts)p).FrameType)
						{
							BeginUpdate();
							{
								_frameType = value;
								// The inner part must be in place before ResetText, which throws
								// when InternalParts is null.
								InternalParts = p;
								ResetText();
							}
							EndUpdate(true);

							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// フレームエレメントのテキストを取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual string Text
		{
			get { return _text; }
			set
			{
				// ResetText rebuilds the inner part's Data from the new text. On a frame without
				// an inner part it throws InvalidOperationException.
				if (value != _text)
				{
					BeginUpdate();
					{
						_text = value;
						ResetText();
					}
					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// テキストの先頭に挿入される文字列を取得または指定します。
		/// </summary>
		public virtual string PrefixText
		{
			get { return _prefixText; }
			set 
			{
				// Null is rejected because ResetText inserts this string into the text.
				if (value == null) { throw new ArgumentNullException(); }

				if (value != _prefixText)
				{
					BeginUpdate();
					{
						_prefixText = value;
						ResetText();
					}
					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// テキストの末尾に挿入される文字列を取得または指定します。
		/// </summary>
		public virtual string SuffixText
		{
			get { return _suffixText; }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }

				if (value != _suffixText)
				{
					BeginUpdate();
					{
						_suffixText = value;
						ResetText();
					}
					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// フレームエレメントの枠線の情報を取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Common.Pen Stroke
		{
			get { return _stroke; }
			set 
			{
				// Forwarding of Changing, ChangingCancel and Changed moves from the old pen to the
				// new one. The old pen is not disposed.
				if (value == null) { throw new ArgumentNullException(); }

				if (value != _stroke)
				{
					BeginUpdate();
					{
						_stroke.Changing -= Changing_EventHandler;
						_stroke.ChangingCancel -= ChangingCancel_EventHandler;
						_stroke.Changed -= Changed_EventHandler;

						_stroke = value;

						_stroke.Changing += Changing_EventHandler;
						_stroke.ChangingCancel += ChangingCancel_EventHandler;
						_stroke.Changed += Changed_EventHandler;
					}
					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// フレームエレメントの塗りの情報を取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Common.Brush Fill
		{
			get { return _fill; }
			set 
			{
				// This is the same hand-over as in Stroke, here for the brush.
				if (value == null) { throw new ArgumentNullException(); }

				if (value != _fill)
				{
					BeginUpdate();
					{
						_fill.Changing -= Changing_EventHandler;
						_fill.ChangingCancel -= ChangingCancel_EventHandler;
						_fill.Changed -= Changed_EventHandler;

						_fill = value;

						_fill.Changing += Changing_EventHandler;
						_fill.ChangingCancel += ChangingCancel_EventHandler;
						_fill.Changed += Changed_EventHandler;
					}
					EndUpdate(true);
				}
			}
		}

		#endregion

		#region メソッド

		#region コンストラクタ

		/// <summary>
		/// フレーム部品の基底クラスのインスタンスを作成します。
		/// </summary>
		public FrameBase() : base()
		{
			// The field initializers give each frame its own default pen and brush from
			// ConfigSettings. Their change events are forwarded here, so editing them raises this
			// frame's notifications.
			_stroke.Changing += Changing_EventHandler;
			_stroke.ChangingCancel += ChangingCancel_EventHandler;
			_stroke.Changed += Changed_EventHandler;

			_fill.Changing += Changing_EventHandler;
			_fill.ChangingCancel += ChangingCancel_EventHandler;
			_fill.Changed += Changed_EventHandler;
		}

		/// <summary>
		/// フレーム部品の基底クラスのインスタンスを作成します。
		/// </summary>
		/// <param name="source">元になるインスタンスです。</param>
		protected FrameBase(FrameBase source) : base(source)
		{
			// Type, text, prefix and suffix are copied into fields directly, so no ResetText runs
			// before the inner part exists. Stroke and Fill are cloned and go through their
			// setters so that their events get hooked.
			_partsTypes.Copy(source._partsTypes);
			_frameType = source.FrameType;
			_text = source.Text;
			_prefixText = source.PrefixText;
			_suffixText = source.SuffixText;
			Stroke = source.Stroke.Clone();
			Fill = source.Fill.Clone();

			// 中身は一番最後
			InternalParts = source.InternalParts.Clone();
		}

		/// <summary>
		/// インスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製されたインスタンスです。</returns>
		public override PartsBase Clone()
		{
			return new FrameBase(this);
		}

		#endregion

		#region ISerializableインターフェイス

		/// <summary>
		/// フレーム部品の基底クラスのバージョンを取得します。
		/// </summary>
		public Version CurrentVersion { get { return new Version(1, 0); } }

		// シリアライズされた値を読み込むため、protectedである必要がある。
		/// <summary>
		/// 指定したシリアル化、ストリーミング コンテキストデータを使用して、フレーム部品の基底クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="info">オブジェクトに関するシリアライズ データを保持している SerializationInfo。 </param>
		/// <param name="context">シリアライズされたデータの転送元または転送先を含んでいる StreamingContext。 </param>
		protected FrameBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Values are looked up by name, so their order need not match GetObjectData. Below
			// version 1.0 the field-initializer defaults stay in place.
			Version ver = (Version)info.GetValue("FrameBase_Version", typeof(Version));

			if (ver >= new Version(1, 0))
			{
				_partsTypes.Clear();
				_partsTypes.AddRange((Type[])info.GetValue("PartsTypes", typeof(Type[])));

				_frameType = (FrameTypes)info.GetValue("FrameType", typeof(FrameTypes));
				_text = (string)info.GetValue("Text", typeof(string));
				_prefixText = (string)info.GetValue("PrefixText", typeof(string));
				_suffixText = (string)info.GetValue("SuffixText", typeof(string));
				Stroke = (Common.Pen)info.GetValue("Stroke", typeof(Common.Pen));
				Fill = (Common.Brush)info.GetValue("Fill", typeof(Common.Brush));

				// 中身は一番最後
				InternalParts = (PartsBase)info.GetValue("InternalParts", typeof(PartsBase));
			}
		}

		/// <summary>
		/// オブジェクトをシリアル化するために必要なデータを取得します。
		/// </summary>
		/// <param name="info">オブジェクトをシリアル化するために必要なデータを保持した SerializationInfo。</param>
		/// <param name="context">このシリアル化の転送先を表す StreamingContext。</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The key names written here must match the ones read by the deserialization
			// constructor.
			base.GetObjectData(info, context);

			info.AddValue("FrameBase_Version", CurrentVersion);
			info.AddValue("PartsTypes", _partsTypes.ToArray());

			info.AddValue("FrameType", FrameType);
			info.AddValue("InternalParts", InternalParts);
			info.AddValue("Text", Text);
			info.AddValue("PrefixText", PrefixText);
			info.AddValue("SuffixText", SuffixText);
			info.AddValue("Stroke", Stroke);
			info.AddValue("Fill", Fill);
		}

		#endregion

		#region 解放処理

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		public override void Dispose()
		{
			// Setting null unhooks and disposes the inner part before the base cleanup.
			InternalParts = null;

			base.Dispose();
		}

		#endregion

		#region 描画

		/// <summary>
		/// フレームを描画します。
		/// </summary>
		/// <param name="drawingObject">描画対象となるオブジェクトを指定します。</param>
		public override void Render(object drawingObject)
		{
			Common.Drawing drawing = Common.Drawing.Instance;

			// The background rectangle is skipped while Common.Drawing reports printing. The inner
			// part is rendered either way.
			if (!drawing.IsPrinting)
			{
				drawing.BeginDraw(drawingObject, Unit, RenderMatrix, Opacity);
				{
					drawing.DrawRectangle(Fill, Stroke, Bounds);
				}
				drawing.EndDraw();
			}

			if (InternalParts != null) { InternalParts.Render(drawingObject); }
		}

		#endregion

		#region 更新処理

		/// <summary>
		/// フレームエレメントとして登録し、利用できるようにします。
		/// </summary>
		/// <param name="type">登録する型。</param>
		/// <returns>フレームエレメントの登録に成功したか。</returns>
		public virtual bool Regist(Type type)
		{
			int oldValue = _partsTypes.Count;

			string fullName = typeof(IFrameInternalParts).FullName;
			// Only public, non-abstract classes that implement IFrameInternalParts (matched by the
			// interface's full name) and derive from PartsBase are accepted, since FrameType later
			// creates them and casts them to both. The type must not be null.
			if (type.IsClass && type.IsPublic && !type.IsAbstract && type.GetInterface(fullName) != null && type.IsSubclassOf(typeof(PartsBase)))
			{
				_partsTypes.Add(type);
			}

			// Success is judged only by whether the collection's count grew.
			return _partsTypes.Count > oldValue;
		}

		/// <summary>
		/// 変更された場合に呼び出されます。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		protected override void OnChanged(object sender)
		{
			// The inner part's handlers are removed while its geometry is copied. Without this,
			// its Changed event would call InternalParts_Changed, which calls OnChanged again and
			// recurses. EndUpdate(false) closes the inner batch before the handlers are re-added.
			PartsBase p = InternalParts;
			if (p != null)
			{
				p.Changing -= InternalParts_Changing_EventHandler;
				p.ChangingCancel -= InternalParts_ChangingCancel_EventHandler;
				p.Changed -= InternalParts_Changed_EventHandler;

				p.BeginUpdate();
				{
					p.Unit = Unit;
					p.Bounds = Bounds;
					p.SkewAngleX = SkewAngleX;
					p.SkewAngleY = SkewAngleY;
					p.RotationAngle = RotationAngle;
					p.FlipType = FlipType;
					p.Opacity = Opacity;
				}
				p.EndUpdate(false);

				p.Changing += InternalParts_Changing_EventHandler;
				p.ChangingCancel += InternalParts_ChangingCancel_EventHandler;
				p.Changed += InternalParts_Changed_EventHandler;
			}

			base.OnChanged(sender);
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// イベントハンドラを作成します。
		/// </summary>
		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();

			InternalParts_Changing_EventHandler = new EventHandler(InternalParts_Changing);
			InternalParts_ChangingCancel_EventHandler = new EventHandler(InternalParts_ChangingCancel);
			InternalParts_Changed_EventHandler = new EventHandler(InternalParts_Changed);
		}

		/// <summary>
		/// フレームの中身が変更中に呼び出されます。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納しているイベント。</param>
		protected virtual void InternalParts_Changing(object sender, System.EventArgs e)
		{
			// The inner part's notifications are re-raised with this frame as the sender.
			OnChanging(this);
		}

		/// <summary>
		/// フレームの中身の変更が中止された場合に呼び出されます。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納しているイベント。</param>
		protected virtual void InternalParts_ChangingCancel(object sender, System.EventArgs e)
		{
			OnChangingCancel(this);
		}

		/// <summary>
		/// フレームの中身が変更された場合に呼び出されます。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納しているイベント。</param>
		protected virtual void InternalParts_Changed(object sender, System.EventArgs e)
		{
			OnChanged(this);
		}

		#endregion

		#region プライベート メソッド

		/// <summary>
		/// テキストのリセットを行います。
		/// </summary>
		protected virtual void ResetText()
		{
			#region 事前チェック

			// The text has nowhere to go without an inner part, so every path into ResetText needs
			// one.
			if (InternalParts == null) { throw new InvalidOperationException(); }

			#endregion

			// 入力された数字か文字に指定の文字を挿入します。
			string resultText = Text;
			// Inserting at 0 and at the end amounts to concatenation: Text "12", prefix "No." and
			// suffix "pcs" give "No.12pcs". Text is virtual, so a DataFrame supplies its table
			// cell here.
			resultText = resultText.Insert(0, PrefixText);
			resultText = resultText.Insert(resultText.Length, SuffixText);

			// 中身にセットする
			((IFrameInternalParts)InternalParts).Data = resultText;

			// Sizeが未設定の場合は、規定値に従って自動でセットする
			if (Size.IsEmpty)
			{
				// Only an empty Size is replaced, so a size that was already set is kept.
				Size = DefaultSize;
			}
		}

		#endregion

		#endregion
	}
}
