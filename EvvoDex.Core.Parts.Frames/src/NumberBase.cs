/*
 * Produces a frame whose text is a number from an arithmetic sequence: entry n is Initial +
 * Increment × n, and Text shows the entry at Index. The indexer formats that value in one of two
 * ways. It can write the whole part as upper-case hexadecimal, or use the current culture's "N"
 * format with DecimalDigits decimals, optional group separators and optional zero padding of the
 * integral part to IntegralDigits. The flag setters keep some options apart. Thousands separators
 * switch off hexadecimal and zero fill, and hexadecimal forces zero decimals and no separators.
 * Each change runs BeginUpdate, ResetText and EndUpdate(true). The copy and deserializing
 * constructors replay values through the setters, so their checks and side effects apply there
 * too.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using EvvoDex.Core.Common;

namespace EvvoDex.Core.Parts.Frames
{
    [Serializable]
    public class NumberBase : FrameBase
    {
        #region フィールド
        /// <summary>
        /// Starts at 0, the first entry of the sequence.
        /// </summary>
        private uint _index;
        /// <summary>
        /// All defaults below come from ConfigSettings.NumberBase.
        /// </summary>
        private double _initial = ConfigSettings.NumberBase.DefaultInitial;
        private double _increment = ConfigSettings.NumberBase.DefaultIncrement;
        private Int32 _integralDigits = ConfigSettings.NumberBase.DefaultIntegralDigits;
        private Int32 _decimalDigits = ConfigSettings.NumberBase.DefaultDecimalDigits;
        private bool _hexadecimal = ConfigSettings.NumberBase.DefaultHexadecimal;
        private bool _thousandsSeparator = ConfigSettings.NumberBase.DefaultThousandsSeparator;
        private bool _zeroFill = ConfigSettings.NumberBase.DefaultZeroFill;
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
                // Uses the stored Index; NumberFrame overrides Text to use a page index instead.
                return this[this.Index];
            }
        }

        /// <summary>
        /// 文字列を取得する。
        /// </summary>
        /// <param name="index">文字列のインデックス番号</param>
        /// <returns>指定されたインデックス番号から作成される文字列</returns>
        [Browsable(false)]
        public virtual string this[UInt32 index]
        {
            get
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                // Cloned because the current culture's NumberFormatInfo may be read-only, and the
                // decimal digits and group separator are changed below.
                NumberFormatInfo nfi = (NumberFormatInfo)ci.NumberFormat.Clone();

                // Example: Initial 1, Increment 0.5, index 4 gives 3. The index is converted to
                // double, so the product cannot overflow an integer.
                double val = this.Initial + (this.Increment * index);
                // NaN, for example from an infinite Increment at index 0, is shown as 0, and
                // infinities are clamped to the largest finite doubles, so formatting never sees a
                // non-finite value.
                if (double.IsNaN(val))
                    val = 0.0;
                else if (double.IsNegativeInfinity(val))
                    val = double.MinValue;
                else if (double.IsPositiveInfinity(val))
                    val = double.MaxValue;

                const string DIGIT = "0";

                string text = string.Empty;

                if (this.Hexadecimal)
                {
                    // The cast drops the fraction toward zero, so 255.9 gives "ff", upper-cased
                    // below to "FF". A negative value comes out in 64-bit two's complement, so -1
                    // gives sixteen F characters.
                    text = Convert.ToString((long)val, 16);
                    text = text.ToUpper();

                    // ゼロ埋めの処理
                    if (this.ZeroFill)
                    {
                        // Pads at the front up to IntegralDigits characters: "FF" with 4 becomes
                        // "00FF"; text that is already long enough is left as is.
                        while (text.Length < this.IntegralDigits)
                        {
                            text = text.Insert(0, DIGIT);
                        }
                    }
                }
                else
                {
                    if (this.ThousandsSeparator)
                    {
                        // Uses the culture's grouping; in an en-US culture, 1234.5 with two
                        // decimals gives "1,234.50". Zero fill is not applied in this branch.
                        nfi.NumberDecimalDigits = this.DecimalDigits;
                        text = val.ToString("N", nfi);
                    }
                    else
                    {
                        nfi.NumberDecimalDigits = this.DecimalDigits;
                        // With no group separator, the same "N" layout loses its grouping: 1234.5
                        // with two decimals becomes "1234.50".
                        nfi.NumberGroupSeparator = String.Empty;
                        text = val.ToString("N", nfi);

                        // ゼロ埋めの処理
                        if (this.ZeroFill)
                        {
                            // Measures the integral part: the characters before the decimal
                            // separator, or the whole text when no separator appears.
                            Int32 len = text.Length;
                            Int32 idx = text.IndexOf(nfi.NumberDecimalSeparator);
                            if (idx >= 0)
                                len = idx;

                            Int32 index_base = 0;
                            string negativeSign = nfi.NegativeSign;
                            // The "N" negative pattern decides where the sign sits. index_base is
                            // where zeros are inserted, after a leading sign or parenthesis, and
                            // len is reduced by the sign's width.
                            switch (nfi.NumberNegativePattern)
                            {
                                case 0:	// (n)
                                    if (text.StartsWith("(", StringComparison.Ordinal))
                                    {
                                        // Zeros go after the opening parenthesis.
                                        index_base += 1;
                                        len -= 2;
                                    }
                                    break;
                                case 1:	// -n
                                    // Shifts only when the sign is present, that is, for a
                                    // negative value.
                                    if (text.IndexOf(negativeSign) >= 0)
                                    {
                                        index_base += negativeSign.Length;
                                        len -= negativeSign.Length;
                                    }
                                    break;
                                case 2:	// - n
                                    if (text.IndexOf(negativeSign) >= 0)
                                    {
                                        // The extra 1 skips the space between the sign and the
                                        // digits.
                                        index_base += negativeSign.Length + 1;
                                        len -= negativeSign.Length + 1;
                                    }
                                    break;
                                // A trailing sign sits after the digits, so nothing at the front
                                // needs skipping.
                                case 3:	// n-
                                    break;
                                case 4:	// n -
                                    break;
                            }

                            // Inserts IntegralDigits minus len zeros. In en-US with pattern 1,
                            // -12.5 with one decimal and IntegralDigits 4 is "-12.5"; len is 3,
                            // then 2 without the sign, so two zeros go in at position 1, giving
                            // "-0012.5".
                            while (len++ < this.IntegralDigits)
                            {
                                text = text.Insert(index_base, DIGIT);
                            }
                        }
                    }
                }

                return text;
            }
        }

        /// <summary>
        /// インデックス番号を取得または設定する。
        /// </summary>
        public virtual UInt32 Index
        {
            get
            {
                return _index;
            }
            set
            {
                if (value != _index)
                {
                    this.BeginUpdate();

                    _index = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 開始値を取得または設定する。
        /// </summary>
        public virtual double Initial
        {
            get
            {
                return _initial;
            }
            set
            {
                if (value != _initial)
                {
                    this.BeginUpdate();

                    _initial = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 増減値を取得または設定する。
        /// </summary>
        public virtual double Increment
        {
            get
            {
                return _increment;
            }
            set
            {
                if (value != _increment)
                {
                    this.BeginUpdate();

                    _increment = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 整数部桁数を取得または設定する。
        /// </summary>
        public virtual Int32 IntegralDigits
        {
            get
            {
                return _integralDigits;
            }
            set
            {
                // The bounds come from ConfigSettings.NumberBase; a value outside them throws
                // before anything changes, also when the copy or deserializing constructor sets
                // it.
                if (value < ConfigSettings.NumberBase.MinimumIntegralDigits || value > ConfigSettings.NumberBase.MaximumIntegralDigits)
                    throw new ArgumentOutOfRangeException();

                if (value != _integralDigits)
                {
                    this.BeginUpdate();

                    _integralDigits = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 少数部桁数を取得または設定する。
        /// </summary>
        public virtual Int32 DecimalDigits
        {
            get
            {
                return _decimalDigits;
            }
            set
            {
                // Checked against the configured bounds in the same way as IntegralDigits.
                if (value < ConfigSettings.NumberBase.MinimumDecimalDigits || value > ConfigSettings.NumberBase.MaximumDecimalDigits)
                    throw new ArgumentOutOfRangeException();

                if (value != _decimalDigits)
                {
                    this.BeginUpdate();

                    _decimalDigits = value;
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 16進表示の使用の有無を取得または設定する。
        /// </summary>
        public virtual bool Hexadecimal
        {
            get
            {
                return _hexadecimal;
            }
            set
            {
                if (value != _hexadecimal)
                {
                    this.BeginUpdate();

                    _hexadecimal = value;
                    // Turning hexadecimal on forces zero decimals and no separators by writing the
                    // fields directly, so only one ResetText follows; turning it off restores
                    // neither value.
                    if (_hexadecimal)
                    {
                        this._decimalDigits = 0;
                        this._thousandsSeparator = false;
                    }
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 桁区切り記号の使用の有無を取得または設定する。
        /// </summary>
        public virtual bool ThousandsSeparator
        {
            get
            {
                return _thousandsSeparator;
            }
            set
            {
                if (value != _thousandsSeparator)
                {
                    this.BeginUpdate();

                    _thousandsSeparator = value;
                    // Separators switch off hexadecimal and zero fill; turning separators off
                    // turns neither back on.
                    if (_thousandsSeparator)
                    {
                        this._hexadecimal = false;
                        this._zeroFill = false;
                    }
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// ゼロ埋めの使用の有無を取得または設定する。
        /// </summary>
        public virtual bool ZeroFill
        {
            get
            {
                return _zeroFill;
            }
            set
            {
                if (value != _zeroFill)
                {
                    this.BeginUpdate();

                    _zeroFill = value;
                    // Zero fill clears separators but keeps hexadecimal, so hexadecimal output can
                    // still be padded.
                    if (_zeroFill)
                    {
                        this._thousandsSeparator = false;
                    }
                    this.ResetText();

                    this.EndUpdate(true);
                }
            }
        }
        #endregion
        #region コンストラクタ
        public NumberBase()
            : base()
        {
        }

        protected NumberBase(NumberBase source)
            : base(source)
        {
            // Values are replayed through the setters in this order, so range checks run and a
            // later flag setter can clear a flag copied earlier. Each setter acts only when the
            // value differs from this instance's configured defaults.
            this.Index = source.Index;
            this.Initial = source.Initial;
            this.Increment = source.Increment;
            this.IntegralDigits = source.IntegralDigits;
            this.DecimalDigits = source.DecimalDigits;
            this.Hexadecimal = source.Hexadecimal;
            this.ThousandsSeparator = source.ThousandsSeparator;
            this.ZeroFill = source.ZeroFill;
        }
        #endregion
        #region メソッド
        public override PartsBase Clone()
        {
            // Builds the copy through the copy constructor, so a subclass that does not override
            // Clone gets a plain NumberBase.
            return new NumberBase(this);
        }
        #endregion
        #region シリアライズ
        /// <summary>
        /// シリアライズ形式のバージョン
        /// </summary>
        public Version CurrentVersion
        {
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// Deserializeの実装
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected NumberBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Read under a key specific to this class; a stored version below 1.0 keeps the
            // configured defaults.
            Version versionNo = (Version)info.GetValue("NumberBase_Version", typeof(Version));

            if (versionNo >= new Version(1, 0))
            {
                // Replays values through the setters, as the copy constructor does. A stored
                // IntegralDigits or DecimalDigits outside the configured bounds throws here, and
                // no separate ResetText follows the loop.
                this.Index = (UInt32)info.GetValue("Index", typeof(UInt32));
                this.Initial = (double)info.GetValue("Initial", typeof(double));
                this.Increment = (double)info.GetValue("Increment", typeof(double));
                this.IntegralDigits = (Int32)info.GetValue("IntegralDigits", typeof(Int32));
                this.DecimalDigits = (Int32)info.GetValue("DecimalDigits", typeof(Int32));
                this.Hexadecimal = (bool)info.GetValue("Hexadecimal", typeof(bool));
                this.ThousandsSeparator = (bool)info.GetValue("ThousandsSeparator", typeof(bool));
                this.ZeroFill = (bool)info.GetValue("ZeroFill", typeof(bool));
            }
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

            info.AddValue("NumberBase_Version", this.CurrentVersion);
            info.AddValue("Index", this.Index);
            info.AddValue("Initial", this.Initial);
            info.AddValue("Increment", this.Increment);
            info.AddValue("IntegralDigits", this.IntegralDigits);
            info.AddValue("DecimalDigits", this.DecimalDigits);
            info.AddValue("Hexadecimal", this.Hexadecimal);
            info.AddValue("ThousandsSeparator", this.ThousandsSeparator);
            info.AddValue("ZeroFill", this.ZeroFill);
        }
        #endregion
    }
}
