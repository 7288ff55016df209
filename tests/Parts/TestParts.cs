/*
 * Concrete parts and the drawing used by the render and frame tests. TextField is a serializable
 * text part that a frame can host as its inner part, ImageField is a concrete image part, and
 * MillimeterDrawing draws in millimetres at 203 dpi with printing switched on.
 */
using System;
using System.Runtime.Serialization;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Core.Parts.Images;
using EvvoDex.Core.Parts.Text;

namespace ReceiptPrint.Tests.Parts
{
    /// <summary>A text part a frame can hold, as 005's FieldText is.</summary>
    [Serializable]
    public class TextField : TextBase, IFrameInternalParts
    {
        public TextField() { }
        protected TextField(TextField source) : base(source) { }
        /// <summary>
        /// The formatter rebuilds TextField through this constructor during the SOAP round trip in
        /// the frame tests.
        /// </summary>
        protected TextField(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override PartsBase Clone() { return new TextField(this); }
        public FrameTypes FrameType { get { return FrameTypes.Text; } }
        /// <summary>
        /// This property is write-only; whatever is assigned becomes the part's Text.
        /// </summary>
        public string Data { set { Text = value; } }
        public bool IsDraw { get { return true; } }
    }

    public class ImageField : ImageBase
    {
        public ImageField() { }
        protected ImageField(ImageField source) : base(source) { }
        public override PartsBase Clone() { return new ImageField(this); }
    }

    /// <summary>The GDI+ drawing with millimetres as output unit and a 203 dpi printer.</summary>
    public class MillimeterDrawing : EvvoDex.Core.Drawing.Fx20.Drawing
    {
        public MillimeterDrawing() : base(UnitType.Millimeter)
        {
            DpiX = 203;
            DpiY = 203;
            IsPrinting = true;
        }
    }
}
