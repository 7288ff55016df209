/*
 * Wraps an existing PropertyDescriptor, passing value reads, writes, resets, serialization checks
 * and type information through to it. Only the read-only status is held separately. The
 * one-argument constructor copies that status from the wrapped descriptor, while the two-argument
 * constructor lets the caller set it either way.
 */
using System;
using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// PartsPropertyDescriptor クラス。コンポーネントプロパティを定義しています。
    /// </summary>
    public class PartsPropertyDescriptor : PropertyDescriptor
    {
        #region "PropertyDescriptor" メンバ変数定義

        /// <summary>
        /// The wrapped descriptor that every member except IsReadOnly delegates to.
        /// </summary>
        private PropertyDescriptor baseDesc;
        /// <summary>
        /// Set only in the constructors and never re-read from baseDesc afterwards.
        /// </summary>
        private bool _isReadOnly;

        #endregion

        #region "PropertyDescriptor" のコンストラクタ及びデストラクタ部

        /// <summary>
        /// PartsPropertyDescriptor のコンストラクタ。
        /// </summary>
        /// <param name="desc">コンポーネントのプロパティ</param>
        /// <param name="isReadOnly">Readonly 属性</param>
        public PartsPropertyDescriptor(PropertyDescriptor desc, bool isReadOnly)
            : base(desc)
        {
            baseDesc = desc;
            _isReadOnly = isReadOnly;
        }

        /// <summary>
        ///  PartsPropertyDescriptor のコンストラクタ。
        /// </summary>
        /// <param name="desc">コンポーネントのプロパティ</param>
        public PartsPropertyDescriptor(PropertyDescriptor desc)
            : base(desc)
        {
            baseDesc = desc;
            // The wrapped descriptor's flag is read once here.
            _isReadOnly = desc.IsReadOnly;
        }
        #endregion

        public override bool ShouldSerializeValue(object component)
        {
            return baseDesc.ShouldSerializeValue(component);
        }

        public override void SetValue(object component, object value)
        {
            // Forwards even when _isReadOnly is true. The flag changes only what IsReadOnly
            // reports, not whether this call writes the value.
            baseDesc.SetValue(component, value);
        }

        public override void ResetValue(object component)
        {
            baseDesc.ResetValue(component);
        }

        public override object GetValue(object component)
        {
            return baseDesc.GetValue(component);
        }

        public override bool CanResetValue(object component)
        {
            return baseDesc.CanResetValue(component);
        }


        public override Type PropertyType
        {
            get { return baseDesc.PropertyType; }
        }

        public override bool IsReadOnly
        {
            // This is the one member that does not consult baseDesc.
            get { return _isReadOnly; }
        }

        public override Type ComponentType
        {
            get { return baseDesc.ComponentType; }
        }
    }
}
