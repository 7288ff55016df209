/*
 * Supplies localized property-grid categories for Page properties: "Size" and "Search" are
 * replaced with resource strings, and every other category keeps the base lookup result.
 */
using System;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	/// <summary>
	/// 属性カテゴリ
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PageCategoryAttribute : System.ComponentModel.CategoryAttribute
	{
		/// <summary>
		/// 属性カテゴリのコンストラクタ
		/// </summary>
		public PageCategoryAttribute(string category)
			:
			base(category)
		{
		}

		/// <summary>
		/// カテゴリオーバーライド
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			string str = base.GetLocalizedString(value);
			#region カテゴリの使用言語
			// Any other value, such as "Design" or "Default", keeps the string from the base
			// lookup.
			switch (value)
			{
				// 「サイズ」
				case "Size":
					str = Properties.Resources.PageCategory_Size;
					break;

				// 「検索」
				case "Search":
					str = Properties.Resources.PageCategory_Search;
					break;
			}
			#endregion
			return str;
		}
	}
}
