/*
 * Holds the print settings for one job and keeps each within range. Lengths such as paper feed,
 * margins and printable width are integers in the current map mode, 3 for thousandths of an inch
 * and 4 for hundredths of a millimetre, and changing MapMode rescales them in place. Setters
 * reject out-of-range values with ArgumentOutOfRangeException, and the internal Set methods feed
 * import-side enums and decimals through them. FeedCutType and FeedCutValue derive the final feed
 * or cut from PaperMedia, CutterMode and PaperFeed, while the helpers convert between map units,
 * option units and dots.
 */
#region

using EvvoDex.Core.Common;
using System;
using Quadetix.LayoutUtilities.Common.Exports;
using Drawing = EvvoDex.Core.Common.Drawing;
using Halftone = Quadetix.LayoutUtilities.Common.Exports.Halftone;
using PaperMedia = Quadetix.LayoutUtilities.Common.Exports.PaperMedia;

#endregion

#pragma warning disable 1591

namespace com.quadetix.sdk.poslayout
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PrintOption
    {
        //==============================
        // Constants
        //==============================

        #region Constants

        private const double BASE_ENGLISH = 1000; // 1/1000 inch
        private const double BASE_METRIC = 100; // 1/100 mm

        #endregion

        //==============================
        // Properties
        //==============================
        #region MapMode

        #region Constants

        #endregion

        #region Member variables

        private int _mapMode = 4;

        #endregion

        #region Methods

        // Create a clone
        public virtual PrintOption Clone()
        {
            // All fields declared here are value types, so the member-wise copy shares no state
            // with the original.
            return (PrintOption)MemberwiseClone();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Only modes 3 and 4 are accepted, and setting the current mode again does nothing.
        /// _mapMode is updated before the conversions, so the PaperFeed setter checks the
        /// converted value against the new mode's range.
        /// </summary>
        public virtual int MapMode
        {
            get { return _mapMode; }
            set
            {
                switch (value)
                {
                    case 3:
                    case 4:
                        if (value != _mapMode)
                        {
                            int oldMapMode = _mapMode;
                            _mapMode = value;
                            // change unit
                            if (oldMapMode == 4)
                            {
                                // metric to english
                                this.PaperFeed = MetricToEnglish(this.PaperFeed);
                                // Each conversion truncates to int, so switching modes back and
                                // forth can lose a unit per trip.
                                this.MarginX = MetricToEnglish(this.MarginX);
                                this.MarginY = MetricToEnglish(this.MarginY);
                                this.PrintableWidth = MetricToEnglish(this.PrintableWidth);
                            }
                            else
                            {
                                // english to metric
                                this.PaperFeed = EnglishToMetric(this.PaperFeed);
                                this.MarginX = EnglishToMetric(this.MarginX);
                                this.MarginY = EnglishToMetric(this.MarginY);
                                this.PrintableWidth = EnglishToMetric(this.PrintableWidth);
                            }
                        }
                        break;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal virtual void SetMapMode(UnitType unit)
        {
            // Metric is the fallback value; English overrides it, and any other UnitType throws
            // before MapMode changes.
            int mapMode = 4;

            switch (unit)
            {
                case UnitType.English:
                    mapMode = 3;
                    this.MapMode = mapMode;
                    break;
                case UnitType.Metric:
                    this.MapMode = mapMode;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #endregion

        #region Halftone
        #region Constants

        #endregion

        #region Member variables
        private int _halftone = 1;

        #endregion

        #region Methods

        #endregion

        #region Properties
        /// <summary>
        /// Accepts 0 or 1; SetHalftone passes the enum's integer value through the same check.
        /// </summary>
        public virtual int Halftone
        {
            get { return _halftone; }
            set
            {
                switch (value)
                {
                    case 0:
                    case 1:
                        _halftone = value;
                        break;

                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal virtual void SetHalftone(Halftone halftone)
        {
            this.Halftone = (int)halftone;
        }
        #endregion
        #endregion

        #region ColorMode
        #region Constants

        #endregion

        #region Member variables

        private int _colorMode = 0;

        #endregion

        #region Methods

        #endregion

        #region Properties
        public virtual int ColorMode
        {
            get { return _colorMode; }
            set
            {
                switch (value)
                {
                    case 0:
                    case 1:
                        _colorMode = value;
                        break;

                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion
        #endregion

        #region PaperMedia
        #region Constants

        #endregion

        #region Member variables

        private int _paperMedia = 0;

        #endregion

        #region Methods

        #endregion

        #region Properties
        /// <summary>
        /// Accepts 0 or 1 without re-checking CutterMode, so PaperMedia 1 with the default
        /// CutterMode 1 can arise, and then FeedCutType and FeedCutValue throw
        /// NotSupportedException; setting PaperMedia before CutterMode gets that pair rejected.
        /// </summary>
        public virtual int PaperMedia
        {
            get { return _paperMedia; }
            set
            {
                switch (value)
                {
                    case 0:
                    case 1:
                        _paperMedia = value;
                        break;

                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal virtual void SetPaperMedia(PaperMedia paperMedia)
        {
            this.PaperMedia = (int)paperMedia;
        }
        #endregion
        #endregion

        #region CutterMode
        #region Constants

        #endregion

        #region Member variables

        /// <summary>
        /// The default 1 is accepted by the setter only while PaperMedia is not 1.
        /// </summary>
        private int _cutterMode = 1;

        #endregion

        #region Methods

        #endregion

        #region Properties
        public virtual int CutterMode
        {
            get { return _cutterMode; }
            set
            {
                switch (value)
                {
                    // Refused for PaperMedia 1, matching FeedCutType and FeedCutValue, which have
                    // no case for that pair.
                    case 1:
                        if (this.PaperMedia == 1)
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        _cutterMode = value;
                        break;
                    case 0:
                    case 2:
                        _cutterMode = value;
                        break;

                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        internal virtual void SetCutterMode(CutterMode cutterMode)
        {
            this.CutterMode = (int)cutterMode;
        }
        #endregion
        #endregion

        #region PaperFeed
        #region Constants

        #endregion

        #region Member variables
        /// <summary>
        /// Map mode 4 units, so the default is 12.7 mm.
        /// </summary>
        private int _paperFeed = 1270;

        #endregion

        #region Methods

        #endregion

        #region Properties
        public virtual int PaperFeed
        {
            get { return _paperFeed; }
            set
            {
                // The limits describe the same length: 2000 thousandths of an inch and 5080
                // hundredths of a millimetre are both 2 inches.
                switch (this.MapMode)
                {
                    case 3:
                        if ((value < 0) || (2000 < value))
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case 4:
                        if ((value < 0) || (5080 < value))
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                _paperFeed = value;
            }
        }

        /// <summary>
        /// Converts through ToMapMode with the current map mode, so MapMode must already hold the
        /// file's unit; e.g. 12.7 in mode 4 becomes 1270.
        /// </summary>
        internal virtual void SetPaperFeed(decimal paperFeed)
        {
            this.PaperFeed = ToMapMode((double)paperFeed);
        }

        /// <summary>
        /// Selects the call PostPrint makes: 0 CutPaper, 1 MarkFeed, 2 UnitFeed. PaperMedia 1
        /// mark-feeds for CutterMode 0 or 2; otherwise CutterMode 0 unit-feeds and 1 or 2 cut.
        /// </summary>
        internal virtual int FeedCutType
        {
            get
            {
                var type = 0;

                if (this.PaperMedia == 1)
                {
                    switch (this.CutterMode)
                    {
                        case 0:
                        case 2:
                            type = 1;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
                else
                {
                    switch (this.CutterMode)
                    {
                        case 0:
                            type = 2;
                            break;
                        case 1:
                        case 2:
                            type = 0;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
                return type;
            }
        }

        /// <summary>
        /// Argument for the call chosen by FeedCutType: PaperMedia 1 gives 8 for CutterMode 0 and 2
        /// for CutterMode 2; otherwise CutterMode 0 gives PaperFeed in map units for UnitFeed, 1
        /// gives -4 and 2 gives -3 for CutPaper.
        /// </summary>
        internal virtual int FeedCutValue
        {
            get
            {
                var value = 0;
                if (this.PaperMedia == 1)
                {
                    switch (this.CutterMode)
                    {
                        case 0:
                            value = 8;
                            break;
                        case 2:
                            value = 2;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
                else
                {
                    switch (this.CutterMode)
                    {
                        case 0:
                            value = this.PaperFeed;
                            break;
                        case 1:
                            value = -4;
                            break;
                        case 2:
                            value = -3;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
                return value;
            }
        }
        #endregion
        #endregion

        #region DrawerOpen
        #region Constants

        #endregion

        #region Member variables

        private int _drawerOpen1 = 0;
        private int _drawerOpen2 = 0;

        #endregion

        #region Methods
        /// <summary>
        /// Shared check for both drawers: 0 opens nothing, 1 opens in PrePrint before the frames, 2
        /// in PostPrint after the feed or cut.
        /// </summary>
        private bool validateDrawerOpen(int value)
        {
            switch (value)
            {
                case 0:
                case 1:
                case 2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// drawer selects DrawerOpen1 or DrawerOpen2; the enum's integer value must pass
        /// validateDrawerOpen.
        /// </summary>
        internal virtual void SetDrawerOpen(int drawer, Quadetix.LayoutUtilities.Common.Exports.DrawerOpen drawerOpen)
        {
            switch (drawer)
            {
                case 1:
                    this.DrawerOpen1 = (int)drawerOpen;
                    break;
                case 2:
                    this.DrawerOpen2 = (int)drawerOpen;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region Properties
        public virtual int DrawerOpen1
        {
            get { return _drawerOpen1; }
            set
            {
                if (!this.validateDrawerOpen(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _drawerOpen1 = value;
            }
        }

        public virtual int DrawerOpen2
        {
            get { return _drawerOpen2; }
            set
            {
                if (!this.validateDrawerOpen(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _drawerOpen2 = value;
            }
        }

        #endregion
        #endregion

        #region PulseWidth
        #region Constants

        #endregion

        #region Member variables

        private int _pulseWidth1 = 1;
        private int _pulseWidth2 = 1;
        #endregion

        #region Methods
        /// <summary>
        /// Accepts 1 to 8; the value reaches OpenDrawer as that drawer's pulse width.
        /// </summary>
        private bool validatePulseWidth(int value)
        {
            if (value < 1 || 8 < value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cast to int drops any fraction before the range check, so 8.9 becomes 8 and passes.
        /// </summary>
        internal virtual void SetPulseWidth(int drawer, decimal pulseWidth)
        {
            switch (drawer)
            {
                case 1:
                    this.PulseWidth1 = (int)pulseWidth;
                    break;
                case 2:
                    this.PulseWidth2 = (int)pulseWidth;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region Properties
        public virtual int PulseWidth1
        {
            get { return _pulseWidth1; }
            set
            {
                if (!this.validatePulseWidth(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _pulseWidth1 = value;
            }
        }

        public virtual int PulseWidth2
        {
            get { return _pulseWidth2; }
            set
            {
                if (!this.validatePulseWidth(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _pulseWidth2 = value;
            }
        }
        #endregion
        #endregion

        #region Buzzer
        #region Constants

        #endregion

        #region Member variables

        private int _buzzerStart = 0;
        private int _buzzerEnd = 0;

        #endregion

        #region Methods
        /// <summary>
        /// Accepts 0 to 9, the number of times PrintManager sends its buzzer data; 0 sends nothing.
        /// </summary>
        private bool validateBuzzer(int value)
        {
            if (value < 0 || 9 < value)
            {
                return false;
            }
            return true;
        }

        internal virtual void SetBuzzerStart(decimal buzzer)
        {
            this.BuzzerStart = (int)buzzer;
        }

        internal virtual void SetBuzzerEnd(decimal buzzer)
        {
            this.BuzzerEnd = (int)buzzer;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Sent in PrePrint right after the map mode is set, before drawers and the first logo.
        /// </summary>
        public virtual int BuzzerStart
        {
            get { return _buzzerStart; }
            set
            {
                if (!this.validateBuzzer(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _buzzerStart = value;
            }
        }

        /// <summary>
        /// Sent in PostPrint after the feed or cut, before the drawers.
        /// </summary>
        public virtual int BuzzerEnd
        {
            get { return _buzzerEnd; }
            set
            {
                if (!this.validateBuzzer(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _buzzerEnd = value;
            }
        }
        #endregion
        #endregion

        #region LogoPrinting
        #region Constants

        #endregion

        #region Member variables

        private int _logoStart = 0;
        private int _logoEnd = 0;

        #endregion

        #region Methods
        /// <summary>
        /// Accepts 0 to 20; 0 prints no logo and any other value is passed to PrintNVBitmap.
        /// </summary>
        private bool validateLogoPrinting(int value)
        {
            if (value < 0 || 20 < value)
            {
                return false;
            }
            return true;
        }

        internal virtual void SetLogoStart(LogoPrinting logoPrinting)
        {
            this.LogoStart = (int)logoPrinting;
        }

        internal virtual void SetLogoEnd(LogoPrinting logoPrinting)
        {
            this.LogoEnd = (int)logoPrinting;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Printed before the first frame, or after the last one when printing in reverse.
        /// </summary>
        public virtual int LogoStart
        {
            get { return _logoStart; }
            set
            {
                if (!this.validateLogoPrinting(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _logoStart = value;
            }
        }

        public virtual int LogoEnd
        {
            get { return _logoEnd; }
            set
            {
                if (!this.validateLogoPrinting(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                _logoEnd = value;
            }
        }
        #endregion
        #endregion

        #region MarginX
        #region Constants
        #endregion

        #region Member variables

        #endregion

        #region Methods
        /// <summary>
        /// Converts through the current map mode, so it must run after MapMode is set; MarginX
        /// itself accepts any int.
        /// </summary>
        internal virtual void SetMarginX(double marginX)
        {
            this.MarginX = this.ToMapMode(marginX);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read by PrintFrame's image rendering, which swaps it with MarginY in landscape and
        /// shifts the drawing by it.
        /// </summary>
        internal virtual int MarginX { get; set; }
        #endregion
        #endregion

        #region MarginY
        #region Constants
        #endregion

        #region Member variables

        #endregion

        #region Methods
        internal virtual void SetMarginY(double marginY)
        {
            this.MarginY = this.ToMapMode(marginY);
        }
        #endregion

        #region Properties
        internal virtual int MarginY { get; set; }
        #endregion
        #endregion

        #region PrintableWidth
        #region Constants
        #endregion

        #region Member variables
        /// <summary>
        /// 0 means unset, and PrintFrame then falls back to the page width.
        /// </summary>
        private int _printableWidth = 0;
        #endregion

        #region Methods
        internal virtual void SetPrintableWidth(double printableWidth)
        {
            this.PrintableWidth = this.ToMapMode(printableWidth);
        }
        #endregion

        #region Properties
        internal virtual int PrintableWidth
        {
            get
            {
                return _printableWidth;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _printableWidth = value;
            }
        }
        #endregion
        #endregion

        #region Dpi
        #region Constants
        #endregion

        #region Member variables
        /// <summary>
        /// The default 0 makes PrintFrame build separate parts; any positive value renders the page
        /// as one bitmap at that DPI.
        /// </summary>
        private decimal _dpi = 0;
        #endregion

        #region Methods

        #endregion

        #region Properties
        internal virtual decimal Dpi
        {
            get
            {
                return _dpi;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _dpi = value;
            }
        }
        #endregion
        #endregion

        //==============================
        // Methods
        //==============================
        #region Methods
        #region MODE conversion

        internal virtual int ToMapMode(double value)
        {
            // Scales option units to map units and truncates: mode 3 turns 0.0125 into 12, mode 4
            // turns 3.25 into 325.
            int result;

            switch (this.MapMode)
            {
                case 3:
                    result = (int)(value * BASE_ENGLISH);
                    break;
                case 4:
                    result = (int)(value * BASE_METRIC);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        internal virtual float ToValue(int value)
        {
            // Inverse of ToMapMode without truncation, returned as float; e.g. 300 in mode 4 gives
            // 3.
            double result = value;

            switch (this.MapMode)
            {
                case 3:
                    result = result / BASE_ENGLISH;
                    break;
                case 4:
                    result = result / BASE_METRIC;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return (float)result;
        }

        internal virtual int MetricToEnglish(int metric)
        {
            // Divides down to whole units, converts them with UnitTypeConverter and scales back
            // up, truncating toward zero.
            double result = metric;
            result = result / BASE_METRIC;
            result = UnitTypeConverter.ToValue(UnitType.English, UnitType.Metric, result);
            result = result * BASE_ENGLISH;

            return (int)(result);
        }

        internal virtual int EnglishToMetric(int english)
        {
            // Mirror of MetricToEnglish with the scale factors swapped; truncation means a round
            // trip through both can come back a unit short.
            double result = english;
            result = result / BASE_ENGLISH;
            result = UnitTypeConverter.ToValue(UnitType.Metric, UnitType.English, result);
            result = result * BASE_METRIC;

            return (int)(result);
        }
        #endregion

        #region MODE conversion for IMAGE

        internal virtual int MapModeToDot(double value)
        {
            // Map units go to whole units, UnitTypeConverter scales them by Dpi, and Math.Ceiling
            // rounds any partial dot up, so 405.2 dots become 406.
            double result = value;

            switch (this.MapMode)
            {
                case 3:
                    result = result / BASE_ENGLISH;
                    result = UnitTypeConverter.ToValue((double)this.Dpi, UnitType.English, result);
                    break;
                case 4:
                    result = result / BASE_METRIC;
                    result = UnitTypeConverter.ToValue((double)this.Dpi, UnitType.Metric, result);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return (int)(Math.Ceiling(result));
        }
        #endregion
        #endregion
    }
}
#pragma warning restore 1591
