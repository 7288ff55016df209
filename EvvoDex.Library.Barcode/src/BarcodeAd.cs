/*
 * Stores the settings of one barcode part and draws it through an AxQRmakerAd control hosted on a
 * QRmakerAdForm. Each property setter checks its value, adjusts any settings that depend on it
 * (version, error-correction level, PDF417 rows, divide counts) and wraps the change in
 * BeginUpdate/EndUpdate(true). CanDraw and Render both pass the stored values to a new control
 * through SetQrMakerParamater, while holding one static lock. Render then has the control write a
 * metafile to a temporary file, and it draws that file into the pixel-space Graphics. The copy
 * constructor, the deserializing constructor and GetObjectData each carry the same set of fields,
 * and the serialized ones are gated by a class-level version.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Threading;
using EvvoDex.Core.Common;
using QRMAKERADLib;
using Color = System.Drawing.Color;

namespace EvvoDex.Library.Barcode
{
    /// <summary>
    /// Lengths such as BarHeight and CellPitch are stored in CellUnit, and font sizes in points.
    /// They are converted to the control's integer units only inside SetQrMakerParamater, so the
    /// stored values keep their fractions across edits and serialization.
    /// </summary>
    [Serializable()]
    public class BarcodeAd : EvvoDex.Core.Parts.PartsBase
    {
        /// <summary>
        /// One lock is shared by every instance and held both in CanDraw and around the rendering
        /// in Render, so only one thread at a time builds and configures a control form through
        /// these paths.
        /// </summary>
        private static readonly object lockObject = new object();

        private QRMAKERADLib.enumOnOff _autoRedraw;
        private short _barChrGap = 1;
        private double _barHeight = 15;
        private short _cellAdjust;
        /// <summary>
        /// This is the unit in which _barHeight and _cellPitch are stored; the CellUnit setter
        /// converts both values whenever this unit changes.
        /// </summary>
        private EvvoDex.Core.Common.UnitType _cellUnit;
        /// <summary>
        /// Starts at 0.5 in whatever CellUnit is at construction; the setter rejects zero and
        /// negative values.
        /// </summary>
        private double _cellPitch = 0.5;
        private QRMAKERADLib.enumCodeType _codeType;
        private QRMAKERADLib.enumOnOff _chkDigit = QRMAKERADLib.enumOnOff.onChkDigit;
        private QRMAKERADLib.enumChrDisplay _chrDisplay = QRMAKERADLib.enumChrDisplay.dspDisplay;
        private QRMAKERADLib.enumCompositeModel _compositeModel = QRMAKERADLib.enumCompositeModel.comModelB;
        private QRMAKERADLib.enumDivDraw _divDraw;
        private short _divide1 = 1;
        private short _divide2 = 1;
        private short _divQZone = 3;
        private enumDmxModel _dmxModel = enumDmxModel.dmxModel14;
        private enumEccLevel _eccLevel = enumEccLevel.eccLevelL;
        private QRMAKERADLib.enumOnOff _gapAdjust;
        private Color _foreBColor = Color.Black;
        private Color _foreWColor = Color.White;
        /// <summary>
        /// Starts as an empty string rather than null because the InputData setter rejects null,
        /// and SetQrMakerParamater splits this string for MicroQR.
        /// </summary>
        private string _inputData = String.Empty;
        /// <summary>
        /// Selects which one of _inputData, _inputDataA or _inputDataB SetQrMakerParamater sends to
        /// the control; each of the three setters switches this to its own member.
        /// </summary>
        private InputDataTypes _inputDataType;
        private Byte[] _inputDataA;
        private Byte[] _inputDataB;
        private QRMAKERADLib.enumMaxiCodeMode _maxiCodeMode = QRMAKERADLib.enumMaxiCodeMode.modeStandard;
        private short _mbcsID = 932;
        private QRMAKERADLib.enumOnOff _mirror;
        private QRMAKERADLib.enumModelNo _modelNo = QRMAKERADLib.enumModelNo.model2;
        private float _nwRatio = 2.5F;
        private QRMAKERADLib.enumOptEANUPC _optEANUPC;
        private QRMAKERADLib.enumOptITF _optITF;
        private QRMAKERADLib.enumOptSTF _optSTF;
        private QRMAKERADLib.enumOptCODE128 _optCODE128 = enumOptCODE128.optCODE128Both;
        private QRMAKERADLib.enumOptPLESSEY _optPLESSEY;
        private enumPDF417HWratio _pDF417HWratio = enumPDF417HWratio.hwRatio400;
        private QRMAKERADLib.enumPDF417Model _pDF417Model = QRMAKERADLib.enumPDF417Model.pdf417Std;
        private short _pDF417Column;
        private QRMAKERADLib.enumPDF417Ecc _pDF417Ecc;
        private short _pDF417Row;
        private short _pDF417XYratio = 4;
        /// <summary>
        /// Holds the version only for code types where HasVersion is true; setters that change the
        /// code type or model clamp it through Get_Round_Version.
        /// </summary>
        private short _qRversion;
        private short _quietZone = 5;
        private QRMAKERADLib.enumRotate _rotate;
        private short _rssExpColumn = 4;
        private short _rssHeight = 33;
        private QRMAKERADLib.enumRSSModel _rssModel = enumRSSModel.rssExpanded;
        private QRMAKERADLib.enumOnOff _throwError;
        /// <summary>
        /// Holds a shared system font object at first; the copy constructor clones whatever font
        /// the source holds.
        /// </summary>
        private System.Drawing.Font _font = System.Drawing.SystemFonts.DefaultFont;
        private QRMAKERADLib.enumOnOff _atMark;
        private QRMAKERADLib.enumOnOff _dsp2dStr;
        private short _dspStrWidth;
        private short _dspWideSel;
        private string _dspPString = String.Empty;
        /// <summary>
        /// Kept between 0 and 2 by the DspStrSrc setter; it is sent to the control only when
        /// ChrDisplay is dspString.
        /// </summary>
        private short _dspStrSrc = 1; 
        private QRMAKERADLib.enumOnOff _escapeStr;
        private QRMAKERADLib.enumOnOff _iqrCompress;
        private enumDmxModel _iqrModel = enumDmxModel.dmxModel14;

        /// <summary>
        /// Setting a new Unit first goes through the CellUnit setter, so the stored BarHeight and
        /// CellPitch are converted into the new unit as well, and both changes fall inside one
        /// outer BeginUpdate/EndUpdate pair.
        /// </summary>
        public override EvvoDex.Core.Common.UnitType Unit
        {
            get { return base.Unit; }
            set
            {
                if (value != base.Unit)
                {
                    base.BeginUpdate();
                    // CellUnit is set before base.Unit, so both unit changes land inside the same
                    // update bracket; CellUnit can still be set on its own afterwards to a unit
                    // that differs from Unit.
                    this.CellUnit = value;
                    base.Unit = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff AutoRedraw
        {
            get { return this._autoRedraw; }
            set
            {
                if (value != this._autoRedraw)
                {
                    base.BeginUpdate();
                    this._autoRedraw = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short BarChrGap
        {
            get { return this._barChrGap; }
            set
            {
                // The range is 1 to 10 inclusive, so 0 or 11 throws before any state changes.
                if (value < 1 || value > 10) throw new System.ArgumentOutOfRangeException();
                if (value != this._barChrGap)
                {
                    base.BeginUpdate();
                    this._barChrGap = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual double BarHeight
        {
            get { return this._barHeight; }
            set
            {
                // Zero is rejected as well as negative values; a height of 0.001 is accepted.
                if (value <= 0) throw new System.ArgumentOutOfRangeException();
                if (value != this._barHeight)
                {
                    base.BeginUpdate();
                    this._barHeight = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short CellAdjust
        {
            get { return this._cellAdjust; }
            set
            {
                if (value != this._cellAdjust)
                {
                    base.BeginUpdate();
                    this._cellAdjust = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual double CellPitch
        {
            get { return this._cellPitch; }
            set
            {
                // As with BarHeight, only strictly positive pitches pass.
                if (value <= 0) throw new System.ArgumentOutOfRangeException();
                if (value != this._cellPitch)
                {
                    base.BeginUpdate();
                    this._cellPitch = value;
                    base.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// Changing the cell unit rescales the existing BarHeight and CellPitch so that they
        /// describe the same physical size in the new unit; CellAdjust is not converted.
        /// </summary>
        public virtual EvvoDex.Core.Common.UnitType CellUnit
        {
            get { return this._cellUnit; }
            set
            {
                if (value != this._cellUnit)
                {
                    base.BeginUpdate();
                    // The conversion reads this.CellUnit while it still returns the old unit, so
                    // it must run before _cellUnit is assigned; if the order were reversed, the
                    // value would be converted from the new unit to itself and the size would
                    // change.
                    this._barHeight = EvvoDex.Core.Common.UnitTypeConverter.ToValue(value, this.CellUnit, this._barHeight);
                    this._cellPitch = EvvoDex.Core.Common.UnitTypeConverter.ToValue(value, this.CellUnit, this._cellPitch);

                    this._cellUnit = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff ChkDigit
        {
            get { return this._chkDigit; }
            set
            {
                if (value != this._chkDigit)
                {
                    base.BeginUpdate();
                    this._chkDigit = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumChrDisplay ChrDisplay
        {
            get { return this._chrDisplay; }
            set
            {
                if (value != this._chrDisplay)
                {
                    base.BeginUpdate();
                    this._chrDisplay = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumCodeType CodeType
        {
            get { return this._codeType; }
            set
            {
                if (value != this._codeType)
                {
		            base.BeginUpdate();
                    // When the new type is QR, iQR or DataMatrix, the stored version is clamped
                    // into that type's range. For example, QR model2 version 30 becomes 24 after a
                    // switch to DataMatrix model14. Only QR also caps the error-correction level.
                    this._codeType = value;
                    //ISO/IEC 18004:2000 5.3.3 Codeword placement
                    if (this.HasVersion)
                    {
                        // Get_Round_Version reads _codeType, so the new code type must be stored
                        // before this call.
                        this._qRversion = this.Get_Round_Version(this._qRversion);
                        if (this._codeType == enumCodeType.codeQR) this._eccLevel = this.Get_Valid_EccLevel(this._eccLevel);
                    }
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumCompositeModel CompositeModel
        {
            get { return this._compositeModel; }
            set
            {
                if (value != this._compositeModel)
                {
                    base.BeginUpdate();
                    this._compositeModel = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumDivDraw DivDraw
        {
            get { return this._divDraw; }
            set
            {
                if (value != this._divDraw)
                {
                    base.BeginUpdate();
                    this._divDraw = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short DivQZone
        {
            get { return this._divQZone; }
            set
            {
                if (value < 1) throw new System.ArgumentOutOfRangeException();
                if (value != this._divQZone)
                {
                    base.BeginUpdate();
                    this._divQZone = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short Divide1
        {
            get { return this._divide1; }
            set
            {
                // The check is against the current Divide2, so Divide1 can never exceed it; to
                // raise both values, set Divide2 first.
                if (value < 1 || value > this.Divide2) throw new System.ArgumentOutOfRangeException();
                if (value != this._divide1)
                {
					base.BeginUpdate();
					this._divide1 = value;
                    base.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// The allowed maximum depends on the current code type: UPCE allows 8, JAN13 allows 99,
        /// iQR and DataMatrix allow 16, and QR allows 16 (but 1 for model1M4). MicroQR, rMQR and
        /// every other type keep max at 1, so only 1 is accepted for them.
        /// </summary>
        public virtual short Divide2
        {
            get { return this._divide2; }
            set
            {
                short max = 1;
                switch (this._codeType)
                {
                    case enumCodeType.codeUPCE:
                        max = 8;
                        break;
                    case enumCodeType.codeJAN13:
                        max = 99;
                        break;
                    case enumCodeType.codeiQR:
                    case enumCodeType.codeDmX:
                        max = 16;
                        break;
                    case enumCodeType.codeQR:
                        max = (short)(this._modelNo == enumModelNo.model1M4 ? 1 : 16);
                        break;
                    case enumCodeType.codeMicroQR:
                        break;
                    case enumCodeType.codeRMQR:
                        break;
                }
                // For example, QR model2 accepts 1 through 16 and throws on 17, while a MicroQR
                // part throws on anything but 1.
                if (value < 1 || value > max) throw new System.ArgumentOutOfRangeException();
                if (value != this._divide2)
                {
					base.BeginUpdate();
                    this._divide2 = value;
                    // Lowering Divide2 pulls Divide1 down with it. For example, with Divide1 at 6,
                    // setting Divide2 from 8 to 4 leaves Divide1 at 4.
                    this._divide1 = System.Math.Min(this._divide1, this._divide2);
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumDmxModel DmxModel
        {
            get { return this._dmxModel; }
            set
            {
                if (value != this._dmxModel)
                {
					base.BeginUpdate();
                    this._dmxModel = value;
                    // The version is re-clamped under the current code type. For DataMatrix this
                    // applies the new model's range, so a switch to dmxModelMicro11 turns version
                    // 20 into 6; for QR and iQR the DataMatrix model does not change the range.
                    if (this.HasVersion)
                        this._qRversion = this.Get_Round_Version(this._qRversion);
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumEccLevel EccLevel
        {
            get { return this._eccLevel; }
            set
            {
                // For QR, a level is rejected when the cap would lower it. For example, under
                // model1M4 version 2, any level numerically above eccLevelL throws. Other code
                // types accept every value.
                if (this._codeType == enumCodeType.codeQR && (int)value > (int)this.Get_Valid_EccLevel(value)) throw new System.ArgumentOutOfRangeException();
                if (value != this._eccLevel)
                {
                    base.BeginUpdate();
                    this._eccLevel = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual System.Drawing.Color ForeBColor
        {
            get { return this._foreBColor; }
            set
            {
                if (value != this._foreBColor)
                {
                    base.BeginUpdate();
                    this._foreBColor = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual System.Drawing.Color ForeWColor
        {
            get { return this._foreWColor; }
            set
            {
                if (value != this._foreWColor)
                {
                    base.BeginUpdate();
                    this._foreWColor = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff GapAdjust
        {
            get { return this._gapAdjust; }
            set
            {
                if (value != this._gapAdjust)
                {
                    base.BeginUpdate();
                    this._gapAdjust = value;
                    base.EndUpdate(true);
                }
            }
        }

        internal virtual InputDataTypes InputDataType
        {
            get { return this._inputDataType; }
        }

        public virtual string InputData
        {
            get { return this._inputData; }
            set
            {
                // Null throws, and setting the same string still counts as a change when another
                // input member is currently selected, so the string becomes the selected input.
                if (value == null) throw new ArgumentNullException();
                if (value != this._inputData || this._inputDataType != InputDataTypes.InputData)
                {
                    base.BeginUpdate();
                    this._inputData = value;
                    this._inputDataType = InputDataTypes.InputData;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual Byte[] InputDataA
        {
            get { return this._inputDataA; }
            set
            {
                // Null is ignored silently here, unlike InputData, and it leaves the current
                // selection in place.
                if (value == null) return;
                // Arrays are compared by reference: a different array with equal bytes counts as a
                // change, while changing the bytes of the stored array in place does not go
                // through this setter.
                if (value != this._inputDataA || this._inputDataType != InputDataTypes.InputDataA)
                {
                    base.BeginUpdate();
                    this._inputDataA = value;
                    this._inputDataType = InputDataTypes.InputDataA;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual Byte[] InputDataB
        {
            get { return this._inputDataB; }
            set
            {
                if (value == null) return;
                if (value != this._inputDataB || this._inputDataType != InputDataTypes.InputDataB)
                {
                    base.BeginUpdate();
                    this._inputDataB = value;
                    this._inputDataType = InputDataTypes.InputDataB;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumMaxiCodeMode MaxiCodeMode
        {
            get { return this._maxiCodeMode; }
            set
            {
                if (value != this._maxiCodeMode)
                {
                    base.BeginUpdate();
                    this._maxiCodeMode = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short MbcsID
        {
            get { return this._mbcsID; }
            set
            {
                if (value != this._mbcsID)
                {
                    base.BeginUpdate();
					this._mbcsID = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff Mirror
        {
            get { return this._mirror; }
            set
            {
                if (value != this._mirror)
                {
                    base.BeginUpdate();
                    this._mirror = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumModelNo ModelNo
        {
            get { return this._modelNo; }
            set
            {
                if (value != this._modelNo)
                {
                    base.BeginUpdate();
                    this._modelNo = value;
                    // HasVersion depends on the code type, so a QR part switching to model1M4 has
                    // version 10 clamped to 4 here.
                    if (this.HasVersion)
                        this._qRversion = this.Get_Round_Version(this._qRversion);
                    // The ECC cap runs after the version clamp because Get_Valid_EccLevel reads
                    // _qRversion; for non-QR code types the cap leaves the level unchanged.
                    if (this._modelNo == enumModelNo.model1M4) this._eccLevel = this.Get_Valid_EccLevel(this._eccLevel);
                    base.EndUpdate(true);
                }
            }
        }

        public virtual float NwRatio
        {
            get { return this._nwRatio; }
            set
            {
                // The range 2.0 to 3.0 is inclusive at both ends, so 3.0 passes and 3.01 throws.
                if (value < 2F || value > 3F) throw new System.ArgumentOutOfRangeException();
                if (value != this._nwRatio)
                {
                    base.BeginUpdate();
                    this._nwRatio = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOptEANUPC OptEANUPC
        {
            get { return this._optEANUPC; }
            set
            {
                if (value != this._optEANUPC)
                {
                    base.BeginUpdate();
                    this._optEANUPC = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOptITF OptITF
        {
            get { return this._optITF; }
            set
            {
                if (value != this._optITF)
                {
                    base.BeginUpdate();
                    this._optITF = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOptSTF OptSTF
        {
            get { return this._optSTF; }
            set
            {
                if (value != this._optSTF)
                {
                    base.BeginUpdate();
                    this._optSTF = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOptCODE128 OptCODE128
        {
            get { return this._optCODE128; }
            set
            {
                if (value != this._optCODE128)
                {
					base.BeginUpdate();
                    this._optCODE128 = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOptPLESSEY OptPLESSEY
        {
            get { return this._optPLESSEY; }
            set
            {
                if (value != this._optPLESSEY)
                {
                    base.BeginUpdate();
                    this._optPLESSEY = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short PDF417Column
        {
            get { return this._pDF417Column; }
            set
            {
                short max = 30;
                // Composite model A allows at most 4 columns, and every model allows 0.
                if (this._pDF417Model == enumPDF417Model.pdf417CompoA) max = 4;

                if (value < 0 || value > max) throw new System.ArgumentOutOfRangeException();
                if (value != this._pDF417Column)
                {
                    base.BeginUpdate();
                    this._pDF417Column = value;
                    // After a column change, the stored row is re-clamped to the new column's
                    // minimum. For example, with composite model A and row 5, setting column 1
                    // raises the row to 11.
                    this._pDF417Row = this.Get_Round_PDF417_Row(this._pDF417Row);
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumPDF417Ecc PDF417Ecc
        {
            get { return this._pDF417Ecc; }
            set
            {
                // Composite model A accepts only eccLevel0; the PDF417Model setter forces that
                // level when switching to model A.
                if (this._pDF417Model == enumPDF417Model.pdf417CompoA && value != enumPDF417Ecc.eccLevel0) throw new System.ArgumentOutOfRangeException();
                if (value != this._pDF417Ecc)
                {
                    base.BeginUpdate();
                    this._pDF417Ecc = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual enumPDF417HWratio PDF417HWratio
        {
            get { return this._pDF417HWratio; }
            set
            {
                if (value != this._pDF417HWratio)
                {
                    base.BeginUpdate();
                    this._pDF417HWratio = value;
                    // A new ratio resets both column and row to 0, a value that both setters
                    // accept and that Get_Round_PDF417_Row returns unchanged.
                    this._pDF417Column = this._pDF417Row = 0;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumPDF417Model PDF417Model
        {
            get { return this._pDF417Model; }
            set
            {
                if (value != this._pDF417Model)
                {
                    base.BeginUpdate();
                    this._pDF417Model = value;
                    // Switching to composite model A forces ECC level 0, caps the column at 4 and
                    // re-clamps the row for that column. Switching away again leaves these
                    // adjusted values in place.
                    if (this._pDF417Model == enumPDF417Model.pdf417CompoA)
                    {
                        this._pDF417Ecc = enumPDF417Ecc.eccLevel0;
                        this._pDF417Column = System.Math.Min((short)4, this._pDF417Column);
                        this._pDF417Row = this.Get_Round_PDF417_Row(this._pDF417Row);
                    }
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short PDF417Row
        {
            get { return this._pDF417Row; }
            set
            {
                // A row is accepted only if the clamp would leave it as it is. For example, the
                // standard model takes 0 or 3 through 90, so 2 and 91 throw; under composite model
                // A with column 1, the minimum is 11.
                if (value != this.Get_Round_PDF417_Row(value)) throw new System.ArgumentOutOfRangeException();
                if (value != this._pDF417Row)
                {
                    base.BeginUpdate();
                    this._pDF417Row = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short PDF417XYratio
        {
            get { return this._pDF417XYratio; }
            set
            {
                if (value < 1 || value > 10) throw new System.ArgumentOutOfRangeException();
                if (value != this._pDF417XYratio)
                {
                    base.BeginUpdate();
                    this._pDF417XYratio = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short QRversion
        {
            get { return this._qRversion; }
            set
            {
                // Validation goes through Get_Round_Version, so QR model2 accepts 0 through 40 and
                // throws ArgumentOutOfRangeException on 41. A code type without a version throws
                // NotSupportedException instead.
                if (this.Get_Round_Version(value) != value) throw new System.ArgumentOutOfRangeException();
                if (value != this._qRversion)
                {
                    this.BeginUpdate();
                    this._qRversion = value;
                    // The allowed ECC levels under model1M4 depend on the version, so the level is
                    // re-capped after _qRversion is updated; the cap would use the old version if
                    // this came first.
                    if (this._codeType == enumCodeType.codeQR && this._modelNo == enumModelNo.model1M4) this._eccLevel = this.Get_Valid_EccLevel(this.EccLevel);
                    this.EndUpdate(true);
                }
            }
        }

        public virtual short QuietZone
        {
            get { return this._quietZone; }
            set
            {
                // Zero is allowed here, while DivQZone requires at least 1.
                if (value < 0) throw new System.ArgumentOutOfRangeException();
                if (value != this._quietZone)
                {
                    base.BeginUpdate();
                    this._quietZone = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumRotate Rotate
        {
            get { return this._rotate; }
            set
            {
                if (value != this._rotate)
                {
                    base.BeginUpdate();
                    this._rotate = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short RssExpColumn
        {
            get { return this._rssExpColumn; }
            set
            {
                if (value < 2 || value > 20) throw new System.ArgumentOutOfRangeException();
                // Together with the range check, this allows only even values: 2, 4, 6 and so on
                // up to 20. For example, 5 throws.
                if (value % 2 != 0) throw new System.ArgumentOutOfRangeException();
                if (value != this._rssExpColumn)
                {
                    base.BeginUpdate();
                    this._rssExpColumn = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short RssHeight
        {
            get { return this._rssHeight; }
            set
            {
                // The range 1 to 100 is inclusive.
                if (value < 1 || value > 100) throw new System.ArgumentOutOfRangeException();
                if (value != this._rssHeight)
                {
                    base.BeginUpdate();
                    this._rssHeight = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumRSSModel RssModel
        {
            get { return this._rssModel; }
            set
            {
                if (value != this._rssModel)
                {
                    base.BeginUpdate();
                    this._rssModel = value;
                    base.EndUpdate(true);
                }
            }
        }


        public virtual QRMAKERADLib.enumOnOff ThrowError
        {
            get { return this._throwError; }
            set
            {
                if (value != this._throwError)
                {
                    base.BeginUpdate();
                    this._throwError = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff AtMark
        {
            get { return this._atMark; }
            set
            {
                if (value != this._atMark)
                {
                    base.BeginUpdate();
                    this._atMark = value;
                    base.EndUpdate(true);
                }
            }
        }
        
        public virtual QRMAKERADLib.enumOnOff Dsp2dStr
        {
            get { return this._dsp2dStr; }
            set
            {
                if (value != this._dsp2dStr)
                {
                    base.BeginUpdate();
                    this._dsp2dStr = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual string DspPString
        {
            get { return this._dspPString; }
            set
            {
                if (value != this._dspPString)
                {
                    base.BeginUpdate();
                    this._dspPString = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short DspStrSrc
        {
            get { return this._dspStrSrc; }
            set
            {
                // Only 0, 1 and 2 are accepted.
                if (value < 0 || 2 < value) throw new System.ArgumentOutOfRangeException();
                if (value != this._dspStrSrc)
                {
                    base.BeginUpdate();
                    this._dspStrSrc = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short DspStrWidth
        {
            get { return this._dspStrWidth; }
            set
            {
                if (value != this._dspStrWidth)
                {
                    base.BeginUpdate();
                    this._dspStrWidth = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual short DspWideSel
        {
            get { return this._dspWideSel; }
            set
            {
                // Only 0 and 1 are accepted.
                if (value < 0 || 1 < value) throw new System.ArgumentOutOfRangeException();
                if (value != this._dspWideSel)
                {
                    base.BeginUpdate();
                    this._dspWideSel = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff EscapeStr
        {
            get { return this._escapeStr; }
            set
            {
                if (value != this._escapeStr)
                {
                    base.BeginUpdate();
                    this._escapeStr = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumOnOff iQRCompress
        {
            get { return this._iqrCompress; }
            set
            {
                if (value != this._iqrCompress)
                {
                    base.BeginUpdate();
                    this._iqrCompress = value;
                    base.EndUpdate(true);
                }
            }
        }

        public virtual QRMAKERADLib.enumDmxModel iQRModel
        {
            get { return this._iqrModel; }
            set
            {
                if (value != this._iqrModel)
                {
					base.BeginUpdate();
                    this._iqrModel = value;
                    // The version is re-clamped under the current code type. For iQR, a switch to
                    // a micro model turns version 40 into 15.
                    if (this.HasVersion)
                        this._qRversion = this.Get_Round_Version(this._qRversion);
                    base.EndUpdate(true);
                }
            }
        }
        
        public virtual System.Drawing.Font Font
        {
            get { return this._font; }
            // Unlike the other setters, this one has no equality check and no null check, so it
            // always opens an update bracket. A null font would later fail where Clone and
            // SetQrMakerParamater read Font.
            set
            {
                base.BeginUpdate();
                this._font = value;
                base.EndUpdate(true);
            }
        }


        /// <summary>
        /// Reports whether the current settings produce a symbol. It builds and disposes a new
        /// control form under the shared lock and runs the same SetQrMakerParamater pass used for
        /// rendering. It returns false when the control reports a failure, when the MicroQR input
        /// check fails, or when anything throws; in that last case the exception is logged as a
        /// warning.
        /// </summary>
        public virtual bool CanDraw
        {
            get
            {
                bool ok = false;
                try
                {
                    lock (BarcodeAd.lockObject)
                    {
                        using (QRmakerAdForm form = new QRmakerAdForm())
                        {
                            AxQRMAKERADLib.AxQRmakerAd AxQRmakerAd = form.AxQRmakerAd;
                            ok = this.SetQrMakerParamater(AxQRmakerAd);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so ok stays false.
                    EvvoDex.Core.Common.Trace.Core.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
                return ok;
            }
        }

        
        /// <summary>
        /// Every setting keeps its field initializer, and no update bracket is opened.
        /// </summary>
        public BarcodeAd()
        {
        }

        /// <summary>
        /// Fields are assigned directly from the source's getters, so no setter check, clamp or
        /// update bracket runs, and the copy keeps the source's values exactly as they are.
        /// </summary>
        protected BarcodeAd(BarcodeAd source)
            : base(source)
        {
            this._throwError = source.ThrowError;
            this._autoRedraw = source.AutoRedraw;
            this._cellUnit = source.CellUnit;
            this._codeType = source.CodeType;
            this._modelNo = source.ModelNo;

            this._barHeight = source.BarHeight;
            this._cellPitch = source.CellPitch;
            this._cellAdjust = source.CellAdjust;

            this._compositeModel = source.CompositeModel;
            this._dmxModel = source.DmxModel;
            this._maxiCodeMode = source.MaxiCodeMode;

            this._iqrModel = source.iQRModel;
            this._iqrCompress = source.iQRCompress;

            this._qRversion = source.QRversion;
            this._eccLevel = source.EccLevel;

            this._pDF417Model = source.PDF417Model;
            this._pDF417HWratio = source.PDF417HWratio;
            this._pDF417Column = source.PDF417Column;
            this._pDF417Row = source.PDF417Row;
            this._pDF417XYratio = source.PDF417XYratio;
            this._pDF417Ecc = source.PDF417Ecc;

            this._rssModel = source.RssModel;
            this._rssExpColumn = source.RssExpColumn;
            this._rssHeight = source.RssHeight;

            this._barChrGap = source.BarChrGap;
            this._chkDigit = source.ChkDigit;
            this._chrDisplay = source.ChrDisplay;
            this._divDraw = source.DivDraw;
            this._divide2 = source.Divide2;
            this._divide1 = source.Divide1;
            this._divQZone = source.DivQZone;
            this._foreBColor = source.ForeBColor;
            this._foreWColor = source.ForeWColor;
            this._gapAdjust = source.GapAdjust;
            this._inputData = source.InputData;
            // Arrays are reference types, so the copy and the source share the same InputDataA and
            // InputDataB arrays; only the Font is given a separate instance.
            this._inputDataA = source.InputDataA;
            this._inputDataB = source.InputDataB;
            this._inputDataType = source._inputDataType;
            this._mbcsID = source.MbcsID;
            this._mirror = source.Mirror;
            this._nwRatio = source.NwRatio;
            this._optCODE128 = source.OptCODE128;
            this._optEANUPC = source.OptEANUPC;
            this._optITF = source.OptITF;
            this._optSTF = source.OptSTF;
            this._optPLESSEY = source.OptPLESSEY;
            this._quietZone = source.QuietZone;
            this._rotate = source.Rotate;
            // The font is cloned so that the copy holds its own Font object; this throws if the
            // source's Font is null.
            this._font = (System.Drawing.Font)source.Font.Clone();

            this._atMark = source.AtMark;
            this._escapeStr = source.EscapeStr;
            this._dsp2dStr = source.Dsp2dStr;
            this._dspStrSrc = source.DspStrSrc;
            this._dspPString = source.DspPString;
            this._dspWideSel = source.DspWideSel;
            this._dspStrWidth = source.DspStrWidth;
        }


        /// <summary>
        /// Copies the parts.
        /// </summary>
        /// <returns>A duplicate of this object</returns>
        public override EvvoDex.Core.Parts.PartsBase Clone()
        {
            // Goes through the copy constructor, so the clone shares the input byte arrays with
            // this part but holds its own font.
            return new BarcodeAd(this);
        }

        /// <summary>
        /// The current value is 1.1. GetObjectData writes it, and the deserializing constructor
        /// compares against it to decide which keys to read.
        /// </summary>
        public Version CurrentVersion
        {
            get { return new Version(1, 1); }
        }

        /// <summary>
        /// Reads fields by key name, in groups gated by the stored version. A stream below 1.0
        /// supplies nothing for this class. A 1.0 stream has no iQR, input-type or display-string
        /// keys, so those fields keep their initializer values, which are set before any
        /// constructor body runs.
        /// </summary>
        protected BarcodeAd(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // GetValue throws SerializationException if the key is missing, so a stream written
            // without this class's data fails here.
            Version ver = (Version)info.GetValue("BarcodeAd_Version", typeof(Version));
            if (ver >= new Version(1, 0))
            {
                this._throwError = (QRMAKERADLib.enumOnOff)info.GetValue("ThrowError", typeof(QRMAKERADLib.enumOnOff));
                this._autoRedraw = (QRMAKERADLib.enumOnOff)info.GetValue("AutoRedraw", typeof(QRMAKERADLib.enumOnOff));
                this._cellUnit = (EvvoDex.Core.Common.UnitType)info.GetValue("CellUnit", typeof(EvvoDex.Core.Common.UnitType));
                this._codeType = (QRMAKERADLib.enumCodeType)info.GetValue("CodeType", typeof(QRMAKERADLib.enumCodeType));
                this._modelNo = (QRMAKERADLib.enumModelNo)info.GetValue("ModelNo", typeof(QRMAKERADLib.enumModelNo));

                this._barHeight = (double)info.GetValue("BarHeight", typeof(double));
                this._cellPitch = (double)info.GetValue("CellPitch", typeof(double));
                this._cellAdjust = (short)info.GetValue("CellAdjust", typeof(short));

                this._compositeModel = (QRMAKERADLib.enumCompositeModel)info.GetValue("CompositeModel", typeof(QRMAKERADLib.enumCompositeModel));
                this._dmxModel = (enumDmxModel)info.GetValue("DmxModel", typeof(enumDmxModel));
                this._maxiCodeMode = (QRMAKERADLib.enumMaxiCodeMode)info.GetValue("MaxiCodeMode", typeof(QRMAKERADLib.enumMaxiCodeMode));
            }
            // This 1.1 block sits between the two 1.0 blocks; SerializationInfo looks values up by
            // name, so reading order has no effect.
            if (ver >= new Version(1, 1))
            {
                this._iqrModel = (enumDmxModel)info.GetValue("iQRModel", typeof(enumDmxModel));
                this._iqrCompress = (QRMAKERADLib.enumOnOff)info.GetValue("iQRCompress", typeof(QRMAKERADLib.enumOnOff));
            }
            if (ver >= new Version(1, 0))
            {
                this._qRversion = (short)info.GetValue("QRversion", typeof(short));
                this._eccLevel = (enumEccLevel)info.GetValue("EccLevel", typeof(enumEccLevel));

                this._pDF417Model = (QRMAKERADLib.enumPDF417Model)info.GetValue("PDF417Model", typeof(QRMAKERADLib.enumPDF417Model));
                this._pDF417HWratio = (QRMAKERADLib.enumPDF417HWratio)info.GetValue("PDF417HWratio", typeof(QRMAKERADLib.enumPDF417HWratio));
                this._pDF417Column = (short)info.GetValue("PDF417Column", typeof(short));
                this._pDF417Row = (short)info.GetValue("PDF417Row", typeof(short));
                this._pDF417XYratio = (short)info.GetValue("PDF417XYratio", typeof(short));
                this._pDF417Ecc = (QRMAKERADLib.enumPDF417Ecc)info.GetValue("PDF417Ecc", typeof(QRMAKERADLib.enumPDF417Ecc));

                this._rssModel = (QRMAKERADLib.enumRSSModel)info.GetValue("RssModel", typeof(QRMAKERADLib.enumRSSModel));
                this._rssExpColumn = (short)info.GetValue("RssExpColumn", typeof(short));
                this._rssHeight = (short)info.GetValue("RssHeight", typeof(short));

                this._barChrGap = (short)info.GetValue("BarChrGap", typeof(short));
                this._chkDigit = (QRMAKERADLib.enumOnOff)info.GetValue("ChkDigit", typeof(QRMAKERADLib.enumOnOff));
                this._chrDisplay = (QRMAKERADLib.enumChrDisplay)info.GetValue("ChrDisplay", typeof(QRMAKERADLib.enumChrDisplay));
                this._divDraw = (QRMAKERADLib.enumDivDraw)info.GetValue("DivDraw", typeof(QRMAKERADLib.enumDivDraw));
                // Values are restored as stored, without the setter ranges; Divide1 is not
                // rechecked against Divide2, for example.
                this._divide2 = (short)info.GetValue("Divide2", typeof(short));
                this._divide1 = (short)info.GetValue("Divide1", typeof(short));
                this._divQZone = (short)info.GetValue("DivQZone", typeof(short));
                this._foreBColor = (System.Drawing.Color)info.GetValue("ForeBColor", typeof(System.Drawing.Color));
                this._foreWColor = (System.Drawing.Color)info.GetValue("ForeWColor", typeof(System.Drawing.Color));
                this._gapAdjust = (QRMAKERADLib.enumOnOff)info.GetValue("GapAdjust", typeof(QRMAKERADLib.enumOnOff));
                this._inputDataA = (Byte[])info.GetValue("InputDataA", typeof(Byte[]));
                this._inputDataB = (Byte[])info.GetValue("InputDataB", typeof(Byte[]));
                this._inputData = (string)info.GetValue("InputData", typeof(string));
                this._mbcsID = (short)info.GetValue("MbcsID", typeof(short));
                this._mirror = (QRMAKERADLib.enumOnOff)info.GetValue("Mirror", typeof(QRMAKERADLib.enumOnOff));
                this._nwRatio = (float)info.GetValue("NwRatio", typeof(float));
                this._optCODE128 = (QRMAKERADLib.enumOptCODE128)info.GetValue("OptCODE128", typeof(QRMAKERADLib.enumOptCODE128));
                this._optEANUPC = (QRMAKERADLib.enumOptEANUPC)info.GetValue("OptEANUPC", typeof(QRMAKERADLib.enumOptEANUPC));
                this._optITF = (QRMAKERADLib.enumOptITF)info.GetValue("OptITF", typeof(QRMAKERADLib.enumOptITF));
                this._optSTF = (QRMAKERADLib.enumOptSTF)info.GetValue("OptSTF", typeof(QRMAKERADLib.enumOptSTF));
                this._optPLESSEY = (QRMAKERADLib.enumOptPLESSEY)info.GetValue("OptPLESSEY", typeof(QRMAKERADLib.enumOptPLESSEY));
                this._quietZone = (short)info.GetValue("QuietZone", typeof(short));
                this._rotate = (QRMAKERADLib.enumRotate)info.GetValue("Rotate", typeof(QRMAKERADLib.enumRotate));
                this._font = (System.Drawing.Font)info.GetValue("Font", typeof(System.Drawing.Font));
            }
            // For 1.0 streams, _inputDataType keeps its default enum value, which decides which
            // input SetQrMakerParamater sends.
            if (ver >= new Version(1, 1))
            {
                this._inputDataType = (InputDataTypes)info.GetValue("InputDataType", typeof(InputDataTypes));
                
                this._atMark = (QRMAKERADLib.enumOnOff)info.GetValue("AtMark", typeof(QRMAKERADLib.enumOnOff));
                this._escapeStr = (QRMAKERADLib.enumOnOff)info.GetValue("EscapeStr", typeof(QRMAKERADLib.enumOnOff));
                this._dsp2dStr = (QRMAKERADLib.enumOnOff)info.GetValue("Dsp2dStr", typeof(QRMAKERADLib.enumOnOff));
                this._dspStrSrc = (short)info.GetValue("DspStrSrc", typeof(short));
                this._dspPString = (string)info.GetValue("DspPString", typeof(string));
                this._dspWideSel = (short)info.GetValue("DspWideSel", typeof(short));
                this._dspStrWidth = (short)info.GetValue("DspStrWidth", typeof(short));
            }
        }

        /// <summary>
        /// Writes the base data, then this class's version and every setting under the key names
        /// the deserializing constructor reads. A new key here needs a matching read behind a
        /// raised version check there, or reading older streams would throw on the missing key.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("BarcodeAd_Version", this.CurrentVersion);

            info.AddValue("ThrowError", this.ThrowError);
            info.AddValue("AutoRedraw", this.AutoRedraw);
            info.AddValue("CellUnit", this.CellUnit);
            info.AddValue("CodeType", this.CodeType);
            info.AddValue("ModelNo", this.ModelNo);

            info.AddValue("BarHeight", this.BarHeight);
            info.AddValue("CellPitch", this.CellPitch);
            info.AddValue("CellAdjust", this.CellAdjust);
            
            info.AddValue("CompositeModel", this.CompositeModel);
            info.AddValue("DmxModel", this.DmxModel);
            info.AddValue("MaxiCodeMode", this.MaxiCodeMode);

            info.AddValue("iQRModel", this.iQRModel);
            info.AddValue("iQRCompress", this.iQRCompress);

            info.AddValue("QRversion", this.QRversion);
            info.AddValue("EccLevel", this.EccLevel);

            info.AddValue("PDF417Model", this.PDF417Model);
            info.AddValue("PDF417HWratio", this.PDF417HWratio);
            info.AddValue("PDF417Column", this.PDF417Column);
            info.AddValue("PDF417Row", this.PDF417Row);
            info.AddValue("PDF417XYratio", this.PDF417XYratio);
            info.AddValue("PDF417Ecc", this.PDF417Ecc);

            info.AddValue("RssModel", this.RssModel);
            info.AddValue("RssExpColumn", this.RssExpColumn);
            info.AddValue("RssHeight", this.RssHeight);

            info.AddValue("BarChrGap", this.BarChrGap);
            info.AddValue("ChkDigit", this.ChkDigit);
            info.AddValue("ChrDisplay", this.ChrDisplay);
            info.AddValue("DivDraw", this.DivDraw);
            info.AddValue("Divide2", this.Divide2);
            info.AddValue("Divide1", this.Divide1);
            info.AddValue("DivQZone", this.DivQZone);
            info.AddValue("ForeBColor", this.ForeBColor);
            info.AddValue("ForeWColor", this.ForeWColor);
            info.AddValue("GapAdjust", this.GapAdjust);
            info.AddValue("InputData", this.InputData);
            info.AddValue("InputDataA", this.InputDataA);
            info.AddValue("InputDataB", this.InputDataB);
            info.AddValue("MbcsID", this.MbcsID);
            info.AddValue("Mirror", this.Mirror);
            info.AddValue("NwRatio", this.NwRatio);
            info.AddValue("OptCODE128", this.OptCODE128);
            info.AddValue("OptEANUPC", this.OptEANUPC);
            info.AddValue("OptITF", this.OptITF);
            info.AddValue("OptSTF",this.OptSTF);
            info.AddValue("OptPLESSEY", this.OptPLESSEY);
            info.AddValue("QuietZone", this.QuietZone);
            info.AddValue("Rotate", this.Rotate);
            info.AddValue("Font", this.Font);

            // The private field is written because InputDataType has no public getter.
            info.AddValue("InputDataType", this._inputDataType);
                
            info.AddValue("AtMark", this.AtMark);
            info.AddValue("EscapeStr", this.EscapeStr);
            info.AddValue("Dsp2dStr", this.Dsp2dStr);
            info.AddValue("DspStrSrc", this.DspStrSrc);
            info.AddValue("DspPString", this.DspPString);
            info.AddValue("DspWideSel", this.DspWideSel);
            info.AddValue("DspStrWidth", this.DspStrWidth);
        }


        /// <summary>
        /// Sets up the Graphics in pixel space with the part's bounds as the clip, then renders the
        /// symbol under the shared lock. When printing, rendering runs on a separate STA thread
        /// that this thread joins; otherwise it runs inline. Every exception is logged as a warning
        /// and swallowed, and the Graphics state and the drawing session are restored in finally.
        /// </summary>
        public override void Render(object drawingObject)
        {
            // SetQrMakerParamater reads this same singleton later, which is why the printing
            // thread reassigns it.
            Drawing drawing = EvvoDex.Core.Common.Drawing.Instance;

            object obj = null;
            Graphics g = null;
            GraphicsState gState = null;
            try
            {
                EvvoDex.Core.Common.UnitType sourceUnit = this.Unit;
                EvvoDex.Core.Common.UnitType destUnit = drawing.OutputUnit;
                // BeginDraw receives the part's own unit, render matrix and opacity, and it
                // returns the object cast to Graphics below.
                obj = drawing.BeginDraw(drawingObject, sourceUnit, this.RenderMatrix, this.Opacity);

                g = (Graphics)obj;
                // Saving the state here lets finally undo the page unit, transform, clip and
                // quality modes changed below.
                gState = g.Save();

                double dpiX = drawing.DpiX;
                double dpiY = drawing.DpiY;
                Matrix trns = g.Transform;
                // Matrix.Elements returns a copy of the array, so editing it changes nothing until
                // a new Matrix is built from it. Elements 4 and 5 are the X and Y offsets,
                // converted here into pixels at the drawing's DPI, while scale and shear stay as
                // they are.
                float[] trnsElms = trns.Elements;
                trnsElms[4] = System.Convert.ToSingle(UnitTypeConverter.ToValue(dpiX, destUnit, trnsElms[4]));
                trnsElms[5] = System.Convert.ToSingle(UnitTypeConverter.ToValue(dpiY, destUnit, trnsElms[5]));
                Matrix trnsMtx = new Matrix(trnsElms[0], trnsElms[1], trnsElms[2], trnsElms[3], trnsElms[4], trnsElms[5]);
                // The part's bounds are converted from its own unit into pixels at the same DPI,
                // so the clip and the draw location share the pixel space of the new transform.
                EvvoDex.Core.Common.RectD renderingArea = EvvoDex.Core.Common.UnitTypeConverter.ToRect(dpiX, dpiY, sourceUnit, this.Bounds);
                RectangleF area = new RectangleF(
                    System.Convert.ToSingle(renderingArea.X),
                    System.Convert.ToSingle(renderingArea.Y),
                    System.Convert.ToSingle(renderingArea.Width),
                    System.Convert.ToSingle(renderingArea.Height));
                // This must follow the matrix build: the translation elements were converted for
                // pixel units, and the clip is applied in the same pixel space.
                // Under Mono, libgdiplus keeps a clip in page units, so a caller's clip (the page's,
                // in Document.Render) would shrink to pixels here; the part's own clip below stays.
                g.ResetClip();
                g.PageUnit = GraphicsUnit.Pixel;
                g.Transform = trnsMtx;
                g.SetClip(area, CombineMode.Intersect);

                // When printing, the pixel offset mode comes from the drawing settings and
                // interpolation is set to nearest neighbour, so the image is scaled without
                // blending neighbouring pixels.
                if (drawing.IsPrinting)
                {
                    g.PixelOffsetMode = (PixelOffsetMode)EvvoDex.Core.Common.Drawing.Instance.ImagePixelOffsetMode;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                }

                // The lock covers both the threaded and inline paths, and CanDraw uses it too, so
                // control forms are never configured concurrently through this class.
                lock (BarcodeAd.lockObject)
                {
                    RenderThreadParam param = new RenderThreadParam();
                    param.barcodeAd = this;
                    param.drawing = drawing;
                    param.g = g;
                    param.dpiX = dpiX;
                    param.dpiY = dpiY;
                    param.location = renderingArea.Location;
                    if (drawing.IsPrinting)
                    {
                        // 印刷の場合はスレッドで実行
                        System.Threading.Thread th = new System.Threading.Thread(RenderThread);
                        // As a background thread, it does not keep the process alive, but Join
                        // below waits for it anyway.
                        th.IsBackground = true;
                        // Windows Forms controls and hosted COM controls need a single-threaded
                        // apartment, and the apartment must be set before Start.
                        th.SetApartmentState(ApartmentState.STA);
                        th.Priority = System.Threading.ThreadPriority.Highest;
                        th.Start(param);
                        // Join blocks until the worker finishes, so the Graphics stays valid and
                        // the lock stays held for the whole render.
                        th.Join();
                    }
                    else
                    {
                        // 描画はコントロールを表示しないので直接呼び出す
                        RenderSub(param);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed barcode does not stop the
                // caller from drawing other parts.
                EvvoDex.Core.Common.Trace.Core.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
            finally
            {
                // EndDraw runs only when BeginDraw returned an object; if BeginDraw threw, there
                // is no session to end.
                if (obj != null)
                {
                    if (g != null && gState != null)
                    {
                        g.Restore(gState);
                    }
                    drawing.EndDraw();
                }
            }
        }

        /// <summary>
        /// Entry point of the printing thread. It copies the caller's drawing into Drawing.Instance
        /// so that SetQrMakerParamater, which reads Drawing.Instance, sees the same printing state
        /// and DPI on this thread.
        /// </summary>
        static void RenderThread(object param)
        {
            RenderThreadParam p = (RenderThreadParam)param;
            EvvoDex.Core.Common.Drawing.Instance = p.drawing;
            RenderSub(p);
        }

        /// <summary>
        /// Carries everything RenderSub needs, so the same data can be passed directly or, boxed,
        /// through Thread.Start.
        /// </summary>
        private struct RenderThreadParam
        {
            public BarcodeAd barcodeAd;
            public Drawing drawing;
            public Graphics g;
            public double dpiX;
            public double dpiY;
            public PointD location;
        }

        /// <summary>
        /// Builds a new control form, applies the part's settings, has the control write a metafile
        /// to a temporary file, and draws that file at the precomputed pixel location. It returns
        /// quietly when the settings fail and logs any exception itself. This matters on the
        /// printing thread, where an unhandled exception would end the process.
        /// </summary>
        static void RenderSub(RenderThreadParam param)
        {
            try
            {
                using (QRmakerAdForm form = new QRmakerAdForm())
                {
                    AxQRMAKERADLib.AxQRmakerAd AxQRmakerAd = form.AxQRmakerAd;
                    if (param.barcodeAd.SetQrMakerParamater(AxQRmakerAd))
                    {
                        // The control's image width and height are converted through
                        // UnitTypeConverter.ToSize as a pixel size at the drawing's DPI, and the
                        // result is the size the image is drawn at.
                        var size = EvvoDex.Core.Common.UnitTypeConverter.ToSize(
                            param.dpiX, param.dpiY, UnitType.Pixel,
                            new SizeD(AxQRmakerAd.ImageWidth, AxQRmakerAd.ImageHeight));
                        string path = null;
                        try
                        {
                            // GetTempFileName creates an empty file on disk, which the control
                            // then writes into.
                            path = System.IO.Path.GetTempFileName();
					        // Only a positive return value counts as success; otherwise nothing is
					        // drawn, and the temporary file is still deleted in finally.
					        if (AxQRmakerAd.CreateQrMetaFile(0, path, 3) > 0)
					        {
                                // Image.FromFile keeps the file open until the image is disposed,
                                // so this using block must close before finally tries to delete
                                // the file.
                                using (System.Drawing.Image img = System.Drawing.Image.FromFile(path))
                                {
                                    if (param.drawing.IsPrinting)
                                    {
                                        // 印刷の場合、大きさをintに丸める。
                                        // floatを指定するとアンチエイリアスが掛かり
                                        // バーコードの線の太さが不均一になる
                                        param.g.DrawImage(img,
                                            System.Convert.ToInt32(param.location.X),
                                            System.Convert.ToInt32(param.location.Y),
                                            System.Convert.ToInt32(size.Width),
                                            System.Convert.ToInt32(size.Height));
                                    }
                                    else
                                    {
                                        // 印刷目的以外の場合、大きさをintに丸めると
                                        // 端数が切り捨てられて、一部が欠けて切れてしまう。
                                        // floatを使えば（アンチエイリアスはかかってしまうが）
                                        // 全域を出力できる。
                                        param.g.DrawImage(img,
                                            System.Convert.ToSingle(param.location.X),
                                            System.Convert.ToSingle(param.location.Y),
                                            System.Convert.ToSingle(size.Width),
                                            System.Convert.ToSingle(size.Height));
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // path is still null if GetTempFileName threw, and File.Exists returns
                            // false for null, so finally does not throw in that case.
                            if (System.IO.File.Exists(path))
                            {
                                System.IO.File.Delete(path);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                EvvoDex.Core.Common.Trace.Core.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Copies every stored setting onto the control, converting lengths and font size into the
        /// control's integer units, then refreshes it. It returns true only when the control
        /// reports makeSucceeded and, for MicroQR, the input passes the two-line check. Callers
        /// hold the shared lock while this runs.
        /// </summary>
        protected virtual bool SetQrMakerParamater(AxQRMAKERADLib.AxQRmakerAd AxQRmakerAd)
        {
            Drawing drawing = Drawing.Instance;
            
            AxQRmakerAd.ThrowError = this._throwError;
            AxQRmakerAd.AutoRedraw = this._autoRedraw;
            // When printing, the control's CellUnit gets the smaller of the two DPI values,
            // truncated to a short; for example, 600 by 300 gives 300. Otherwise it gets -1.
            AxQRmakerAd.CellUnit = (short)(drawing.IsPrinting ? Math.Min(drawing.DpiX, drawing.DpiY) : -1);
            AxQRmakerAd.CodeType = this._codeType;
            AxQRmakerAd.ModelNo = this._modelNo;

            // BarHeight is converted from the part's cell unit into pixels and rounded half away
            // from zero, so 14.5 becomes 15 rather than the banker's-rounding result of 14.
            AxQRmakerAd.BarHeight = System.Convert.ToInt16(Math.Round(EvvoDex.Core.Common.UnitTypeConverter.ToValue(EvvoDex.Core.Common.UnitType.Pixel, this.CellUnit, this.BarHeight), MidpointRounding.AwayFromZero));
            // The control's CellUnit value is passed as the double argument of the conversion from
            // the part's cell unit, and the result is rounded half away from zero; a pitch that
            // converts to 2.5 becomes 3.
            AxQRmakerAd.CellPitch = System.Convert.ToInt16(Math.Round(EvvoDex.Core.Common.UnitTypeConverter.ToValue(System.Convert.ToDouble(AxQRmakerAd.CellUnit), this.CellUnit, this.CellPitch), MidpointRounding.AwayFromZero));
            AxQRmakerAd.CellAdjust = this.CellAdjust;

            AxQRmakerAd.CompositeModel = this.CompositeModel;
            AxQRmakerAd.DmxModel = this.DmxModel;
            AxQRmakerAd.MaxiCodeMode = MaxiCodeMode;

            AxQRmakerAd.iQRModel = this.iQRModel;
            AxQRmakerAd.iQRCompress = this.iQRCompress;

            AxQRmakerAd.QRversion = this.QRversion;
            AxQRmakerAd.EccLevel = this.EccLevel;

            // PDF417Colum反映前にチェックしておくためAxQRmakerAd.CompositeModelを使用する。
            if (AxQRmakerAd.CodeType == enumCodeType.codeMicroQR && AxQRmakerAd.CompositeModel == enumCompositeModel.pdf417ColumModel && AxQRmakerAd.PDF417Colum == this.PDF417Column)
            {
                // PDF417Colum反映時の変更前後での値が同じだと、変化がなかったとみなされプロパティ変更
                // イベントが発生されないなどの不都合が生じるため、少なくとも一捻り加えて
                // 反映する。
                int val = this.PDF417Column;
                // The value is nudged to a different one before the real assignment below. For
                // example, column 4 is first set to 0, and column 2 to 3, so the later assignment
                // always differs from the control's current value.
                if (val >= 4) val = 0; else val++;
                AxQRmakerAd.PDF417Colum = System.Convert.ToInt16(val);
            }
            // From here on, the PDF417 settings are assigned in this order whether or not the
            // nudge above ran.
            AxQRmakerAd.PDF417Model = this.PDF417Model;
            AxQRmakerAd.PDF417HWratio = this.PDF417HWratio;
            AxQRmakerAd.PDF417Colum = this.PDF417Column;
            AxQRmakerAd.PDF417Row = this.PDF417Row;
            AxQRmakerAd.PDF417XYratio = this.PDF417XYratio;
            AxQRmakerAd.PDF417Ecc = this.PDF417Ecc;

            AxQRmakerAd.RssModel = this.RssModel;
            AxQRmakerAd.RssExpColum = this.RssExpColumn;
            AxQRmakerAd.RssHeight = this.RssHeight;

            AxQRmakerAd.BarChrGap = this.BarChrGap;
            AxQRmakerAd.ChkDigit = this.ChkDigit;
            AxQRmakerAd.ChrDisplay = this.ChrDisplay;
            AxQRmakerAd.DivDraw = this.DivDraw;
            AxQRmakerAd.Divide2 = this.Divide2;
            AxQRmakerAd.Divide1 = this.Divide1;
            AxQRmakerAd.DivQZone = this.DivQZone;
            AxQRmakerAd.ForeBColor = this.ForeBColor;
            AxQRmakerAd.ForeWColor = this.ForeWColor;
            AxQRmakerAd.GapAdjust = this.GapAdjust;

            // Only the selected input member is sent; the other two are left at whatever the new
            // control holds. An enum value outside these three cases sends no input at all.
            switch (this._inputDataType)
            {
                case InputDataTypes.InputData:
                    AxQRmakerAd.InputData = this.InputData;
                    break;
                case InputDataTypes.InputDataA:
                    AxQRmakerAd.InputDataA = this.InputDataA;
                    break;
                case InputDataTypes.InputDataB:
                    AxQRmakerAd.InputDataB = this.InputDataB;
                    break;
            }

            AxQRmakerAd.MbcsID = this.MbcsID;
            AxQRmakerAd.Mirror = this.Mirror;
            AxQRmakerAd.NwRatio = this.NwRatio;
            AxQRmakerAd.OptCODE128 = this.OptCODE128;
            AxQRmakerAd.OptEANUPC = this.OptEANUPC;
            AxQRmakerAd.OptITF = this.OptITF;
            AxQRmakerAd.OptSTF = this.OptSTF;
            AxQRmakerAd.OptPLESSEY = this.OptPLESSEY;
            AxQRmakerAd.QuietZone = this.QuietZone;
            AxQRmakerAd.Rotate = this.Rotate;
            AxQRmakerAd.AtMark = this.AtMark;
            AxQRmakerAd.EscapeStr = this.EscapeStr;
            // The display-string settings and the explicit font name, style and size are sent only
            // when ChrDisplay is dspString; for any other mode the control's own Font property is
            // set instead.
            if (this.ChrDisplay == enumChrDisplay.dspString)
            {
                AxQRmakerAd.Dsp2dStr = this.Dsp2dStr;
                AxQRmakerAd.DspStrSrc = this.DspStrSrc;
                AxQRmakerAd.DspPString = this.DspPString;
                AxQRmakerAd.DspWideSel = this.DspWideSel;
                AxQRmakerAd.DspStrWidth = this.DspStrWidth;
                AxQRmakerAd.FontName = this.Font.Name;

                // Only bold and italic are mapped. Both together take priority, and underline or
                // strikeout is not passed on.
                if (this.Font.Bold && this.Font.Italic)
                    AxQRmakerAd.FontProperty = (short)enumProperty.fontBoldItalic;
                else if (this.Font.Italic)
                    AxQRmakerAd.FontProperty = (short)enumProperty.fontItalic;
                else if (this.Font.Bold)
                    AxQRmakerAd.FontProperty = (short)enumProperty.fontBold;
                else
                    AxQRmakerAd.FontProperty = (short)enumProperty.fontStandard;

                // The point size is converted using the control's CellUnit value and rounded half
                // away from zero, so 10.5 points converts before rounding and a result of 12.5
                // becomes 13.
                AxQRmakerAd.FontSize = System.Convert.ToInt16(Math.Round(EvvoDex.Core.Common.UnitTypeConverter.ToValue(System.Convert.ToDouble(AxQRmakerAd.CellUnit), EvvoDex.Core.Common.UnitType.Point, this.Font.SizeInPoints), MidpointRounding.AwayFromZero));
            }
            else
            {
                ((System.Windows.Forms.Control)AxQRmakerAd).Font = this.Font;
            }
		
            // The refresh has the control apply the new settings before MakeStatus is read below.
            AxQRmakerAd.Refresh();

            // QR.MAKER.Ad.OcxのMicroQRの不具合対策。指定仕様外のデータを入力すると空のイメージを作成しエラーを返さないので強制的にエラーを返すことにした
	        if (AxQRmakerAd.CodeType == enumCodeType.codeMicroQR)
	        {
                // The check reads the string InputData even when a byte-array input is selected.
                // On Windows, "AB\r\nCD" passes, while "AB" gives one piece and "AB\r\nCD\r\n"
                // gives three, so both return false.
                string[] lines = this.InputData.Split(new string[] {System.Environment.NewLine}, StringSplitOptions.None);
                if (lines.Length != 2 || string.IsNullOrEmpty(lines[0]) || string.IsNullOrEmpty(lines[1])) return false;
	        }			
	        // The result comes from the control's own status, so a symbol the control could not
	        // build makes the method return false without an exception.
	        return (AxQRmakerAd.MakeStatus == (short)enumMakeStatus.makeSucceeded);
        }

        /// <summary>
        /// QR, iQR and DataMatrix have a version, which Get_Round_Version clamps.
        /// </summary>
        private bool HasVersion
        {
            // The CodeType, DmxModel, ModelNo and iQRModel setters check this before calling
            // Get_Round_Version, which throws NotSupportedException for any other code type; the
            // QRversion setter calls it without this check.
            get { return this._codeType == enumCodeType.codeQR || this._codeType == enumCodeType.codeiQR || this._codeType == enumCodeType.codeDmX; }
        }

        /// <summary>
        /// Clamps a version into the range of the current code type and model, with 0 as the lower
        /// bound. QR model1 allows up to 14, model2 and micro up to 40, and model1M4 up to 4. iQR
        /// allows 61 for models 14 and 15 and 15 for the micro models. DataMatrix allows 24 for
        /// models 14 and 15 and 6 for the micro models. Any other type or model throws
        /// NotSupportedException.
        /// </summary>
        protected virtual short Get_Round_Version(short version)
        {
            short min = 0;
            short max;
            if (this._codeType == enumCodeType.codeQR)
            {
                if (this._modelNo == enumModelNo.model1)
                {
                    max = 14;
                }
                else if (this._modelNo == enumModelNo.model2)
                {
                    max = 40;
                }
                else if (this._modelNo == enumModelNo.micro)
                {
                    max = 40;
                }
                else if ((this._modelNo == enumModelNo.model1M4))
                {
                    max = 4;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
            else if (this._codeType == enumCodeType.codeiQR)
            {
                if (this._iqrModel == enumDmxModel.dmxModel14)
                {
                    max = 61;
                }
                else if (this._iqrModel == enumDmxModel.dmxModel15)
                {
                    max = 61;
                }
                else if (this._iqrModel == enumDmxModel.dmxModelMicro11)
                {
                    max = 15;
                }
                else if (this._iqrModel == enumDmxModel.dmxModelMicro15)
                {
                    max = 15;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
            else if (this._codeType == enumCodeType.codeDmX)
            {
                if (this._dmxModel == enumDmxModel.dmxModel14)
                {
                    max = 24;
                }
                else if (this._dmxModel == enumDmxModel.dmxModel15)
                {
                    max = 24;
                }
                else if (this._dmxModel == enumDmxModel.dmxModelMicro11)
                {
                    max = 6;
                }
                else if (this._dmxModel == enumDmxModel.dmxModelMicro15)
                {
                    max = 6;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
            else
            {
                throw new System.NotSupportedException();
            }

            // JIS X 0510:2004 6.3.3 ISO/IEC 18004:2000 5.2.1
            if (version < min || version > max)
            {
                // Values outside the range are pulled to the nearer bound. For example, QR model2
                // turns 45 into 40, DataMatrix Micro11 turns 10 into 6, and -3 becomes 0
                // everywhere.
                version = System.Math.Max(min, version);
                version = System.Math.Min(max, version);
                return version;
            }
            return version;
        }

        /// <summary>
        /// Lowers the requested level to the numerically smallest permitted cap and leaves non-QR
        /// code types untouched. It never raises a level, so the EccLevel setter can compare its
        /// result with the input to reject values that are too high.
        /// </summary>
        protected virtual enumEccLevel Get_Valid_EccLevel(enumEccLevel EccLevel)
        {
            // JIS X 0510:2004 5.5.10.1 ISO/IEC 18004:2000 6.5.8 Standard Error Correction Levels
            short ecc = (short)EccLevel;

            if (this._codeType == enumCodeType.codeQR)
            {
                // Every QR level is first capped at eccLevelT's numeric value; model1M4 then adds
                // a cap that depends on the version.
                ecc = System.Math.Min((short)enumEccLevel.eccLevelT, ecc); 
                if (this._modelNo == enumModelNo.model1M4)
                {
                    // Under model1M4, version 1 caps at eccLevelU, versions 2 and 3 at eccLevelL,
                    // and version 4 adds no further cap. Any other version, including 0, falls to
                    // the default cap of eccLevelM.
                    switch (this._qRversion)
                    {
                        case 1:
                            ecc = System.Math.Min((short)enumEccLevel.eccLevelU, ecc); // D.7.1 e.g.1 JIS X 0510:2004 ISO/IEC 18004:2000 D.7.2 Table D.1 
                            break;
                        case 2:
                            ecc = System.Math.Min((short)enumEccLevel.eccLevelL, ecc); // D.7.2 e.g.2 JIS X 0510:2004 ISO/IEC 18004:2000 D.7.2 Table D.1 
                            break;
                        case 3:
                            ecc = System.Math.Min((short)enumEccLevel.eccLevelL, ecc); // D.7.2 e.g.2 JIS X 0510:2004 ISO/IEC 18004:2000 D.7.2 Table D.1 
							break;
                        case 4:
                            break;
                        default:
                            ecc = System.Math.Min((short)enumEccLevel.eccLevelM, ecc); // JIS X 0510:2004 ISO/IEC 18004:2000 D.7.3 Table D.1 
                            break;
                    }
                }
            }
            return (enumEccLevel)ecc;
        }

        /// <summary>
        /// Clamps a PDF417 row count to the range allowed by the current model and column. Both
        /// PDF417Row validation and the re-clamping after column or model changes depend on it.
        /// </summary>
        protected virtual short Get_Round_PDF417_Row(short value)
        {
            // Zero always passes unchanged, which is why the HWratio reset to 0 and the row
            // setter's check both accept it.
            if (value == 0)
                return value;

            // ISO/IEC 24728:2006 A.X.4.2 Table A.3 Example symbol size range
            short min = 3;
            short max = 90;
            if (this._pDF417Model == enumPDF417Model.pdf417CompoA)
            {
                min = 3;
                max = 44;
                // Under composite model A, the minimum row count falls as the column count rises:
                // 1 column needs 11 rows, 2 need 8, 3 need 6 and 4 need 4. Column 0 keeps the
                // minimum of 3.
                switch (this._pDF417Column)
                {
                    case 1:
                        min = 11;
                        break;
                    case 2:
                        min = 8;
                        break;
                    case 3:
                        min = 6;
                        break;
                    case 4:
                        min = 4;
                        break;
                }
            }

            // Out-of-range rows are pulled to the nearer bound. For example, the standard model
            // turns 100 into 90, while composite model A with column 2 turns 5 into 8 and 50 into
            // 44.
            if (value < min || value > max)
            {
                value = System.Math.Max(min, value);
                value = System.Math.Min(max, value);
                return value;
            }
            return value;
        }
    }
}
