/*
 * Replaces the shared drawing instance with this subclass and exposes a setter for its output
 * unit.
 */
using EvvoDex.Core.Common;
using EvvoDex.Core.Drawing.Fx20;
using EvvoDex.Core.Parts;

namespace com.quadetix.sdk
{
    class PrintDrawing : EvvoDex.Core.Drawing.Fx20.Drawing
    {
        /// <summary>
        /// Each call overwrites any previously registered instance.
        /// </summary>
        public static void Register(UnitType unit)
        {
            EvvoDex.Core.Common.Drawing.Instance = new PrintDrawing(unit);
        }

        protected PrintDrawing(UnitType unit) : base(unit)
        {
        }

        public void SetOutputUnit(UnitType unit)
        {
            OutputUnit = unit;
        }
    }
}
