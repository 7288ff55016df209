/*
 * Tags a property with figure types and matches another tag when the two share at least one
 * FigureTypes flag bit, so combined values act as groups.
 */
using System;


namespace Quadetix.LayoutUtilities.Common.Parts
{
    [AttributeUsage(AttributeTargets.Property)]
    public class FigureTypeAttribute : Attribute
    {
        private FigureTypes _figureType;

        public FigureTypes FigureType
        {
            get
            {
                return (_figureType);
            }
        }

        public FigureTypeAttribute(FigureTypes type)
        {
            _figureType = type;
        }

        public override bool Match(object obj)
        {
            bool match = false;
            FigureTypeAttribute attr = obj as FigureTypeAttribute;
            if (attr != null)
            {
                // Unlike ElementTypeAttribute, this overlap test is the same in both directions. A
                // null argument or an attribute of another type yields false.
                match = ((attr.FigureType & FigureType) != FigureTypes.None);
            }
            return (match);
        }
    }
}
