/*
 * Turns one layout page into a printable frame: the page size converted to printer map units, plus
 * a list of parts in print order. When the option carries a positive Dpi, the whole page is
 * rendered into a single PNG image part; otherwise each element host becomes its own text, image
 * or barcode part. PrintManager later walks PartsList in order and maps each part's bounds onto
 * the printer's page-mode area. Cloning copies the size fields and clones every part into a new
 * list.
 */
#region

using Quadetix.LayoutUtilities.Common.Documents;
using EvvoDex.Core;
using EvvoDex.Core.Common;
using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Quadetix.LayoutUtilities.Common.Parts;
using ElementHost = Quadetix.LayoutUtilities.Common.Parts.ElementHost;

#endregion

namespace com.quadetix.sdk.poslayout
{
    internal class PrintFrame : ICloneable
    {
        //==============================
        // Properties
        //==============================
        #region Properties

        public string Name { get; protected set; }
        public int Width { get; protected set; }
        public int Length { get; protected set; }
        public bool Landscape { get; protected set; }
        /// <summary>
        /// Zero means no printable width was given, and the getter then falls back to Width.
        /// </summary>
        private int _printableWidth;

        /// <summary>
        /// Serves as the layout width for landscape mapping in PrintManager and as the image width
        /// in AddFrameImage; e.g. _printableWidth 0 with Width 5800 yields 5800.
        /// </summary>
        public int PrintableWidth
        {
            get
            {
                if (_printableWidth > 0)
                {
                    return _printableWidth;
                }
                return Width;
            }
            protected set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _printableWidth = value;
            }
        }

        #endregion

        #region PartsList

        private List<PartsBase> _partsList = new List<PartsBase>();
        public List<PartsBase> PartsList
        {
            get
            {
                return _partsList;
            }
        }
        #endregion

        //==============================
        // Constructors
        //==============================
        #region Constructors
        protected PrintFrame()
        {
        }

        /// <summary>
        /// Width and Length are stored in map units through option.ToMapMode, so the option's map
        /// mode must be final before a frame is built. Landscape and the printable width are set
        /// before any part is added because AddFrameImage reads both.
        /// </summary>
        public PrintFrame(Page page, PrintOption option)
            : this()
        {
            this.Name = page.Name;
            this.Width = option.ToMapMode(page.Width);
            this.Length = option.ToMapMode(page.Length);
            this.Landscape = page.Landscape;
            this._printableWidth = option.PrintableWidth;

            this.PartsList.Clear();
            if (option.Dpi > 0)
            {
                AddFrameImage(page, option);
            }
            else
            {
                AddFrameParts(page, option);
            }
        }

        /// <summary>
        /// Copy constructor behind Clone; the list is new and each part is added through its own
        /// Clone, so the two frames share no list.
        /// </summary>
        protected PrintFrame(PrintFrame source)
            : this()
        {
            this.Name = source.Name;
            this.Width = source.Width;
            this.Length = source.Length;
            this.Landscape = source.Landscape;
            this._printableWidth = source._printableWidth;

            this.PartsList.Clear();
            foreach (var item in source.PartsList)
            {
                this.PartsList.Add((PartsBase)item.Clone());
            }
        }

        #endregion

        //==============================
        // Methods
        //==============================
        #region Methods
        public virtual object Clone()
        {
            return new PrintFrame(this);
        }

