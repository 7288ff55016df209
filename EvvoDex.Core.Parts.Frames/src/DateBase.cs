/*
 * Produces a frame whose text is a formatted date and time. The DateTimeSpecified mode picks where
 * the date comes from. It can be the stored DateTime as is, the current clock, or the stored
 * DateTime shifted by year, month and day offsets. Text then formats the result with Format. Each
 * setter that changes state brackets the change with BeginUpdate and EndUpdate(true) and calls
 * ResetText in between, so the text is rebuilt once per change. Render turns the clock mode into a
 * fixed snapshot before drawing.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using EvvoDex.Core.Common;

namespace EvvoDex.Core.Parts.Frames
{
    [Serializable]
    public class DateBase : FrameBase
    {
        #region フィールド
        /// <summary>
        /// Selects how Text picks its date; it starts at the enum's first member, Fixed.
        /// </summary>
        private DateTimeSpecified _dateTimeSpecified;
        /// <summary>
        /// Captured when the instance is created; the Now mode ignores it.
        /// </summary>
        private DateTime _dateTime = DateTime.Now;
        /// <summary>
        /// The three offsets are used only in Offset mode, applied in the order years, months,
        /// days; each may be negative.
        /// </summary>
        private int _offsetYears = 0;
        private int _offsetMonths = 0;
        private int _offsetDays = 0;
        /// <summary>
        /// Handed to DateTime.ToString in Text; the Format setter rejects null or empty, but this
        /// initial value never goes through that check.
        /// </summary>
        private string _format = string.Empty;
        #endregion
        #region プロパティ
        public override PartsBase InternalParts
        {
            get
            {
                return base.InternalParts;
            }
            set
            {
                this.BeginUpdate();

                base.InternalParts = value;

                // The text is reset only when a part is attached; assigning null still runs the
                // BeginUpdate/EndUpdate(true) bracket.
                if (value != null)
                    this.ResetText();

                this.EndUpdate(true);
            }
        }

        public override FrameTypes FrameType
        {
            get
            {
                return base.FrameType;
            }
            set
            {
                // Image is refused, so only None, Text or Barcode reach the base.
                if (value == FrameTypes.Image)
                    throw new NotSupportedException();

                base.FrameType = value;
            }
        }

        public override string Text
        {
            get
            {
                // Starts from the stored value, so Fixed and any mode not listed below return it
                // unchanged.
                DateTime text = this.DateTime;
                switch (this.DateTimeSpecified)
                {
                    case DateTimeSpecified.Now:
                        text = DateTime.Now;
                        break;
                    // Order matters because AddMonths clamps to the month's last day: 2020-01-30
                    // with one month and one day gives 2020-02-29, then 2020-03-01; adding the day
                    // first would give 2020-01-31, then 2020-02-29.
                    case DateTimeSpecified.Offset:
                        text = text.AddYears(this.OffsetYears);
                        text = text.AddMonths(this.OffsetMonths);
                        text = text.AddDays(this.OffsetDays);
                        break;
                    default:
                        break;
                }
                // Formats with the current culture; a pattern that DateTime does not accept makes
                // ToString throw a FormatException here.
                return text.ToString(this.Format);
            }
        }

        /// <summary>
        /// 日時の指定形式を取得または設定する。
        /// </summary>
        public virtual DateTimeSpecified DateTimeSpecified
        {
            get
            {
                return _dateTimeSpecified;
            }
            set
            {
                // An equal value returns early, so assigning the same mode causes no update.
                if (value != _dateTimeSpecified)
                {
                    this.BeginUpdate();

                    _dateTimeSpecified = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 日時を取得または設定する。
        /// </summary>
        public virtual DateTime DateTime
        {
            get
            {
                return _dateTime;
            }
            set
            {
                // Equal values skip the update, so setting the same moment again does not reset
                // the text.
                if (value != _dateTime)
                {
                    this.BeginUpdate();

                    _dateTime = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 日時を文字列で取得または設定する。
        /// </summary>
        [Browsable(false)]
        public virtual string DateTimeString
        {
            get
            {
                // Uses the current culture's default format and ignores the mode and the offsets.
                return _dateTime.ToString();
            }
            set
            {
                DateTime val = _dateTime;
                // Parses with the current culture; text that does not parse is ignored without an
                // exception and leaves the date unchanged.
                if (DateTime.TryParse(value, out val))
                {
                    // Goes through the DateTime setter, so the update bracket and the text reset
                    // happen there.
                    this.DateTime = val;
                }
            }
        }

        /// <summary>
        /// 年を取得または設定する。
        /// </summary>
        public virtual Int32 Year
        {
            get
            {
                return _dateTime.Year;
            }
            set
            {
                // The bounds are the years of DateTime.MinValue and MaxValue, so 1 to 9999 are
                // accepted.
                if ((value < DateTime.MinValue.Year) || (value > DateTime.MaxValue.Year))
                    throw new ArgumentOutOfRangeException();

                if (value != _dateTime.Year)
                {
                    // Rebuilding from components can still throw: 2020-02-29 moved to 2021 has no
                    // 29 February, so the DateTime constructor raises ArgumentOutOfRangeException.
                    // Parts below one second are not passed on and are dropped.
                    this.DateTime = new DateTime(value, this._dateTime.Month, this._dateTime.Day, this._dateTime.Hour, this._dateTime.Minute, this._dateTime.Second);
                }
            }
        }

        /// <summary>
        /// 月を取得または設定します。
        /// </summary>
        public virtual Int32 Month
        {
            get
            {
                return _dateTime.Month;
            }
            set
            {
                // Accepts 1 to 12.
                if ((value < DateTime.MinValue.Month) || (value > DateTime.MaxValue.Month))
                    throw new ArgumentOutOfRangeException();

                if (value != _dateTime.Month)
                {
                    // Keeps the current day, so moving 31 January to month 2, 4, 6, 9 or 11 throws
                    // from the DateTime constructor.
                    this.DateTime = new DateTime(this._dateTime.Year, value, this._dateTime.Day, this._dateTime.Hour, this._dateTime.Minute, this._dateTime.Second);
                }
            }
        }

        /// <summary>
        /// 日を取得または設定します。
        /// </summary>
        public virtual Int32 Day
        {
            get
            {
                return _dateTime.Day;
            }
            set
            {
                // Accepts 1 to 31 for every month; a day past the month's end, such as 30 in
                // February, is only rejected by the constructor below.
                if ((value < DateTime.MinValue.Day) || (value > DateTime.MaxValue.Day))
                    throw new ArgumentOutOfRangeException();

                if (value != _dateTime.Day)
                {
                    this.DateTime = new DateTime(_dateTime.Year, _dateTime.Month, value, _dateTime.Hour, _dateTime.Minute, _dateTime.Second);
                }
            }
        }

        /// <summary>
        /// 時を取得または設定します。
        /// </summary>
        public virtual Int32 Hour
        {
            get
            {
                return _dateTime.Hour;
            }
            set
            {
                // Accepts 0 to 23.
                if ((value < DateTime.MinValue.Hour) || (value > DateTime.MaxValue.Hour))
                    throw new ArgumentOutOfRangeException();

                if (value != _dateTime.Hour)
                {
                    this.DateTime = new DateTime(this._dateTime.Year, this._dateTime.Month, this._dateTime.Day, value, this._dateTime.Minute, this._dateTime.Second);
                }
            }
        }

        /// <summary>
        /// 分を取得または設定します。
        /// </summary>
        public virtual Int32 Minute
        {
            get
            {
                return _dateTime.Minute;
            }
            set
            {
                // Accepts 0 to 59.
                if ((value < DateTime.MinValue.Minute) || (value > DateTime.MaxValue.Minute))
                    throw new ArgumentOutOfRangeException();

                if (value != _dateTime.Minute)
                {
                    this.DateTime = new DateTime(this._dateTime.Year, this._dateTime.Month, this._dateTime.Day, this._dateTime.Hour, value, this._dateTime.Second);
                }
            }
        }

        /// <summary>
        /// 秒を取得または設定します。
        /// </summary>
        public virtual Int32 Second
        {
            get
            {
                return _dateTime.Second;
            }
            set
            {
                // Accepts 0 to 59.
                if ((value < DateTime.MinValue.Second) || (value > DateTime.MaxValue.Second))
                    throw new ArgumentOutOfRangeException();

                if (value != _dateTime.Second)
                {
                    this.DateTime = new DateTime(this._dateTime.Year, this._dateTime.Month, this._dateTime.Day, this._dateTime.Hour, this._dateTime.Minute, value);
                }
            }
        }

        /// <summary>
        /// 年のオフセット値を取得または設定する。
        /// </summary>
        public virtual Int32 OffsetYears
        {
            get
            {
                return _offsetYears;
            }
            set
            {
                // Runs the Offset-mode calculation with the new year count before storing
                // anything. If a step leaves the DateTime range, the Add call throws and the field
                // keeps its old value; for example, 9999-06-01 with value 1 throws. The trial uses
                // the stored DateTime even in Now mode.
                DateTime judge = this.DateTime;
                try
                {
                    judge = judge.AddYears(value);
                    judge = judge.AddMonths(this.OffsetMonths);
                    judge = judge.AddDays(this.OffsetDays);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // The range check runs before this comparison, so an unchanged value is also
                // checked.
                if (value != _offsetYears)
                {
                    this.BeginUpdate();

                    _offsetYears = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 月のオフセット値を取得または設定する。
        /// </summary>
        public virtual Int32 OffsetMonths
        {
            get
            {
                return _offsetMonths;
            }
            set
            {
                // Runs the same trial as OffsetYears, with the new month count in the middle step.
                DateTime judge = this.DateTime;
                try
                {
                    judge = judge.AddYears(this.OffsetYears);
                    judge = judge.AddMonths(value);
                    judge = judge.AddDays(this.OffsetDays);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (value != _offsetMonths)
                {
                    this.BeginUpdate();

                    _offsetMonths = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 日のオフセット値を取得または設定する。
        /// </summary>
        public virtual Int32 OffsetDays
        {
            get
            {
                return _offsetDays;
            }
            set
            {
                // Runs the same trial with the new day count in the last step; a stored date of
                // 0001-01-01 with value -1 throws.
                DateTime judge = this.DateTime;
                try
                {
                    judge = judge.AddYears(this.OffsetYears);
                    judge = judge.AddMonths(this.OffsetMonths);
                    judge = judge.AddDays(value);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (value != _offsetDays)
                {
                    this.BeginUpdate();

                    _offsetDays = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 書式を取得または設定する。
        /// </summary>
        public virtual string Format
        {
            get
            {
                return _format;
            }
            set
            {
                // Null and empty are both refused with ArgumentNullException; other strings are
                // not checked against DateTime's pattern rules here.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException();

                if (value != _format)
                {
                    this.BeginUpdate();

                    _format = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }
        #endregion
        #region コンストラクタ
        public DateBase()
            : base()
        {
        }

        protected DateBase(DateBase source)
            : base(source)
        {
            // The fields are copied directly instead of through the setters. This avoids one
            // update per field and lets a source whose Format was never set be copied, since the
            // Format setter rejects empty values. A single ResetText follows.
            _dateTimeSpecified = source.DateTimeSpecified;
            _dateTime = source.DateTime;
            _offsetYears = source.OffsetYears;
            _offsetMonths = source.OffsetMonths;
            _offsetDays = source.OffsetDays;
            _format = source.Format;

            this.ResetText();
        }
        #endregion
        #region メソッド
        public override PartsBase Clone()
        {
            // Builds the copy through the copy constructor, so a subclass that does not override
            // Clone gets a plain DateBase.
            return new DateBase(this);
        }
        #endregion
        #region シリアライズ
        /// <summary>
        /// シリアライズ形式のバージョン
        /// </summary>
        public Version CurrentVersion
        {
            // Written under DateBase_Version; the deserializing constructor reads the fields only
            // when the stored version is at least 1.0.
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// Deserializeの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DateBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The class name in the key keeps this entry apart from NumberBase_Version,
            // NumberFrame_Version and other per-class version entries stored in the same
            // SerializationInfo.
            Version versionNo = (Version)info.GetValue("DateBase_Version", typeof(Version));

            // A stored version below 1.0 keeps the field initialisers, including a date taken at
            // deserialization time.
            if (versionNo >= new Version(1, 0))
            {
                _dateTimeSpecified = (DateTimeSpecified)info.GetValue("DateTimeSpecified", typeof(DateTimeSpecified));
                _dateTime = (DateTime)info.GetValue("DateTime", typeof(DateTime));
                _offsetYears = (Int32)info.GetValue("OffsetYears", typeof(Int32));
                _offsetMonths = (Int32)info.GetValue("OffsetMonths", typeof(Int32));
                _offsetDays = (Int32)info.GetValue("OffsetDays", typeof(Int32));
                _format = (string)info.GetValue("Format", typeof(string));
            }

            // Rebuilds the text once all fields are restored, as the copy constructor does.
            this.ResetText();
        }

        /// <summary>
        /// Serializeの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base writes its entries first; the key names below must match the ones read by
            // the deserializing constructor.
            base.GetObjectData(info, context);

            info.AddValue("DateBase_Version", this.CurrentVersion);
            info.AddValue("DateTimeSpecified", this.DateTimeSpecified);
            info.AddValue("DateTime", this.DateTime);
            info.AddValue("OffsetYears", this.OffsetYears);
            info.AddValue("OffsetMonths", this.OffsetMonths);
            info.AddValue("OffsetDays", this.OffsetDays);
            info.AddValue("Format", this.Format);
        }
        #endregion
        #region 描画
        public override void Render(object drawingObject)
        {
            // In Now mode, drawing goes through a temporary clone switched to Fixed and given the
            // current time through its setters. Those setters reset the clone's text, so the drawn
            // text comes from one captured moment.
            if (this.DateTimeSpecified == DateTimeSpecified.Now)
            {
                DateBase temp = (DateBase)this.Clone();
                temp.DateTimeSpecified = DateTimeSpecified.Fixed;
                temp.DateTime = DateTime.Now;
                temp.Render(drawingObject);
                // The clone is released right after drawing; rendering leaves this instance's
                // state as it was.
                temp.Dispose();
            }
            else
                base.Render(drawingObject);
        }
        #endregion
    }
}
