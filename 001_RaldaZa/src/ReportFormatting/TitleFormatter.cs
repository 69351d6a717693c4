/*
 * Holds heading strings for a report and joins some of them into one delimited line.
 */
using RaldaZa.QD2013.Print;
using FastReport;
using System;

namespace ReportFormatting
{
    class TitleFormatter
    {
        String title;
        String subtitle;
        String code;
        String unit;

        internal string Title { get => title; set => title = value; }
        internal string Subtitle { get => subtitle; set => subtitle = value; }
        internal string Code { get => code; set => code = value; }
        internal string Unit { get => unit; set => unit = value; }

        internal string FormatText()
        {
            // Code, Subtitle and Unit are joined with "||", so A1, Roads and m give A1||Roads||m,
            // and a null value leaves an empty segment.
            return string.Format("{0}||{1}||{2}", Code, Subtitle, Unit);
        }


    }
}
