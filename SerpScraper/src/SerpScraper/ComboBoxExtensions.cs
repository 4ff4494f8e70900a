/*
 * Extension methods that fill an NSComboBox from a list, wrapping each string as an NSString or
 * each int as an NSNumber.
 */
using System.Collections.Generic;
using MonoMac.ObjCRuntime;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace SerpScraper
{
    public static class ComboBoxExtensions
    {
        public static void AddList(this NSComboBox comboBox, IList<string> items)
        {
            foreach (var item in items)
            {
                comboBox.Add((NSString)item);
            }
                        
            // The string overload also selects the first item and locks the box to the list. The
            // int overload leaves selection and editing to the caller.
            comboBox.SelectItem(0);
            comboBox.Editable = false;
        }

        public static void AddList(this NSComboBox comboBox, IList<int> items)
        {
            foreach (var item in items)
            {
                comboBox.Add((NSNumber)item);
            }            
        }
    }
}
