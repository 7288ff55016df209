/*
 * Extends the library's text part with outline and reversal flags and a set of printer-font
 * settings: font choice, bold, underline, reverse print, and width and height multipliers. Render
 * leaves the part itself unchanged: depending on the editor's printer-font switch and these flags
 * it draws a disposable clone whose font, frame and stroke have been adjusted, or falls through to
 * the base renderer. In printer-font mode the clone is reset by InitUnusedProperties and restyled
 * by SetPrinterFont before RenderSub draws it. All settings are copied by the clone constructor
 * and saved in versioned serialization data, with the printer-font fields added in version 1.1.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Core.Parts.Text;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// テキストオブジェクトを扱います。
    /// </summary>
    [Serializable]
    public class FieldText : TextBase, IFrameInternalParts
    {
        /// <summary>縁取りしているかどうかを保持するフィールド</summary>
        private bool _isOutline;

        /// <summary>反転表示するかどうかを保持するフィールド</summary>
        private bool _isReversal;

        /// <summary>フォント</summary>
        private PrinterFont _printerFont;

        /// <summary>太字</summary>
        private bool _printerFontBold;

        /// <summary>反転印字</summary>
        private bool _printerFontReverse;

        /// <summary>下線</summary>
        private bool _printerFontUnderline;

        /// <summary>横伸縮</summary>
        private uint _printerFontWidth = Properties.Settings.Default.PrinterFont_Width_Minimum;

        /// <summary>縦伸縮</summary>
        private uint _printerFontHeight = Properties.Settings.Default.PrinterFont_Height_Minimum;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public FieldText()
        {
        }

        /// <summary>
        /// 指定したFieldTextクラスのインスタンスのクローンを作ります。
        /// </summary>
        /// <param name="source">複製したいインスタンス</param>
        /// <exception cref="System.ArgumentNullException">sourceがnull参照の場合にスローされます。</exception>
        protected FieldText(FieldText source)
            : base(source)
        {
            // The two flags go through their setters, while the printer-font values are copied
            // straight into the fields, so the width and height range checks and update brackets
            // do not run for a clone.
            IsOutline = source.IsOutline;
            IsReversal = source.IsReversal;
            _printerFont = source.PrinterFont;
            _printerFontBold = source.PrinterFontBold;
            _printerFontReverse = source.PrinterFontReverse;
            _printerFontUnderline = source.PrinterFontUnderline;
            _printerFontWidth = source.PrinterFontWidth;
            _printerFontHeight = source.PrinterFontHeight;
        }

        /// <summary>
        /// 現在のPartsBaseのクローンを作ります。
        /// </summary>
        /// <returns>クローン</returns>
        public override PartsBase Clone()
        {
            // Uses the copy constructor, so the clone carries every flag and printer-font setting
            // that Render then adjusts on it.
            return new FieldText(this);
        }
        /// <summary>
        /// 印刷エリア構造体data出力を行うオブジェクトを取得します。
        /// このプロパティは、内部パーツで使用します。
        /// </summary>
        /// <remarks>
        /// 内部パーツで使用する場合は、オーバーライドしてInternalFrameTypeの型を選択して下さい。
        /// 印刷エリア構造体フォーマットによって、内容が変わります。
        /// </remarks>
        public FrameTypes FrameType
        {
            get { return FrameTypes.Text; }
        }

        /// <summary>
        /// 現在のデータ形式のバージョンを取得します。
        /// </summary>
        public Version CurrentVersion
        {
            // Version 1.1 marks the format that includes the printer-font entries; the
            // deserializing constructor reads groups of entries by comparing the stored version
            // against 1.0 and 1.1.
            get { return new Version(1, 1); }
        }

        /// <summary>
        /// シリアライズした情報を使用して、そのクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected FieldText(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Field initializers have already run at this point, so entries the stream lacks keep
            // their defaults.
            Version ver = (Version)info.GetValue("FieldText_Version", typeof(Version));

            // Outline and reversal flags are present from version 1.0 on and go through their
            // setters.
            if (ver >= new Version(1, 0))
            {
                IsOutline = (bool)info.GetValue("IsOutline", typeof(bool));
                IsReversal = (bool)info.GetValue("IsReversal", typeof(bool));
            }

            // A 1.0 stream stops before this block: PrinterFont stays at the enum's zero value,
            // the three printer-font flags stay false, and width and height stay at their
            // configured minimums. Values read here go straight into the fields, skipping range
            // checks.
            if (ver >= new Version(1, 1))
            {
                _printerFont = (PrinterFont)info.GetValue("PrinterFont", typeof(PrinterFont));
                _printerFontBold = (bool)info.GetValue("PrinterFontBold", typeof(bool));
                _printerFontReverse = (bool)info.GetValue("PrinterFontReverse", typeof(bool));
                _printerFontUnderline = (bool)info.GetValue("PrinterFontUnderline", typeof(bool));
                _printerFontWidth = (uint)info.GetValue("PrinterFontWidth", typeof(uint));
                _printerFontHeight = (uint)info.GetValue("PrinterFontHeight", typeof(uint));
            }
        }

        /// <summary>
        /// シリアル化情報を用いて、ターゲットオブジェクトにデータを設定します。
        /// </summary>
        /// <param name="info">データ取得に必要データをすべて保持するSerializationInfo</param>
        /// <param name="context">シリアライズストリームの転送先と転送元に関する情報を持つStreamingContext</param>
        /// <exception cref="System.ArgumentNullException">infoがnull参照の場合にスローされます。</exception>
        /// <exception cref="System.Security.SecurityException">呼び出し元に必要なアクセス許可がない場合にスローされます。</exception>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Each save writes version 1.1 and all eight entries, so a saved part reloads through
            // both version branches.
            info.AddValue("FieldText_Version", CurrentVersion);
            info.AddValue("IsOutline", IsOutline);
            info.AddValue("IsReversal", IsReversal);
            info.AddValue("PrinterFont", this.PrinterFont);
            info.AddValue("PrinterFontBold", this.PrinterFontBold);
            info.AddValue("PrinterFontReverse", this.PrinterFontReverse);
            info.AddValue("PrinterFontUnderline", this.PrinterFontUnderline);
            info.AddValue("PrinterFontWidth", this.PrinterFontWidth);
            info.AddValue("PrinterFontHeight", this.PrinterFontHeight);
        }

        /// <summary>
        /// 現在のパーツを描画します。
        /// </summary>
        /// <param name="drawingObject">描画先オブジェクト</param>
        /// <exception cref="System.ArgumentNullException">必要なリソースがnull参照の場合にスローされます。</exception>
        /// <exception cref="System.InvalidCastException">drawingObjectが期待する型にキャストできない場合にスローされます。</exception>
        /// <exception cref="System.InvalidOperationException">内部状況が複数のスレッドから書き込みアクセスされたことにより、スタックフラグに不整合が起こった場合にスローされます。</exception>
        public override void Render(object drawingObject)
        {
            // Printer-font mode needs an editor settings object with PrinterFontEnable set;
            // otherwise the reversal and outline flags decide how the part is drawn.
            if (UserSettings.Editor != null && UserSettings.Editor.PrinterFontEnable)
            {
                FieldText clone = (FieldText)this.Clone();
                // Both restyling steps change only the clone inside one update bracket, leaving
                // the part's own layout and styling untouched.
                clone.BeginUpdate();
                clone.InitUnusedProperties();
                clone.SetPrinterFont();  // プリンタフォントを使用する場合
                clone.EndUpdate(true);

                // RenderSub calls base.Render directly; calling clone.Render here would enter this
                // printer-font branch again for the clone, since the editor settings are shared.
                clone.RenderSub(drawingObject);
                clone.Dispose();
            }
            else
            {
                // Reversal swaps roles: the text's fill colour becomes the frame background and
                // the text is drawn in the inverted colour.
                if (this.IsReversal)
                {
                    FieldText clone = (FieldText)this.Clone();

                    SolidBrush fillBrush = clone.Font.Fill as SolidBrush;
                    if (fillBrush != null)
                    {
                        EvvoDex.Core.Common.Color color = fillBrush.Color;

                        // Each RGB channel is subtracted from 255 and alpha is kept, e.g. a fill
                        // of (A 255, R 200, G 30, B 0) gives text of (255, 55, 225, 255) on a
                        // background of the original colour.
                        SolidBrush reversalFillBrush = new SolidBrush(
                            EvvoDex.Core.Common.Color.FromArgb(
                            color.A,
                            (byte)(255 - fillBrush.Color.R),
                            (byte)(255 - fillBrush.Color.G),
                            (byte)(255 - fillBrush.Color.B)));

                        clone.Frame.Fill = fillBrush;
                        clone.Font.Fill = reversalFillBrush;
                    }

                    // Cleared on the clone so its Render takes the outline or base path instead of
                    // reversing again; a fill that is not a SolidBrush skips the colour swap but
                    // is still drawn this way.
                    clone.IsReversal = false;  // base.Renderで再度falseにする為
                    clone.Render(drawingObject);
                    clone.Dispose();
                }
                else if (!this.IsOutline && this.Font.Stroke.Brush.Type != BrushType.Transparent)
                {
                    FieldText clone = (FieldText)this.Clone();
                    clone.Font.Stroke.Brush = Brushes.Transparent;

                    clone.Render(drawingObject);
                    clone.Dispose();
                }
                else
                {
                    // Outlining is on or the stroke is already transparent, so the part draws as
                    // it is.
                    base.Render(drawingObject);
                }
            }
        }

        /// <summary>
        /// 不要な項目を初期化します。
        /// </summary>
        protected virtual void InitUnusedProperties()
        {
            // Run on a clone before SetPrinterFont; it forces top line alignment, zero character
            // and line spacing, direction Right, clipping, no flip and no skew. Right alignment
            // becomes left while other alignments are kept, and IsReversal is cleared so only
            // PrinterFontReverse controls the colours.
            TextFrame frame = this.Frame;
            frame.CharacterSpacing = 0;
            frame.LineAlignment = LineAlignment.Top;
            frame.LineSpacing = 0;
            if (frame.TextAlignment == TextAlignment.Right)
            {
                frame.TextAlignment = TextAlignment.Left;
            }
            frame.Direction = TextDirection.Right;
            frame.Wrapping = TextWrapping.Clip;
            this.IsOutline = false;
            this.IsReversal = false;
            this.FlipType = FlipType.None;
            this.SkewAngleX = 0;
            this.SkewAngleY = 0;
        }

        /// <summary>
        /// プリンタフォントを使用します。
        /// </summary>
        protected virtual void SetPrinterFont()
        {
            // Relies on UserSettings.Editor being non-null, which Render checks before calling it.
            TextFont font = this.Font;
            TextFrame frame = this.Frame;

            font.Name = UserSettings.Editor.PrinterFont.Name;
            // The size in dots is looked up by the enum's integer value, so the PrinterFontSize
            // table must line up with PrinterFont: a constant whose value is 2 uses entry 2.
            font.SetFontSize(UnitType.Dot, UserSettings.Editor.PrinterFontSize[(int)_printerFont]);

            // Bold and underline combine as flags, e.g. both set gives Bold | Underline; reverse
            // print is handled through colours below, not through style.
            FontStyle fontstyle = FontStyle.Regular;
            if (_printerFontBold)
            {
                fontstyle = fontstyle | FontStyle.Bold;
            }

            if (_printerFontUnderline)
            {
                fontstyle = fontstyle | FontStyle.Underline;
            }

            font.Style = fontstyle;

            // Each multiplier is scaled by 100: width 2 and height 3 give StretchX 200 and
            // StretchY 300.
            font.StretchX = this._printerFontWidth * 100;
            font.StretchY = this._printerFontHeight * 100;

            // Reverse print is white text on a black frame; normal print is black text with no
            // background.
            if (this.PrinterFontReverse)
            {
                font.Fill = Brushes.White;
                frame.Fill = Brushes.Black;
            }
            else
            {
                font.Fill = Brushes.Black;
                frame.Fill = Brushes.Transparent;
            }

            // The stroke is hidden in both cases, so printer-font text is drawn as filled glyphs
            // only.
            font.Stroke.Brush = Brushes.Transparent;
        }

        /// <summary>
        /// 現在のパーツを描画します。
        /// </summary>
        /// <param name="drawingObject">描画先オブジェクト</param>
        /// <exception cref="System.ArgumentNullException">必要なリソースがnull参照の場合にスローされます。</exception>
        /// <exception cref="System.InvalidCastException">drawingObjectが期待する型にキャストできない場合にスローされます。</exception>
        /// <exception cref="System.InvalidOperationException">内部状況が複数のスレッドから書き込みアクセスされたことにより、スタックフラグに不整合が起こった場合にスローされます。</exception>
        protected virtual void RenderSub(object drawingObject)
        {
            // Overridable hook that draws with the base renderer, skipping this class's Render so
            // the printer-font branch is not re-entered.
            base.Render(drawingObject);
        }

        /// <summary>
        /// このフレームを表示するなら true。
        /// </summary>
        public bool IsDraw
        {
            // Text parts are always shown, unlike image parts whose visibility depends on their
            // source.
            get { return true; }
        }

        /// <summary>
        /// データ指定(Dataに同じ)
        /// </summary>
        public string Data
        {
            // Write-only: assigning Data replaces Text.
            set { this.Text = value; }
        }

        #region Property

        /// <summary>
        /// 縁取りを行うかどうかを取得または設定します。
        /// </summary>
        /// <remarks>falseは縁取りを行わないでテキストを塗りつぶしたものを描画します。</remarks>
        public virtual bool IsOutline
        {
            get
            {
                return this._isOutline;
            }
            set
            {
                // Unchanged values skip the update bracket, so reassigning the same value triggers
                // no update; the other setters below follow the same rule.
                if (value != this._isOutline)
                {
                    this.BeginUpdate();
                    this._isOutline = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 反転表示するかどうかを取得または設定します。
        /// </summary>
        /// <remarks>falseは反転表示しないで通常表示します。</remarks>
        public virtual bool IsReversal
        {
            get
            {
                return this._isReversal;
            }
            set
            {
                if (value != this._isReversal)
                {
                    this.BeginUpdate();
                    this._isReversal = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// フォントを取得または設定します。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">値の取得時に内部状況が一時的に不整合になった場合にスローされます。</exception>
        public virtual PrinterFont PrinterFont
        {
            get
            {
                return this._printerFont;
            }
            set
            {
                // PrinterFont selects the PrinterFontSize entry that SetPrinterFont uses, so it
                // must name a constant whose value indexes that table.
                if (value != this._printerFont)
                {
                    this.BeginUpdate();
                    this._printerFont = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 太字を取得または設定します。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">値の取得時に内部状況が一時的に不整合になった場合にスローされます。</exception>
        public virtual bool PrinterFontBold
        {
            get
            {
                return this._printerFontBold;
            }
            set
            {
                if (value != this._printerFontBold)
                {
                    this.BeginUpdate();
                    this._printerFontBold = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 反転印字を取得または設定します。
        /// </summary>
        public virtual bool PrinterFontReverse
        {
            get
            {
                return this._printerFontReverse;
            }
            set
            {
                if (value != this._printerFontReverse)
                {
                    this.BeginUpdate();
                    this._printerFontReverse = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 下線を取得または設定します。
        /// </summary>
        public virtual bool PrinterFontUnderline
        {
            get
            {
                return this._printerFontUnderline;
            }
            set
            {
                if (value != this._printerFontUnderline)
                {
                    this.BeginUpdate();
                    this._printerFontUnderline = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 横伸縮を取得または設定します。
        /// </summary>
        public virtual uint PrinterFontWidth
        {
            get
            {
                return this._printerFontWidth;
            }
            set
            {
                // The range is checked before the change test, so a value outside the configured
                // minimum and maximum throws and leaves the stored multiplier as it was.
                if (value < Properties.Settings.Default.PrinterFont_Width_Minimum ||
                    value > Properties.Settings.Default.PrinterFont_Width_Maximum)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (value != this._printerFontWidth)
                {
                    this.BeginUpdate();
                    this._printerFontWidth = value;
                    this.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// 縦伸縮を取得または設定します。
        /// </summary>
        public virtual uint PrinterFontHeight
        {
            get
            {
                return this._printerFontHeight;
            }
            set
            {
                // Same bounds rule as PrinterFontWidth, using the height minimum and maximum
                // settings.
                if (value < Properties.Settings.Default.PrinterFont_Height_Minimum ||
                    value > Properties.Settings.Default.PrinterFont_Height_Maximum)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (value != this._printerFontHeight)
                {
                    this.BeginUpdate();
                    this._printerFontHeight = value;
                    this.EndUpdate(true);
                }
            }
        }

        #endregion
    }
}
