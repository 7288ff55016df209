/*
 * A drawing subclass whose Register installs it as the shared Drawing.Instance, and whose
 * SetOutputUnit lets the document controller change the output unit after a layout is loaded.
 */
namespace Quadetix.LayoutUtilities.Printing {
    internal class PrintingDrawing : EvvoDex.Core.Drawing.Fx20.Drawing {

        public static void
        Register(EvvoDex.Core.Common.UnitType unit) {
            EvvoDex.Core.Common.Drawing.Instance = new PrintingDrawing(unit);
        }

        protected
        PrintingDrawing(EvvoDex.Core.Common.UnitType unit) : base(unit) {
        }

        public void
        SetOutputUnit(EvvoDex.Core.Common.UnitType unit) {
            this.OutputUnit = unit;
        }
    }
}
