/*
 * Tags a property with an element type and matches it against another tag, so attribute filtering
 * can pick properties for a given element kind. Single-kind values match only by equality, while
 * group values and any value not listed match when the flag bits overlap.
 */
using System;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ElementTypeAttribute : Attribute
    {
        private ElementTypes _elementType;

        public ElementTypes ElementType
        {
            get
            {
                return (_elementType);
            }
        }

        public ElementTypeAttribute(ElementTypes elementType)
        {
            _elementType = elementType;
        }

        public override bool Match(object obj)
        {
            bool match = false;
            ElementTypeAttribute attr = obj as ElementTypeAttribute;
            if (attr != null)
            {
                // The branch is chosen by this instance's type, not the argument's. So a.Match(b)
                // and b.Match(a) can differ when one is a single kind and the other a group.
                switch (ElementType)
                {
                #region 単一 
                    case ElementTypes.FieldText:
                    case ElementTypes.FieldImage:
                    case ElementTypes.FieldBarcode:
                    case ElementTypes.NumberText:
                    case ElementTypes.NumberBarcode:
                    case ElementTypes.DateText:
                    case ElementTypes.DateBarcode:
                    case ElementTypes.FigureLine:
                    case ElementTypes.FigureRectangle:
                    case ElementTypes.FigureEllipse:
                    case ElementTypes.FigurePolygon:
                    case ElementTypes.FigureArc:
                    case ElementTypes.FigurePolyline:
                    case ElementTypes.FigureFreeLine:
                    case ElementTypes.FigureBezier:
                    case ElementTypes.Group:
                        // Single kinds demand exact equality, so a FieldText tag does not match a
                        // combined value that merely contains FieldText's bits.
                        match = (attr.ElementType == ElementType);
                        break;
                #endregion
                #region 複数
                    case ElementTypes.None:
                    case ElementTypes.Text:
                    case ElementTypes.Image:
                    case ElementTypes.Barcode:
                    case ElementTypes.Fields:
                    case ElementTypes.Numbering:
                    case ElementTypes.Date:
                    case ElementTypes.Figures:
                    default:
                        // The default label also routes any combined value not listed above to
                        // this overlap test, so one shared bit is enough to match.
                        match = ((attr.ElementType & ElementType) != ElementTypes.None);
                        break;
                #endregion
                }
            }
            return (match);
        }
    }
}
