/*
 * Builds HTML table cells for a record detail view: one shows an elongation value formatted to one
 * decimal place, the other shows a localized pass or fail label in green or red. Both wrap their
 * content in a td element with fixed whitespace.
 */
using System;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Localization;

namespace Ics.Stretch.WeixinWeb.Pages.Stretch.Simple.Record
{
    public static class DetailModalCells
    {
        public static IHtmlContent ElongationCell(IFormattable elongation)
        {
            var cell = new HtmlContentBuilder();
            cell.AppendHtml("<td>\r\n                                ");
            // Append, unlike AppendHtml, HTML-encodes the text; a null provider means the current
            // culture is used, so 12.345 becomes 12.3 where the decimal separator is a dot.
            cell.Append(elongation.ToString("0.0", null));
            cell.AppendHtml("\r\n                            </td>");
            return cell;
        }

        public static IHtmlContent QualifiedCell(bool isQualified, IHtmlLocalizer L)
        {
            var cell = new HtmlContentBuilder();
            cell.AppendHtml("<td>\r\n");
            // The two branches differ only in the span's color and the localization key.
            if (isQualified)
            {
                cell.AppendHtml("                                    <span style=\"color:green;\">\r\n                                        ");
                cell.AppendHtml(L["IsQualified_True"]);
                cell.AppendHtml("\r\n                                    </span>\r\n");
            }
            else
            {
                cell.AppendHtml("                                    <span style=\"color:red;\">\r\n                                        ");
                cell.AppendHtml(L["IsQualified_False"]);
                cell.AppendHtml("\r\n                                    </span>\r\n");
            }
            cell.AppendHtml("                            </td>");
            return cell;
        }
    }
}
