/*
 * Defines a layout element that hosts one inner part (ElementParts), draws its own frame
 * rectangle, and exposes its settings to a property grid. Geometry flows downward: whenever the
 * host changes, OnChanged copies its unit, bounds, skew, rotation, flip and opacity onto the
 * hosted part. Change events flow upward: the part's Changing, ChangingCancel and Changed events
 * are relayed as the host's own. Copying, serialization and disposal all carry the element type,
 * the hosted part, the stroke and the fill together. Static DefaultParts* getters build a fresh,
 * preconfigured part in the editor's current unit on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Threading;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Core.Parts.Figures;
using EvvoDex.Core.Parts.Group;

using Quadetix.LayoutUtilities.Common.Properties;
using userSettings = Quadetix.LayoutUtilities.Common.UserSettings;


namespace Quadetix.LayoutUtilities.Common.Parts
{
	#region ElementHost
	/// <summary>
	/// ElementHost
	/// </summary>
	public partial class ElementHost : PartsBase, ICustomTypeDescriptor
	{
		/// <summary>
		/// Frame pen, created from the ElementHost_Stroke setting; the constructor wires its change
		/// events into the host's change handlers.
		/// </summary>
		private Pen _stroke = new Pen(Settings.Default.ElementHost_Stroke);
		/// <summary>
		/// Frame brush, transparent by default; its change events are wired in the constructor the
		/// same way as the pen's.
		/// </summary>
		private Brush _fill = Brushes.Transparent;
		/// <summary>
		/// Culture captured once when the instance is created; later changes to the thread culture
		/// do not update this field.
		/// </summary>
		private CultureInfo _culture = CultureInfo.CurrentCulture;

		private Dictionary<string , string> _dictionary =
			new Dictionary<string , string>();

		/// <summary>
		/// One attribute instance per figure type, built for each host instance.
		/// </summary>
		private FigureTypeAttribute figureAll = new FigureTypeAttribute(FigureTypes.All);
		private FigureTypeAttribute figureLine = new FigureTypeAttribute(FigureTypes.Line);
		private FigureTypeAttribute figureRect = new FigureTypeAttribute(FigureTypes.Rectangle);
		private FigureTypeAttribute figureEllipse = new FigureTypeAttribute(FigureTypes.Ellipse);
		private FigureTypeAttribute figurePolygon = new FigureTypeAttribute(FigureTypes.Polygon);
		private FigureTypeAttribute figureArc = new FigureTypeAttribute(FigureTypes.Arc);
		private FigureTypeAttribute figurePolyline = new FigureTypeAttribute(FigureTypes.Polyline);
		private FigureTypeAttribute figureFreeLine = new FigureTypeAttribute(FigureTypes.FreeLine);
		private FigureTypeAttribute figureBezier = new FigureTypeAttribute(FigureTypes.Bezier);

		/// <summary>
		/// Holds the same 17 code values as the single-type fields that follow, listed in the same
		/// order.
		/// </summary>
		private BarcodeTypeAttribute barcodeAll = new BarcodeTypeAttribute(
			new QRMAKERADLib.enumCodeType []
			{
				(QRMAKERADLib.enumCodeType) 0 ,
				(QRMAKERADLib.enumCodeType) 16 ,
				(QRMAKERADLib.enumCodeType) 15 ,
				(QRMAKERADLib.enumCodeType) 17 ,
				(QRMAKERADLib.enumCodeType) 20 ,
				(QRMAKERADLib.enumCodeType) 18 ,
				(QRMAKERADLib.enumCodeType) 19 ,
				(QRMAKERADLib.enumCodeType) 1 ,
				(QRMAKERADLib.enumCodeType) 2 ,
				(QRMAKERADLib.enumCodeType) 3 ,
				(QRMAKERADLib.enumCodeType) 4 ,
				(QRMAKERADLib.enumCodeType) 5 ,
				(QRMAKERADLib.enumCodeType) 6 ,
				(QRMAKERADLib.enumCodeType) 8 ,
				(QRMAKERADLib.enumCodeType) 9 ,
				(QRMAKERADLib.enumCodeType) 10 ,
				(QRMAKERADLib.enumCodeType) 11
			});
		private BarcodeTypeAttribute barcodeQrCode = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 0);
		private BarcodeTypeAttribute barcodePdf417 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 16);
		private BarcodeTypeAttribute barcodeMaxiCode = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 15);
		private BarcodeTypeAttribute barcodeDataMatrix = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 17);
		private BarcodeTypeAttribute barcodeiQRCode = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 20);
		private BarcodeTypeAttribute barcodeComposite = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 18);
		private BarcodeTypeAttribute barcodeRSS = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 19);
		private BarcodeTypeAttribute barcodeEan13 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 1);
		private BarcodeTypeAttribute barcodeEan8 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 2);
		private BarcodeTypeAttribute barcodeUpcA = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 3);
		private BarcodeTypeAttribute barcodeUpcE = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 4);
		private BarcodeTypeAttribute barcodeCodabar = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 5);
		private BarcodeTypeAttribute barcodeItf = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 6);
		private BarcodeTypeAttribute barcodeCode39 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 8);
		private BarcodeTypeAttribute barcodeCode93 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 9);
		private BarcodeTypeAttribute barcodeCode128 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 10);
		private BarcodeTypeAttribute barcodeEan128 = new BarcodeTypeAttribute((QRMAKERADLib.enumCodeType) 11);


		#region Constructor
		/// <summary>
		/// ElementHost
		/// </summary>
		public ElementHost()
		{
			// Pen and brush edits are routed through the host's own Changing, ChangingCancel and
			// Changed handlers, so editing the frame notifies the host's listeners like any other
			// property change.
			_stroke.Changing += Changing_EventHandler;
			_stroke.ChangingCancel += ChangingCancel_EventHandler;
			_stroke.Changed += Changed_EventHandler;
			_fill.Changing += Changing_EventHandler;
			_fill.ChangingCancel += ChangingCancel_EventHandler;
			_fill.Changed += Changed_EventHandler;
		}

		/// <summary>
		/// ElementHost
		/// </summary>
		/// <param name="source"></param>
		protected ElementHost(ElementHost source)
			: base(source)
		{
			// Writes the backing field directly rather than going through a setter, then
			// deep-clones the hosted part so the copy never shares it with the source.
			_elementType = source.ElementType;
			ElementParts = source.ElementParts.Clone();
			// Stroke and Fill are assigned inside one update batch, closed with false as OnChanged
			// does, whereas the Unit setter closes its batch with true.
			BeginUpdate();
			Stroke = source.Stroke.Clone();
			Fill = source.Fill.Clone();
			EndUpdate(false);
		}

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns></returns>
		public override PartsBase Clone()
		{
			// Delegates to the copy constructor, so the clone gets its own copies of the hosted
			// part, pen and brush.
			return new ElementHost(this);
		}
		#endregion


		#region Serialization
		/// <summary>
		/// CurrentVersion
		/// </summary>
		public Version CurrentVersion
		{
			// A new Version object is returned on each read; GetObjectData writes it under
			// ElementHost_Version, and the deserializing constructor compares against it.
			get { return new Version(1 , 0); }
		}

		/// <summary>
		/// ElementHost
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ElementHost(SerializationInfo info , StreamingContext context)
			: base(info , context)
		{
			// The version is read first. Fields are restored only when it is at least 1.0;
			// otherwise they keep their defaults. The key names must match the ones written in
			// GetObjectData, because SerializationInfo.GetValue throws for a missing key.
			Version version =
				(Version) info.GetValue("ElementHost_Version" , typeof(Version));
			if( version >= new Version(1 , 0) )
			{
				_elementType =
					(ElementTypes) info.GetValue("ElementType" , typeof(ElementTypes));
				ElementParts =
					(PartsBase) info.GetValue("ElementParts" , typeof(PartsBase));
				Stroke = (Pen) info.GetValue("Stroke" , typeof(Pen));
				Fill = (Brush) info.GetValue("Fill" , typeof(Brush));
			}
		}

		/// <summary>
		/// GetObjectData
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission(SecurityAction.LinkDemand ,
			Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info , StreamingContext context)
		{
			// Base state is written first, then the version, then the four fields under the same
			// keys the deserializing constructor reads back.
			base.GetObjectData(info , context);
			info.AddValue("ElementHost_Version" , CurrentVersion);
			info.AddValue("ElementType" , ElementType);
			info.AddValue("ElementParts" , ElementParts);
			info.AddValue("Stroke" , Stroke);
			info.AddValue("Fill" , Fill);
		}
		#endregion


		#region Dispose
		/// <summary>
		/// Dispose
		/// </summary>
		public override void Dispose()
		{
			// Drops the reference to the hosted part before base disposal runs.
			ElementParts = null;
			base.Dispose();
		}
		#endregion


		#region Render
		/// <summary>
		/// Render
		/// </summary>
		/// <param name="drawingObject"></param>
		public override void Render(object drawingObject)
		{
			// The frame rectangle is drawn only when not printing, and it is drawn before the
			// hosted part so the part renders on top of it. The hosted part renders in both cases
			// whenever one is present.
			EvvoDex.Core.Common.Drawing drawing =
				EvvoDex.Core.Common.Drawing.Instance;
			if( !drawing.IsPrinting )
			{
				drawing.BeginDraw(drawingObject , base.Unit , RenderMatrix , base.Opacity);
				drawing.DrawRectangle(Fill , Stroke , Bounds);
				drawing.EndDraw();
			}
			if( ElementParts != null )
			{
				ElementParts.Render(drawingObject);
			}
		}
		#endregion


		#region OnChanged
		/// <summary>
		/// OnChanged
		/// </summary>
		/// <param name="sender"></param>
		protected override void OnChanged(object sender)
		{
			// The relay handlers are detached while the host's geometry is copied into the part.
			// Otherwise the part's own change events, raised by this sync, would be forwarded back
			// into the host as extra notifications. Detaching before reattaching also keeps at
			// most one subscription of each handler from this path. The copies are batched, and
			// the host's own notification goes out only after the part is in step.
			PartsBase elementParts = ElementParts;
			if( elementParts != null )
			{
				elementParts.Changing -= ElementParts_Changing_EventHandler;
				elementParts.ChangingCancel -= ElementParts_ChangingCancel_EventHandler;
				elementParts.Changed -= ElementParts_Changed_EventHandler;

				elementParts.BeginUpdate();
				elementParts.Unit = base.Unit;
				elementParts.Bounds = base.Bounds;
				elementParts.SkewAngleX = base.SkewAngleX;
				elementParts.SkewAngleY = base.SkewAngleY;
				elementParts.RotationAngle = base.RotationAngle;
				elementParts.FlipType = base.FlipType;
				elementParts.Opacity = base.Opacity;
				elementParts.EndUpdate(false);

				elementParts.Changing += ElementParts_Changing_EventHandler;
				elementParts.ChangingCancel += ElementParts_ChangingCancel_EventHandler;
				elementParts.Changed += ElementParts_Changed_EventHandler;
			}
			base.OnChanged(sender);
		}
		#endregion


		#region ElementParts events
		/// <summary>
		/// CreateEventHandler
		/// </summary>
		protected override void CreateEventHandler()
		{
			// Base handlers are created first. The three relay delegates are stored in fields so
			// that OnChanged can unsubscribe and resubscribe the same instances.
			base.CreateEventHandler();
			ElementParts_Changing_EventHandler =
				new EventHandler(ElementParts_Changing);
			ElementParts_ChangingCancel_EventHandler =
				new EventHandler(ElementParts_ChangingCancel);
			ElementParts_Changed_EventHandler =
				new EventHandler(ElementParts_Changed);
		}

		/// <summary>
		/// ElementParts_Changing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void ElementParts_Changing(object sender , EventArgs e)
		{
			// Relays the hosted part's Changing event as this host's own, with the host as sender.
			base.OnChanging(this);
		}

		/// <summary>
		/// ElementParts_ChangingCancel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void ElementParts_ChangingCancel(object sender , EventArgs e)
		{
			// Relays a cancelled change from the hosted part as a cancellation on the host.
			base.OnChangingCancel(this);
		}

		/// <summary>
		/// ElementParts_Changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void ElementParts_Changed(object sender , EventArgs e)
		{
			// Relays the hosted part's Changed event straight to the base notification. This skips
			// the override above, so it does not copy geometry back into the part.
			base.OnChanged(this);
		}
		#endregion


		#region NameChanging
		/// <summary>
		/// Backing delegates for the two custom events; they are updated only through the lock-free
		/// add and remove accessors below.
		/// </summary>
		private NameChangingEventHandler _nameChanging;
		private EventHandler _propertyRefresh;

		/// <summary>
		/// NameChanging
		/// </summary>
		public new event NameChangingEventHandler NameChanging
		{
			// Lock-free subscribe. It snapshots the current delegate, builds the combined one, and
			// swaps it in only if the field still holds the snapshot; when another thread changed
			// it in between, the loop retries with the newer value.
			add
			{
				NameChangingEventHandler handler = _nameChanging;
				NameChangingEventHandler tempHandler;
				do
				{
					tempHandler = handler;
					NameChangingEventHandler newHandler =
						(NameChangingEventHandler) Delegate.Combine(tempHandler , value);
					handler = Interlocked.CompareExchange(
						ref _nameChanging ,
						newHandler , tempHandler);
				} while ( handler != tempHandler );
			}
			// Same compare-and-swap retry loop as add, using Delegate.Remove; removing a handler
			// that is not subscribed leaves the list unchanged.
			remove
			{
				NameChangingEventHandler handler = _nameChanging;
				NameChangingEventHandler tempHandler;
				do
				{
					tempHandler = handler;
					NameChangingEventHandler newHandler =
						(NameChangingEventHandler) Delegate.Remove(tempHandler , value);
					handler = Interlocked.CompareExchange(
						ref _nameChanging ,
						newHandler , tempHandler);
				} while ( handler != tempHandler );
			}
		}
		
		/// <summary>
		/// OnNameChanging
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnNameChanging(NameChangingEventArgs e)
		{
			// Listeners receive the proposed name in the event args and may set Cancel to veto the
			// rename.
			if(_nameChanging != null)
			{
				_nameChanging(this , e);
			}
		}
		#endregion
		

		#region PropertyRefresh
		/// <summary>
		/// PropertyRefresh
		/// </summary>
		public event EventHandler PropertyRefresh
		{
			// Same lock-free compare-and-swap subscription pattern as NameChanging.
			add
			{
				EventHandler handler = _propertyRefresh;
				EventHandler tempHandler;
				do
				{
					tempHandler = handler;
					EventHandler newHandler =
						(EventHandler) Delegate.Combine(tempHandler , value);
					handler = Interlocked.CompareExchange(
						ref _propertyRefresh ,
						newHandler , tempHandler);
				} while ( handler != tempHandler );
			}
			remove
			{
				EventHandler handler = _propertyRefresh;
				EventHandler tempHandler;
				do
				{
					tempHandler = handler;
					EventHandler newHandler =
						(EventHandler) Delegate.Remove(tempHandler , value);
					handler = Interlocked.CompareExchange(
						ref _propertyRefresh ,
						newHandler , tempHandler);
				} while ( handler != tempHandler );
			}
		}
		
		/// <summary>
		/// OnPropertyRefresh
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPropertyRefresh(EventArgs e)
		{
			// Raises PropertyRefresh to current subscribers; nothing happens when there are none.
			if(_propertyRefresh != null)
			{
				_propertyRefresh(this , e);
			}
		}
		#endregion


		#region Name
		/// <summary>
		/// Name
		/// </summary>
		[
		DisplayName("(Name)"),
		PartsCategory("Design"),
		PartsDescription("Name"),
		ElementType(ElementTypes.All)
		]
		public override string Name
		{
			get { return base.Name; }
			set
			{
				// Both null and the empty string are rejected with ArgumentNullException.
				if( string.IsNullOrEmpty(value) )
				{
					throw new ArgumentNullException();
				}
				
				// Assigning the current name raises no event. A new name is applied only if no
				// NameChanging listener set Cancel; for example, renaming "A" to "B" with a
				// vetoing listener leaves the name "A".
				if( value != base.Name )
				{
					NameChangingEventArgs e =
						new NameChangingEventArgs(value);
					OnNameChanging(e);
					if( e.Cancel )
						return;
					base.Name = value;
				}
			}
		}
		#endregion


		#region Bounds
		/// <summary>
		/// Unit
		/// </summary>
		[
		Browsable(false)
		]
		public override UnitType Unit
		{
			get
			{
				return base.Unit;
			}
			set
			{
				// Only an actual unit change does any work. The hosted part, the pen and the base
				// unit are switched inside one batch, so listeners see a single change.
				if( value != base.Unit )
				{
					BeginUpdate();

					if( ElementParts != null )
					{
						ElementParts.Unit = value;
					}
					Stroke.Unit = value;

					base.Unit = value;

					EndUpdate(true);
				}
			}
		}
		
		/// <summary>
		/// DisplayBounds
		/// </summary>
		[
		DisplayName("Bounds"),
		PartsDescription("Bounds"),
		Browsable(false),
		PartsCategory("Behavior")
		]
		public virtual RectD DisplayBounds
		{
			get
			{
				// Converts between the stored Bounds, held in the current Unit, and the display
				// unit, in both directions.
				return PropertyConverter.ToDisplayUnit(
					Unit , Bounds);
			}
			set
			{
				Bounds = PropertyConverter.ToSpecifiedUnit(
					Unit , value);
			}
		}

		/// <summary>
		/// DisplayLocation
		/// </summary>
		[
		ElementType(ElementTypes.All),
		PartsCategory("Behavior"),
		PartsDescription("Location"),
		FigureType((FigureTypes.Line |
					FigureTypes.Rectangle |
					FigureTypes.Ellipse |
					FigureTypes.Polygon |
					FigureTypes.Arc |
					FigureTypes.Polyline |
					FigureTypes.Bezier)),
		DisplayName("Location")
		]
		public virtual PointD DisplayLocation
		{
			// Location in display units. The FigureType attribute leaves FreeLine out of the
			// listed figure types.
			get{return PropertyConverter.ToDisplayUnit(Unit , Location);}
			set{Location = PropertyConverter.ToSpecifiedUnit(Unit , value);}
		}
		
		/// <summary>
		/// DisplaySize
		/// </summary>
		[
		PartsCategory("Behavior"),
		PartsDescription("Size"),
		DisplayName("Size"),
		ElementType(ElementTypes.All),
        FigureType((FigureTypes.Line |
                    FigureTypes.Rectangle |
                    FigureTypes.Ellipse |
                    FigureTypes.Polygon |
                    FigureTypes.Arc |
                    FigureTypes.Polyline |
                    FigureTypes.Bezier))
		]
		public virtual SizeD DisplaySize
		{
			get{return PropertyConverter.ToDisplayUnit(Unit , Size);}
			
			set
			{
				// Width and height are each clamped up to MinimumSize in display units before
				// conversion. With two decimal places configured, MinimumSize is 0.01, so a
				// requested width of 0.004 becomes 0.01.
				double d = MinimumSize;
				if( value.Width < d ){value.Width = d;}
				if( value.Height < d ){value.Height = d;}
				Size = PropertyConverter.ToSpecifiedUnit(Unit , value);
			}
		}
		#endregion


		#region SkewAngleX
		/// <summary>
		/// SkewAngleX
		/// </summary>
		[
		ElementType(ElementTypes.All & ~ElementTypes.Barcode),
		PartsCategory("Behavior"),
		PartsDescription("SkewAngleX")
		]
		public int SkewAngleX
		{
			get
			{
				// The stored double skew is rounded by PropertyConverter and then truncated to an
				// int for display.
				return (int) PropertyConverter.RoundAngle(base.SkewAngleX , false);
			}
			set
			{
				try
				{
					// A value is ignored when it equals the current Y skew and its magnitude is
					// 45. With Y at 45, setting X to 45 does nothing, while X at -45 is accepted.
					// Exceptions from the base setter are traced as warnings and swallowed.
					if( (value == base.SkewAngleY && Math.Abs(value) == 45) )
					{
						return ;
					}
					base.SkewAngleX = (double) value;
				}
				catch( Exception ex )
				{
					Trace.Customize.TraceData(
						TraceEventType.Warning , 0 , ex);
				}
			}
		}
		#endregion
	
		
		#region SkewAngleY
		/// <summary>
		/// SkewAngleY
		/// </summary>
		[
		PartsCategory("Behavior"),
		PartsDescription("SkewAngleY"),
		ElementType(ElementTypes.All & ~ElementTypes.Barcode)
		]
		public int SkewAngleY
		{
			get
			{
				return (int) PropertyConverter.RoundAngle(base.SkewAngleY , false);
			}
			set
			{
				try
				{
					// Mirror of the SkewAngleX rule: Y is ignored when it matches the X skew at
					// plus or minus 45. Errors are traced and swallowed.
					if( (value == base.SkewAngleX )&&
						(Math.Abs(value) == 45) )
					{
						return ;
					}
					base.SkewAngleY = (double) value;
				}
				catch( Exception ex )
				{
					Trace.Customize.TraceData(
						TraceEventType.Warning , 0 , ex);
				}
			}
		}
		#endregion
		
		
		#region Rotation
		/// <summary>
		/// Rotation
		/// </summary>
		[
		PartsDescription("Rotation"),
		PartsCategory("Behavior"),
		ElementType(ElementTypes.All) 
		]
		public Rotation Rotation
		{
			// Maps between the stored rotation angle and the Rotation value through
			// PropertyConverter in both directions.
			get{return PropertyConverter.AngleToRatation(base.RotationAngle);}
			set{base.RotationAngle = PropertyConverter.RatationToAngle(value);}
		}
		#endregion

		
		#region RotationAngle
		/// <summary>
		/// RotationAngle
		/// </summary>
		[
		Browsable(false)
		]
		public override double RotationAngle
		{
			get
			{
				// A pass-through override; it exists so that Browsable(false) hides the raw angle
				// from the property grid, leaving Rotation as the visible editor.
				return base.RotationAngle;
			}
			set
			{
				base.RotationAngle = value;
			}
		}
		#endregion


		#region FlipType
		/// <summary>
		/// FlipType
		/// </summary>
		[
		PartsCategory("Behavior"),
		ElementType(ElementTypes.All),
		PartsDescription("FlipType")
		] 
		public override FlipType FlipType
		{
			get
			{
				// A pass-through override that carries the grid category and description
				// attributes.
				return base.FlipType;
			}
			set
			{
				base.FlipType = value;
			}
		}
		#endregion


		#region Opacity
		/// <summary>
		/// Opacity
		/// </summary>
		[
		Browsable(false) 
		]
		public override double Opacity
		{
			// A pass-through override that hides Opacity from the property grid.
			get { return base.Opacity; }
			set { base.Opacity = value; }
		}
		#endregion


		#region Locked
		/// <summary>
		/// Locked
		/// PartsBase.Editable
		/// </summary>
		[
		PartsCategory("Behavior"),
		ElementType(ElementTypes.All),
		PartsDescription("Locked")
		]
		public virtual bool Locked
		{
			get
			{
				// Locked is the logical inverse of Editable, so setting Locked to true makes the
				// part not editable.
				return !base.Editable;
			}
			set
			{
				base.Editable = !value;
			}
		}
		
		/// <summary>
		/// Locked
		/// </summary>
		[
		Browsable(false)
		]
		public override bool Editable
		{
			// Hidden from the grid so that only the inverted Locked property shows.
			get { return base.Editable; }
			set { base.Editable = value; }
		}
		#endregion


		#region Printable
		/// <summary>
		/// Printable
		/// </summary>
		[
		Browsable(false)
		]
		public override bool Printable
		{
			// A pass-through override that hides Printable from the property grid.
			get { return base.Printable; }
			set { base.Printable = value; }
		}
		#endregion


		#region Visible
		/// <summary>
		/// visible
		/// </summary>
		[
		Browsable(false)
		]
		public override bool Visible
		{
			// A pass-through override that hides Visible from the property grid.
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#endregion


		#region PrefixText
		/// <summary>
		/// PrefixText
		/// </summary>
		[
		PartsDescription("PrefixText"),
		PartsCategory("Numbering"),
		ElementType(ElementTypes.Numbering)
		]
		public virtual string PrefixText
		{
			get
			{
				string result = string.Empty;
				try
				{
					// When the hosted part is not a FrameBase, the cast yields null and the access
					// throws. The exception is traced, and the getter returns the empty string.
					FrameBase frameBase = ElementParts as FrameBase;
					result = frameBase.PrefixText;
				}
				catch( Exception ex )
				{
					Trace.Customize.TraceData(
						TraceEventType.Warning , 0 , ex);
				}
				return result;
			}
			set
			{
				try
				{
					// Same cast as the getter; when the hosted part is not a FrameBase, the
					// assignment is skipped after tracing the exception.
					FrameBase frameBase = ElementParts as FrameBase;
					frameBase.PrefixText = value;
				}
				catch( Exception ex )
				{
					Trace.Customize.TraceData(
						TraceEventType.Warning , 0 , ex);
				}
			}
		}
		#endregion


		#region BarcodeChrDisplay
		/// <summary>
		/// BarcodeChrDisplay
		/// </summary>
		[
		Browsable(false)
		]
		public int BarcodeChrDisplay
		{
			// Read-only integer form of ChrDisplay, hidden from the property grid.
			get{return (int) ChrDisplay;}
		}
		#endregion


		#region PDF417EccLevel
		/// <summary>
		/// PDF417EccLevel
		/// </summary>
		[
		Browsable(false)
		]
		public int PDF417EccLevel
		{
			// Read-only integer form of PDF417Ecc, hidden from the property grid.
			get{return (int) PDF417Ecc;}
		}
		#endregion


		#region AdjustmentSource
		/// <summary>
		/// AdjustmentSource
		/// </summary>
		[
		Browsable(false)
		]
		public virtual byte [] AdjustmentSource
		{
			get
			{
				byte [] result = null;

				// These two reads run outside the try, so their failures reach the caller.
				// Failures inside the try return null after tracing.
				FieldImage fieldImage = FieldImage;
				ImageSource imageSource = fieldImage.Source;
				try
				{
					ImageAdjustment imageAdjustment =
						fieldImage.Adjustment;
					// Adjustment is applied only when some setting differs from neutral:
					// brightness 0, contrast 0, gamma 1, no monochrome. Otherwise the original
					// source is encoded unchanged.
					if(
						imageAdjustment.Brightness != 0 ||
						imageAdjustment.Contrast != 0 ||
						imageAdjustment.GammaCorrection != 1 ||
						imageAdjustment.Monochrome != MonochromeTypes.None)
					{
						bool priorIsPrinting =
							EvvoDex.Core.Common.Drawing.Instance.IsPrinting;
						// The adjustment is computed with the printing flag forced on. The
						// caller's flag is restored right after the call, so on-screen rendering
						// is not left in print mode. The restore also runs if GetAdjustmentSource
						// throws.
						EvvoDex.Core.Common.Drawing.Instance.IsPrinting = true;
						try
						{
							imageSource = EvvoDex.Core.Common.Drawing.Instance.GetAdjustmentSource(
								imageSource , imageAdjustment);
						}
						finally
						{
							EvvoDex.Core.Common.Drawing.Instance.IsPrinting =
								priorIsPrinting;
						}
					}
					// Re-encodes the chosen source as PNG bytes. Each stream is disposed only
					// after the Image built from it, because System.Drawing needs the source
					// stream open for the image's lifetime. Returns null when the source is null
					// or not usable.
					if( imageSource != null && imageSource.CanUse )
					{
						using( MemoryStream memoryStream =
							new MemoryStream(imageSource.Data , false) )
						{
							using( System.Drawing.Image source =
								System.Drawing.Image.FromStream(memoryStream , false , false) )
							{
								using( MemoryStream outputStream =
									new MemoryStream() )
								{
									source.Save(
										outputStream , System.Drawing.Imaging.ImageFormat.Png);
									result = outputStream.ToArray();
								}
							}
						}
					}
				}
				catch( Exception ex )
				{
					EvvoDex.Core.Common.Trace.Core.TraceData(
						TraceEventType.Warning , 0 , ex);
				}
				return result;
			}
		}
		
		/// <summary>
		/// ImageSourceData
		/// </summary>
		[
		Browsable(false)
		]
		public Stream ImageSourceData
		{
			set
			{
				FieldImage fieldImage = FieldImage;
				// Write-only: loads the given stream into the hosted image field's source.
				fieldImage.Source.Load(value);
			}
		}
		
		/// <summary>
		/// GetImageSource
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public byte [] GetImageSource(out int width , out int height)
		{
			FieldImage fieldImage = FieldImage;
			ImageSource imageSource = fieldImage.Source;
			byte [] result = null;
			// Returns a copy of the bytes, so the caller cannot change the stored source, along
			// with its pixel size. With no data it returns null and reports 0 by 0.
			if( imageSource.Data != null )
			{
				result = new byte [imageSource.Data.Length];
				imageSource.Data.CopyTo(result , 0);
                width = imageSource.Width;
                height = imageSource.Height;
            }
			else
			{
                width = 0;
                height = 0;
			}

			return result;
		}
		#endregion


		#region ResetMatrix
		/// <summary>
		/// ResetMatrix
		/// </summary>
		public virtual void ResetMatrix()
		{
			Transform transform = Transform;
			// Builds the matrix about the bounds' center and replaces the transform only when the
			// matrix is not identity, so an already neutral transform is left as it is.
			Matrix matrix = transform.GetMatrix(Bounds.Center);
			
			if( !matrix.IsIdentity )
			{
				Transform = new Transform();
			}
		}
		#endregion


		/// <summary>
		/// DefaultPartsFrame
		/// </summary>
		protected static FrameBase DefaultPartsFrame
		{
			get
			{
				// Like every DefaultParts getter, this builds a new instance on each read, in the
				// editor's current unit. The frame is transparent and accepts text, image and
				// barcode fields.
				UnitType unit = userSettings.Editor.EditingUnit;
				FrameBase defaultParts = new FrameBase();

				defaultParts.Unit = unit;
				defaultParts.Stroke = Pens.Transparent;
				defaultParts.Stroke.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;
				defaultParts.Fill = Brushes.Transparent;
				defaultParts.Regist(typeof(FieldText));
				defaultParts.Regist(typeof(FieldImage));
				defaultParts.Regist(typeof(FieldBarcode));

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsNumber
		/// </summary>
		protected static NumberBase DefaultPartsNumber
		{
			get
			{
				// Number parts accept text and barcode fields only, not image fields.
				UnitType unit = userSettings.Editor.EditingUnit;
				NumberBase defaultParts = new NumberBase();

				defaultParts.Unit = unit;
				defaultParts.Stroke = Pens.Transparent;
				defaultParts.Stroke.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;
				defaultParts.Fill = Brushes.Transparent;
				defaultParts.Regist(typeof(FieldText));
				defaultParts.Regist(typeof(FieldBarcode));

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsDate
		/// </summary>
		protected static DateBase DefaultPartsDate
		{
			get
			{
				// Date parts are set up like number parts: transparent frame, text and barcode
				// fields only.
				UnitType unit = userSettings.Editor.EditingUnit;
				DateBase defaultParts = new DateBase();

				defaultParts.Unit = unit;
				defaultParts.Stroke = Pens.Transparent;
				defaultParts.Stroke.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;
				defaultParts.Fill = Brushes.Transparent;
				defaultParts.Regist(typeof(FieldText));
				defaultParts.Regist(typeof(FieldBarcode));
				
				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsText
		/// </summary>
		protected static FieldText DefaultPartsText
		{
			get
			{
				// Copies the editor's default font name and point size. Each style flag is OR-ed
				// in separately, so a bold, underlined font gives Bold combined with Underline.
				UnitType unit = userSettings.Editor.EditingUnit;
				FieldText defaultParts = new FieldText();
				
				defaultParts.Unit = unit;
				defaultParts.Frame.Stroke.Width = DefaultStrokeWidth;
				defaultParts.Font.Stroke.Width = DefaultStrokeWidth;
				defaultParts.Shadow.Stroke.Width = DefaultStrokeWidth;
				System.Drawing.Font userFont = userSettings.Editor.DefaultFont;
				TextFont textFont = defaultParts.Font;
				textFont.Name = userFont.Name;
				textFont.Size = userFont.SizeInPoints;
				if( userFont.Bold )
				{
					textFont.Style |= EvvoDex.Core.Common.FontStyle.Bold;
				}
				if( userFont.Italic )
				{
					textFont.Style |= EvvoDex.Core.Common.FontStyle.Italic;
				}
				if( userFont.Strikeout )
				{
					textFont.Style |= EvvoDex.Core.Common.FontStyle.StrikeOut;
				}
				if( userFont.Underline )
				{
					textFont.Style |= EvvoDex.Core.Common.FontStyle.Underline;
				}

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsImage
		/// </summary>
		protected static FieldImage DefaultPartsImage
		{
			get
			{
				// New image field in the editing unit; only the stroke width of its attributes is
				// set.
				UnitType unit = userSettings.Editor.EditingUnit;
				FieldImage defaultParts = new FieldImage();

				defaultParts.Unit = unit;
				defaultParts.Attributes.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsBarcode
		/// </summary>
		protected static FieldBarcode DefaultPartsBarcode
		{
			get
			{
				// The font is cloned, so the barcode part holds its own Font object rather than
				// the instance kept in user settings.
				UnitType unit = userSettings.Editor.EditingUnit;
				FieldBarcode defaultParts = new FieldBarcode();

				defaultParts.Unit = unit;
				defaultParts.Font = (System.Drawing.Font) userSettings.Editor.DefaultFont.Clone();

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsLine
		/// </summary>
		protected static Line DefaultPartsLine
		{
			get
			{
				// The shape defaults from here on all set only the unit and the default stroke
				// width.
				UnitType unit = userSettings.Editor.EditingUnit;
				Line defaultParts = new Line();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsRectangle
		/// </summary>
		protected static Rectangle DefaultPartsRectangle
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				Rectangle defaultParts = new Rectangle();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsEllipse
		/// </summary>
		protected static Ellipse DefaultPartsEllipse
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				Ellipse defaultParts = new Ellipse();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsPolygon
		/// </summary>
		protected static Polygon DefaultPartsPolygon
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				Polygon defaultParts = new Polygon();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsArc
		/// </summary>
		protected static Arc DefaultPartsArc
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				Arc defaultParts = new Arc();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsPolyline
		/// </summary>
		protected static PolyLine DefaultPartsPolyline
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				PolyLine defaultParts = new PolyLine();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsBezier
		/// </summary>
		protected static PolyBezier DefaultPartsBezier
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				PolyBezier defaultParts = new PolyBezier();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		/// <summary>
		/// DefaultPartsGroup
		/// </summary>
		protected static GroupBase DefaultPartsGroup
		{
			get
			{
				UnitType unit = userSettings.Editor.EditingUnit;
				// Group default: a new group in the editing unit with the default stroke width.
				GroupBase defaultParts = new GroupBase();

				defaultParts.Unit = unit;
				defaultParts.Stroke.Width = DefaultStrokeWidth;

				return defaultParts;
			}
		}


		#region MinimumSize
		/// <summary>
		/// MinimumSize
		/// </summary>
		[
		Browsable(false)
		]
		public static double MinimumSize
		{
			get
			{
				// Smallest step at the configured precision: 10 raised to minus the decimal
				// places. The millimetre setting is used for millimetres and the inch setting for
				// every other unit. With 2 places this gives 0.01; with 0 places it gives 1.
				int digit = 0;
                UnitType unit = userSettings.Editor.EditingUnit;

                if (unit == UnitType.Millimeter)
                {
                    digit = Settings.Default.DecimalPlaces_Mm;
                }
                else 
                {
                    digit = Settings.Default.DecimalPlaces_In;
                }
                return Math.Pow(10 , -digit);
			}
		}
		#endregion
	}
	#endregion
}
