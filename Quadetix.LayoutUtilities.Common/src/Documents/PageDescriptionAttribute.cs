/*
 * Supplies localized property-grid descriptions for Page properties: the constructor maps each
 * known key (Name, IsDefault, Locked, Printable, PageName, PartsName, Keyword, Width, Length,
 * Landscape) to a resource string and stores it in DescriptionValue.
 */
using System;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	/// <summary>
	/// 属性説明
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PageDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		/// <summary>
		/// 属性説明のコンストラクタ
		/// </summary>
		public PageDescriptionAttribute(string description)
			:
			base(description)
		{
			#region 説明の使用言語
			// The key given in the attribute selects the resource text, so a key must exactly
			// match one of the cases below to be localized.
			switch (description)
			{
				// 「名称」
				case "Name":
					base.DescriptionValue = Properties.Resources.PageDescription_Name;
					break;

				// 「初期設定での指定」
				case "IsDefault":
					base.DescriptionValue = Properties.Resources.PageDescription_IsDefault;
					break;

				// 「ロック状態」
				case "Locked":
					base.DescriptionValue = Properties.Resources.PageDescription_Locked;
					break;

				// 「印刷可能」
				case "Printable":
					base.DescriptionValue = Properties.Resources.PageDescription_Printable;
					break;

				// 「枠の名称」
				case "PageName":
					base.DescriptionValue = Properties.Resources.PageDescription_PageName;
					break;

				// 「部品名称」
				case "PartsName":
					base.DescriptionValue = Properties.Resources.PageDescription_PartsName;
					break;

				// 「キーワード」
				case "Keyword":
					base.DescriptionValue = Properties.Resources.PageDescription_Keyword;
					break;

				// 「幅」
				case "Width":
					base.DescriptionValue = Properties.Resources.PageDescription_Width;
					break;

				// 「長さ」
				case "Length":
					base.DescriptionValue = Properties.Resources.PageDescription_Length;
					break;

				// 「横方向印刷」
				case "Landscape":
					base.DescriptionValue = Properties.Resources.PageDescription_Landscape;
					break;

				// An unknown key keeps the text passed to the base constructor as the description.
				default:
					break;
			}
			#endregion
		}
	}
}