        /// <summary>
        /// Adds one part per element host in host order, which is the order PrintManager prints
        /// them. An element type or barcode type outside the listed cases throws
        /// NotSupportedException, so the constructor fails instead of returning a frame.
        /// </summary>
        protected void AddFrameParts(Page page, PrintOption option)
        {
            foreach (ElementHost elementHost in page.ElementHosts)
            {
                switch (elementHost.ElementType)
                {
                    case ElementTypes.FieldText:
                        this.PartsList.Add(new PartsText(elementHost, option));
                        break;
                    case ElementTypes.FieldImage:
                        this.PartsList.Add(new PartsImage(elementHost, option));
                        break;
                    case ElementTypes.FieldBarcode:
                        switch (elementHost.CodeType)
                        {
                            case BarcodeTypes.QrCode:
                                this.PartsList.Add(new PartsQrcode(elementHost, option));
                                break;
                            case BarcodeTypes.Pdf417:
                                this.PartsList.Add(new PartsPdf417(elementHost, option));
                                break;
                            // All linear symbologies share PartsBarcode; QR Code and PDF417 have
                            // their own part classes.
                            case BarcodeTypes.UpcA:
                            case BarcodeTypes.UpcE:
                            case BarcodeTypes.Ean13:
                            case BarcodeTypes.Ean8:
                            case BarcodeTypes.Code39:
                            case BarcodeTypes.Itf:
                            case BarcodeTypes.Codabar:
                            case BarcodeTypes.Code128:
                            case BarcodeTypes.Ean128:
                                this.PartsList.Add(new PartsBarcode(elementHost, option));
                                break;
                            default:
                                throw new NotSupportedException();
                        }
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Renders the page into one bitmap at option.Dpi and stores it as a single PartsImage
        /// covering the frame. The shared Drawing.Instance gets the requested DPI and half-pixel
        /// offset mode; the finally block puts DPI and offset mode back and clears IsPrinting even
        /// when rendering throws.
        /// </summary>
        protected void AddFrameImage(Page page, PrintOption option)
        {
            var graphics = EvvoDex.Core.Common.Drawing.Instance;
            graphics.IsPrinting = true;
            var oldGraphicsDpiX = graphics.DpiX;
            var oldGraphicsDpiY = graphics.DpiY;
            graphics.DpiX = (double)option.Dpi;
            graphics.DpiY = (double)option.Dpi;
            var oldImagePixelOffsetMode = graphics.ImagePixelOffsetMode;
            graphics.ImagePixelOffsetMode = (int)System.Drawing.Drawing2D.PixelOffsetMode.Half;
            try
            {
                var marginX = option.MarginX;
                var marginY = option.MarginY;
                var frameWidth = this.PrintableWidth;
                var frameLength = this.Length;
                // In landscape the bitmap is built turned: margins and frame dimensions swap, so
                // PrintableWidth 5800 with Length 3000 gives a 3000 by 5800 map-unit image.
                if (this.Landscape)
                {
                    var work = marginX;
                    marginX = marginY;
                    marginY = work;

                    work = frameWidth;
                    frameWidth = frameLength;
                    frameLength = work;
                }

                var imageWidth = option.MapModeToDot(frameWidth);
                var imageHeight = option.MapModeToDot(frameLength);
                // Bitmap rejects zero dimensions, so a zero-sized frame still yields a 1 by 1
                // image.
                imageWidth = Math.Max(imageWidth, 1);
                imageHeight = Math.Max(imageHeight, 1);

                using (Bitmap image = new Bitmap(imageWidth, imageHeight))
                {
                    image.SetResolution((float)graphics.DpiX, (float)graphics.DpiY);

                    using (Graphics g = Graphics.FromImage(image))
                    {
                        var state = g.Save();

                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        // Margins go back from map units to option units through ToValue and are
                        // applied negatively, so page content at the margin lands on the bitmap
                        // origin; e.g. MarginX 300 in map mode 4 becomes 3 and a shift of -3.
                        g.TranslateTransform(-option.ToValue(marginX), -option.ToValue(marginY));
                        page.Render(g);

                        g.Restore(state);
                    }

                    using (var stream = new MemoryStream())
                    {
                        image.Save(stream, ImageFormat.Png);
                        var data = stream.ToArray();
                        // The image part's area is in map units, not dots, using the possibly
                        // swapped dimensions, so PrintManager positions it like any other part.
                        var printArea = new Rectangle(0, 0, frameWidth, frameLength);
                        this.PartsList.Add(new PartsImage(printArea, data, option));
                    }
                }
            }
            finally
            {
                graphics.ImagePixelOffsetMode = oldImagePixelOffsetMode;
                graphics.DpiX = oldGraphicsDpiX;
                graphics.DpiY = oldGraphicsDpiY;
                graphics.IsPrinting = false;
            }
        }
        #endregion
    }
}
