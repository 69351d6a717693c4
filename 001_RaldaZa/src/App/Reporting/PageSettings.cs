/*
 * Holds a page's name, caption, position index and visibility as settable properties.
 */
using System.Data.SQLite;

namespace App.Reporting
{
    class PageSettings
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public int PageIndex { get; set; }
        public bool PageVisible { get; set; }
    }
}
