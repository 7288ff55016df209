/*
 * Exposes the hosted element's date, time, format and figure stroke, fill and shape settings as
 * flat properties that forward to the object in ElementParts. Depending on the property, that
 * object is cast with as to DateBase, Figure, Line, Rectangle or Polygon. Every forwarding
 * accessor wraps its work in try. When ElementParts is not of the needed type, the cast gives null
 * and the member access throws. The catch then writes a warning through Trace.Customize, and the
 * getter returns its fallback while the setter leaves the part unchanged. Culture and Dictionary
 * read the host's own fields instead of the part, the Format setter uses Dictionary as a lookup
 * table, and the Line point setters push the part's bounds back onto the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>要素ホスト部品を表現します。</summary>
    public partial class ElementHost : PartsBase, ICustomTypeDescriptor
    {
        /// <summary>日時指定文字列を表現する文字列を取得または設定します。</summary>
        [DisplayName("DateSpecified")]
        [ElementType(ElementTypes.Date)]
        [PartsCategory("DateTime")]
        [PartsDescription("DateTimeSpecified")]
        public virtual DateTimeSpecified DateTimeSpecified
        {
            // Returns the part's DateTimeSpecified, or default(DateTimeSpecified) when
            // ElementParts is not a DateBase or the read throws.
            get
            {
                var val = default(DateTimeSpecified);
                try
                {
                    // The as cast yields null rather than throwing for a part of another type, and
                    // the next member access then throws NullReferenceException. The catch below
                    // handles it, and every accessor in this file relies on this pattern.
                    var parts = ElementParts as DateBase;
                    val = parts.DateTimeSpecified;
                }
                catch (Exception ex)
                {
                    // Failures are logged at Warning level with event id 0 and not rethrown, so
                    // callers never receive an exception from this accessor, only the fallback
                    // value.
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Writes the value straight through to the part. On a part that is not a DateBase, the
            // value is dropped after the warning is logged.
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    parts.DateTimeSpecified = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>日時文字列を取得または設定します。</summary>
        [DisplayName("Date")]
        [ElementType(ElementTypes.Date)]
        [PartsCategory("DateTime")]
        [PartsDescription("DateTime")]
        public virtual DateTime DateTime
        {
            // Returns only the calendar date of the part's DateTime, with the time set to
            // midnight. The time of day is exposed separately through TimeSpan.
            get
            {
                // This is the fallback when the part cannot be read. Unlike the success path, it
                // keeps the current time of day, because the truncation below runs only inside
                // try.
                var date = DateTime.Now;
                try
                {
                    var parts = ElementParts as DateBase;
                    date = parts.DateTime;
                    // Rebuilding from Year, Month and Day drops hours, minutes, seconds and
                    // fractions. A value built this way has Kind Unspecified whatever the part's
                    // Kind was.
                    date = new DateTime(date.Year, date.Month, date.Day);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return date;
            }
            // Replaces only the calendar date and keeps the time of day already stored in the
            // part, so DateTime and TimeSpan can be edited independently in either order.
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    // Read before the write so the old hour, minute and second can be carried
                    // over. For example, a stored time of 14:30:05 is still 14:30:05 after a new
                    // date is assigned.
                    var oldDate = parts.DateTime;
                    // Only whole seconds of the old time survive, so its milliseconds are lost.
                    // Any time portion carried by the incoming value is ignored.
                    parts.DateTime = new DateTime(
                        value.Year, value.Month, value.Day,
                        oldDate.Hour, oldDate.Minute, oldDate.Second);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>時刻を取得または設定します。</summary>
        [DisplayName("Time")]
        [ElementType(ElementTypes.Date)]
        [PartsCategory("DateTime")]
        [PartsDescription("TimeSpan")]
        [Editor(typeof(TimeSpanEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual TimeSpan TimeSpan
        {
            // Reports the time of day of the part's DateTime as hours, minutes and seconds,
            // dropping milliseconds. Returns TimeSpan.Zero when the part is not a DateBase.
            get
            {
                var date = new TimeSpan();
                try
                {
                    var parts = ElementParts as DateBase;
                    var dt = parts.DateTime;
                    date = new TimeSpan(dt.Hour, dt.Minute, dt.Second);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return date;
            }
            // Keeps the stored date and replaces the time using only the Hours, Minutes and
            // Seconds components. The Days component is therefore ignored: a TimeSpan of 1 day 2
            // hours 5 minutes stores 02:05:00.
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    var dateTime = parts.DateTime;
                    // A negative TimeSpan has negative components, which the DateTime constructor
                    // rejects with ArgumentOutOfRangeException. The catch logs it and the stored
                    // value stays as it was.
                    parts.DateTime = new DateTime(
                        dateTime.Year, dateTime.Month, dateTime.Day,
                        value.Hours, value.Minutes, value.Seconds);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>日時のオフセットの年部分を取得または設定します。</summary>
        [PartsCategory("DateTime")]
        [PartsDescription("OffsetYears")]
        [ElementType(ElementTypes.Date)]
        public virtual int OffsetYears
        {
            // Returns 0 when the part is not a DateBase. No range check is made in either
            // direction, so any int is handed to the part as is.
            get
            {
                var val = 0;
                try
                {
                    var parts = ElementParts as DateBase;
                    val = parts.OffsetYears;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Forwards the year offset unchanged; nothing here combines it with the month or day
            // offsets.
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    parts.OffsetYears = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>日時のオフセットの月部分を取得または設定します。</summary>
        [PartsCategory("DateTime")]
        [PartsDescription("OffsetMonths")]
        [ElementType(ElementTypes.Date)]
        public virtual int OffsetMonths
        {
            // Same forwarding as OffsetYears, for the month component, with 0 as the fallback.
            get
            {
                var val = 0;
                try
                {
                    var parts = ElementParts as DateBase;
                    val = parts.OffsetMonths;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    parts.OffsetMonths = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>日時のオフセットの日部分を取得または設定します。</summary>
        [PartsCategory("DateTime")]
        [PartsDescription("OffsetDays")]
        [ElementType(ElementTypes.Date)]
        public virtual int OffsetDays
        {
            // Same forwarding for the day component. The three offsets are kept as separate values
            // on the part.
            get
            {
                var val = 0;
                try
                {
                    var parts = ElementParts as DateBase;
                    val = parts.OffsetDays;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    parts.OffsetDays = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>日時文字列の変換に使用する書式カルチャを取得または設定します。</summary>
        [DisplayName("FormatCulture")]
        [ElementType(ElementTypes.Date)]
        [PartsCategory("DateTime")]
        [PartsDescription("Culture")]
        [TypeConverter(typeof(SpecificCultureInfoConverter))]
        public virtual CultureInfo Culture
        {
            // Stored in the host's own field, not in the part. The setter only stores the field,
            // accepts null without checks, and does not touch the part's Format or DateTime.
            get { return _culture; }
            set { _culture = value; }
        }

        /// <summary>辞書を取得します。</summary>
        [Browsable(false)]
        public Dictionary<string, string> Dictionary
        {
            // Returns the live dictionary instance held in the field, so entries added or removed
            // through it change which keys the Format setter accepts. Browsable(false) keeps it
            // out of browsable property lists.
            get { return _dictionary; }
        }

        /// <summary>日時書式を取得または設定します。</summary>
        [PartsDescription("Format")]
        [PartsCategory("DateTime")]
        [ElementType(ElementTypes.Date)]
        [TypeConverter(typeof(DateTimeFormatConverter))]
        public virtual string Format
        {
            // Returns the format string stored in the part. That is the dictionary value chosen by
            // the setter, not the key that was assigned. Empty string when the part is not a
            // DateBase.
            get
            {
                var val = string.Empty;
                try
                {
                    var parts = ElementParts as DateBase;
                    val = parts.Format;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // The incoming value is used as a key into the dictionary, and the part's Format
            // receives the mapped string. Example: assigning a key K that maps to a format F
            // stores F, and reading Format afterwards returns F, not K.
            set
            {
                try
                {
                    var parts = ElementParts as DateBase;
                    var key = value;
                    var str = string.Empty;
                    // An unknown key leaves the part's Format unchanged without any warning. A
                    // null key makes TryGetValue throw ArgumentNullException, which the catch
                    // logs.
                    if (_dictionary.TryGetValue(key, out str))
                    {
                        parts.Format = str;
                    }
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の幅を取得または設定します。</summary>
        [ElementType(ElementTypes.Figures)]
        [DisplayName("StrokeWidth")]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeWidth")]
        public virtual double FigureStrokeWidth
        {
            // Converts the stored width from the stroke's own unit to display units with
            // PropertyConverter.ToDisplayUnit. Falls back to the configured default pen width when
            // the part is not a Figure.
            get
            {
                var val = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultWidth;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    val = PropertyConverter.ToDisplayUnit(parts.Stroke.Unit, parts.Stroke.Width);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Accepts the width in display units, the same scale the getter reports.
            set
            {
                try
                {
                    // The bounds are inclusive, so MinimumStrokeWidth and MaximumStrokeWidth
                    // themselves are accepted.
                    if (value < MinimumStrokeWidth ||
                        MaximumStrokeWidth < value)
                    {
                        // Thrown inside the try, so it never reaches the caller. The catch logs it
                        // and the stroke keeps its previous width.
                        throw new ArgumentOutOfRangeException();
                    }
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    // Converts from display units back to the stroke's unit, mirroring the
                    // conversion in the getter.
                    parts.Stroke.Width = PropertyConverter.ToSpecifiedUnit(parts.Stroke.Unit, value);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の点線種類を取得または設定します。</summary>
        [DisplayName("StrokeDashStyle")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeDashStyle")]
        [Editor(typeof(DashStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual DashStyle FigureStrokeDashStyle
        {
            // Returns the stroke's dash style, or the configured default pen dash style when the
            // part is not a Figure.
            get
            {
                var dashStyle = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultDashStyle;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    dashStyle = parts.Stroke.DashStyle;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return dashStyle;
            }
            // A part that is not a Figure, or one whose Stroke is null, ends in a logged warning
            // here and the value is discarded.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    parts.Stroke.DashStyle = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の点線終端の形状を取得または設定します。</summary>
        [DisplayName("StrokeDashCap")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeDashCap")]
        [Editor(typeof(DashCapEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual LineCap FigureStrokeDashCap
        {
            // Same read-through pattern as the dash style, falling back to the configured default
            // dash cap.
            get
            {
                var dashCap = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultDashCap;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    dashCap = parts.Stroke.DashCap;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return dashCap;
            }
            // Writes the cap directly onto the part's Stroke object.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    parts.Stroke.DashCap = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の開始点の形状を取得または設定します。</summary>
        [DisplayName("StrokeStartCap")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeStartCap")]
        [FigureType(FigureTypes.Line | FigureTypes.Rectangle | FigureTypes.Arc | FigureTypes.Polygon)]
        [Editor(typeof(StartCapEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual LineCap FigureStrokeStartCap
        {
            // The FigureType attribute tags this property for line, rectangle, arc and polygon
            // figures. The accessor itself only requires a Figure and does not check the figure
            // type.
            get
            {
                var startCap = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultStartCap;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    startCap = parts.Stroke.StartCap;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return startCap;
            }
            // Writes the start cap onto the stroke; the end cap is set separately through
            // FigureStrokeEndCap.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    parts.Stroke.StartCap = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の終了点の形状を取得または設定します。</summary>
        [DisplayName("StrokeEndCap")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeEndCap")]
        [FigureType(FigureTypes.Line | FigureTypes.Rectangle | FigureTypes.Arc | FigureTypes.Polygon)]
        [Editor(typeof(EndCapEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual LineCap FigureStrokeEndCap
        {
            // Mirrors FigureStrokeStartCap for the end of the stroke, falling back to the
            // configured default end cap.
            get
            {
                var endCap = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultEndCap;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    endCap = parts.Stroke.EndCap;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return endCap;
            }
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    parts.Stroke.EndCap = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の曲がり点に対して使用されるリンクの種類を取得または設定します。</summary>
        [DisplayName("StrokeLineJoin")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeLineJoin")]
        [FigureType(FigureTypes.Rectangle | FigureTypes.Arc | FigureTypes.Polygon)]
        [Editor(typeof(LineJoinEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual LineJoin FigureStrokeLineJoin
        {
            // Tagged for rectangle, arc and polygon but not line. The accessor still works on any
            // Figure.
            get
            {
                var lineJoin = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultLineJoin;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    lineJoin = parts.Stroke.LineJoin;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return lineJoin;
            }
            // Writes the join type directly onto the stroke. As with the other stroke setters,
            // nothing is validated here.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    parts.Stroke.LineJoin = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の色を取得または設定します。</summary>
        [DisplayName("StrokeColor")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeColor")]
        public virtual byte FigureStrokeColor
        {
            // Reduces the stroke colour to a single gray level: the integer mean of R, G and B.
            // Example: R=200, G=100, B=51 gives 351 / 3 = 117. The mean cannot exceed 255, so
            // Convert.ToByte cannot overflow.
            get
            {
                byte val = 0;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    // Only a SolidBrush stroke can be read. Any other brush makes the cast null,
                    // and the getter returns 0 after logging.
                    var brush = parts.Stroke.Brush as SolidBrush;
                    var color = brush.Color;
                    val = Convert.ToByte((color.R + color.G + color.B) / 3);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Writes the gray level into all three channels and keeps the existing alpha, so a
            // coloured stroke becomes gray. Setting 117 on the colour above yields R=G=B=117.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var oldBrush = parts.Stroke.Brush as SolidBrush;
                    var color = oldBrush.Color;
                    // Modifies the Color of the brush already held by Stroke instead of assigning
                    // a new brush to the stroke.
                    oldBrush.Color = Color.FromArgb(
                        color.A,
                        value, value, value);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>線の透明度を取得または設定します。</summary>
        [ElementType(ElementTypes.Figures)]
        [DisplayName("StrokeAlpha")]
        [PartsCategory("FigureStroke")]
        [PartsDescription("FigureStrokeAlpha")]
        public virtual byte FigureStrokeAlpha
        {
            // Returns only the alpha channel of the solid stroke brush. A failure also returns 0,
            // which cannot be told apart from a stored alpha of 0.
            get
            {
                byte val = 0;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var brush = parts.Stroke.Brush as SolidBrush;
                    val = brush.Color.A;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Replaces alpha and keeps R, G and B, so colour and transparency can be set
            // independently in either order.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var oldBrush = parts.Stroke.Brush as SolidBrush;
                    var color = oldBrush.Color;
                    oldBrush.Color = Color.FromArgb(
                        value,
                        color.R, color.G, color.B);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>塗りの色を取得または設定します。</summary>
        [DisplayName("FillColor")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureFill")]
        [PartsDescription("FigureFillColor")]
        [FigureType(FigureTypes.Line | FigureTypes.Rectangle | FigureTypes.Arc | FigureTypes.Polygon)]
        public virtual byte FigureFillColor
        {
            // Same gray averaging as FigureStrokeColor, but applied to parts.Fill instead of the
            // stroke brush. A fill that is not a SolidBrush reads as 0.
            get
            {
                byte val = 0;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var brush = parts.Fill as SolidBrush;
                    var color = brush.Color;
                    val = Convert.ToByte((color.R + color.G + color.B) / 3);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Sets the fill to the given gray level and keeps its alpha. If the fill is not a
            // SolidBrush, a warning is logged and nothing changes.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var oldBrush = parts.Fill as SolidBrush;
                    var color = oldBrush.Color;
                    oldBrush.Color = Color.FromArgb(
                        color.A,
                        value, value, value);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>塗りの透明度を取得または設定します。</summary>
        [DisplayName("FillAlpha")]
        [ElementType(ElementTypes.Figures)]
        [PartsCategory("FigureFill")]
        [PartsDescription("FigureFillAlpha")]
        [FigureType(FigureTypes.Line | FigureTypes.Rectangle | FigureTypes.Arc | FigureTypes.Polygon)]
        public virtual byte FigureFillAlpha
        {
            // Returns the fill brush's alpha channel, or 0 when it cannot be read.
            get
            {
                byte val = 0;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var brush = parts.Fill as SolidBrush;
                    val = brush.Color.A;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Replaces the fill's alpha while keeping its R, G and B, editing the existing fill
            // brush in place.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Figure;
                    var oldBrush = parts.Fill as SolidBrush;
                    var color = oldBrush.Color;
                    oldBrush.Color = Color.FromArgb(
                        value,
                        color.R, color.G, color.B);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>始点を取得または設定します。</summary>
        [DisplayName("StartPoint")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Line)]
        [PartsCategory("FigureShape")]
        [PartsDescription("LineStartPoint")]
        public virtual PointD LineStartPoint
        {
            // Reports the line's start point converted from the line's Unit to display units.
            // Returns PointD.Empty when the part is not a Line.
            get
            {
                var pointD = PointD.Empty;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Line;
                    pointD = PropertyConverter.ToDisplayUnit(
                        parts.Unit, parts.StartPoint);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return pointD;
            }
            set
            {
                // Rejects a start point equal to the current end point, compared in display units,
                // so this setter never makes the two ends coincide. The check sits outside the
                // try, but LineEndPoint catches its own errors. If the end point cannot be read,
                // it returns PointD.Empty, and a start of PointD.Empty is then rejected.
                if (value == LineEndPoint)
                {
                    return;
                }
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Line;
                    // Converts from display units to the line's own unit before storing, the
                    // inverse of the getter's conversion.
                    parts.StartPoint = PropertyConverter.ToSpecifiedUnit(
                        parts.Unit, value);
                    // After the point moves, the part's Bounds are copied onto the host when they
                    // differ, keeping the host's Bounds in step with the line. The inequality test
                    // avoids a redundant assignment.
                    if (parts.Bounds != this.Bounds)
                    {
                        Bounds = parts.Bounds;
                    }
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>終点を取得または設定します。</summary>
        [DisplayName("EndPoint")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Line)]
        [PartsCategory("FigureShape")]
        [PartsDescription("LineEndPoint")]
        public virtual PointD LineEndPoint
        {
            // Reports the line's end point in display units, or PointD.Empty when the part is not
            // a Line.
            get
            {
                var pointD = PointD.Empty;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Line;
                    pointD = PropertyConverter.ToDisplayUnit(
                        parts.Unit, parts.EndPoint);
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return pointD;
            }
            set
            {
                // Mirror of the LineStartPoint check: an end point equal to the current start
                // point is ignored without logging.
                if (value == LineStartPoint)
                {
                    return;
                }
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Line;
                    parts.EndPoint = PropertyConverter.ToSpecifiedUnit(
                        parts.Unit, value);
                    // Same bounds synchronisation as in LineStartPoint, run after the end point
                    // changes.
                    if (parts.Bounds != this.Bounds)
                    {
                        Bounds = parts.Bounds;
                    }
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>X座標方向の半径を取得または設定します。</summary>
        [DisplayName("RadiusX")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Rectangle)]
        [PartsCategory("FigureShape")]
        [PartsDescription("RectRadiusX")]
        public virtual int RectRadiusX
        {
            // Returns the X radius passed through PropertyConverter.RoundRatio and cast to int.
            // The configured default radius goes through the same rounding when the part is not a
            // Rectangle.
            get
            {
                var val = EvvoDex.Core.Parts.ConfigSettings.Figures.Rectangle.DefaultRadius;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Rectangle;
                    val = parts.RadiusX;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return (int)PropertyConverter.RoundRatio(val);
            }
            // Writes the int straight to the part, with neither RoundRatio nor unit conversion,
            // unlike the getter.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Rectangle;
                    parts.RadiusX = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>Y座標方向の半径を取得または設定します。</summary>
        [DisplayName("RadiusY")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Rectangle)]
        [PartsCategory("FigureShape")]
        [PartsDescription("RectRadiusY")]
        public virtual int RectRadiusY
        {
            // Y counterpart of RectRadiusX, with the same default and the same rounding and cast
            // on the way out.
            get
            {
                var val = EvvoDex.Core.Parts.ConfigSettings.Figures.Rectangle.DefaultRadius;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Rectangle;
                    val = parts.RadiusY;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return (int)PropertyConverter.RoundRatio(val);
            }
            // Stores the value unconverted, as RectRadiusX does. The two radii are set
            // independently.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Rectangle;
                    parts.RadiusY = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>多角形図を取得または設定します。</summary>
        [DisplayName("Shape")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Polygon)]
        [PartsCategory("FigureShape")]
        [PartsDescription("PolygonShape")]
        public virtual EvvoDex.Core.Parts.Figures.PolygonShape PolygonShape
        {
            // Returns the polygon's shape, or the configured default polygon shape when the part
            // is not a Polygon.
            get
            {
                EvvoDex.Core.Parts.Figures.PolygonShape val = EvvoDex.Core.Parts.ConfigSettings.Figures.Polygon.DefaultShape;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Polygon;
                    val = parts.Shape;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // Forwards the shape to the part without checks; a non-Polygon part only produces a
            // logged warning.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Polygon;
                    parts.Shape = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>角の数を取得または設定します。</summary>
        [DisplayName("Corner")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Polygon)]
        [PartsCategory("FigureShape")]
        [PartsDescription("PolygonCorner")]
        public virtual int PolygonCorner
        {
            // Returns the corner count, falling back to the configured default corner count.
            get
            {
                var val = EvvoDex.Core.Parts.ConfigSettings.Figures.Polygon.DefaultCorner;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Polygon;
                    val = parts.Corner;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return val;
            }
            // No range check is made here, so zero, negative or very large corner counts are
            // passed to the part as given.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Polygon;
                    parts.Corner = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }

        /// <summary>表示する割合を取得または設定します。</summary>
        [DisplayName("Ratio")]
        [ElementType(ElementTypes.Figures)]
        [FigureType(FigureTypes.Polygon)]
        [PartsCategory("FigureShape")]
        [PartsDescription("PolygonRatio")]
        public virtual int PolygonRatio
        {
            // Returns the ratio passed through PropertyConverter.RoundRatio and cast to int, the
            // same treatment RectRadiusX applies. The configured default ratio is rounded too when
            // the part is not a Polygon.
            get
            {
                var val = EvvoDex.Core.Parts.ConfigSettings.Figures.Polygon.DefaultRatio;
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Polygon;
                    val = parts.Ratio;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
                return (int)PropertyConverter.RoundRatio(val);
            }
            // Writes the int directly to the part's Ratio without rounding or range checks.
            set
            {
                try
                {
                    var parts = ElementParts as EvvoDex.Core.Parts.Figures.Polygon;
                    parts.Ratio = value;
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                }
            }
        }
    }
}
