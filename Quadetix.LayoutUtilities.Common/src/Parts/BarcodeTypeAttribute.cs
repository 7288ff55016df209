/*
 * Tags a property with one or more barcode code types and supports attribute filtering: two
 * instances match when they share at least one code type.
 */
using System;

using QRMAKERADLib;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    [AttributeUsage(AttributeTargets.Property)]
    public class BarcodeTypeAttribute : Attribute
    {
        private enumCodeType[] _types;

        public enumCodeType[] CodeTypes
        {
            get
            {
                return (_types);
            }
        }

        /// <summary>
        /// The caller's array is stored as given. With no arguments CodeTypes is empty, so Match
        /// always returns false for this instance.
        /// </summary>
        public BarcodeTypeAttribute(params enumCodeType[] types)
        {
            _types = types;
        }

        public BarcodeTypeAttribute(enumCodeType type)
        {
            _types = new enumCodeType[] { type };
        }

        /// <summary>
        /// Compares every pair of types and stops at the first common one. For example, {A, B}
        /// against {B, C} finds B on the second outer pass and returns true. A null argument or an
        /// attribute of another type returns false.
        /// </summary>
        public override bool Match(object obj)
        {
            Boolean bFind = false;
            BarcodeTypeAttribute attr = obj as BarcodeTypeAttribute;
            if (attr != null)
            {
                foreach (enumCodeType type1 in CodeTypes)
                {
                    foreach (enumCodeType type2 in attr.CodeTypes)
                    {
                        if (type2 == type1)
                        {
                            bFind = true;
                            break;
                        }
                    }
                    // Leaves the outer loop as soon as the inner loop has found a match, since one
                    // shared type is enough.
                    if (bFind == true)
                    {
                        break;
                    }
                }
            }
            return (bFind);
        }

    }
}
