/*
 * Helpers for AppKit text controls: splitting their text into non-empty lines, and rendering HTML
 * in a text field using that field's own font.
 */
using System;
using MonoMac.ObjCRuntime;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;
using SimpleSerpScraper;

namespace SerpScraper
{
    public static class TextViewExtensions
    {
        public static string[] Lines(this NSTextView textView)
        {
            // Splits only on '\n' and drops empty entries, so blank lines disappear, while a '\r'
            // from CRLF text stays at the end of its line.
            return textView.Value.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] Lines(this NSTextField textField)
        {
            return textField.StringValue.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
        }

        public static void SetHtml(this NSTextField textField, string html)
        {
            var font = textField.Font;
            // Wrapping the HTML in a span that carries the field's font name and point size makes
            // the rendered text match the field's font.
            var stylizedHtml = string.Format("<span style=\"font-family:'{0}';font-size:{1}px;\">{2}</span>", font.FontName, font.PointSize, html);
            var data = (NSData)stylizedHtml;
            NSUrl baseURL = new NSUrl("#");
            NSDictionary documentAttrs;
            var attString = new NSAttributedString(data, baseURL, out documentAttrs);
            textField.AttributedStringValue = attString;
            textField.Selectable = true;
            textField.AllowsEditingTextAttributes = true;
        }
    }
}
