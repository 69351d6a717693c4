/*
 * Exports FastReport reports to PDF through one shared exporter setup and handles the result in
 * two ways. The three-argument FillReport keeps a single export in outputStream, which SaveToFile
 * or PrintPdf then writes to a file or prints and releases. The one-argument FillReport appends
 * every page of each export to the PdfSharp document m_OutputDocument, which builds up across
 * calls until Close or Dispose, and AddFoot can stamp page numbers on it. Failures are shown in
 * message boxes and returned as false, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport.Export.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using RaldaZa.Framework.Core.Utils;
using DevExpress.XtraPdfViewer;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public class PdfBinder : IDisposable, IReportBinder
    {
        /// <summary>
        /// Collects the pages imported by Combine across every FillReport(report) call. It is
        /// created in the constructor and set to null by Close or Dispose, so Combine and AddFoot
        /// must not run after either of those.
        /// </summary>
        PdfDocument m_OutputDocument;
        /// <summary>
        /// Holds only the latest single export. SaveToFile and PrintPdf dispose it and set it to
        /// null, so each export can be used once.
        /// </summary>
        Stream outputStream;
        public PdfBinder()
        {
            m_OutputDocument = new PdfDocument();
        }

        /// <summary>
        /// Builds a new exporter on each call: compressed, fonts embedded, printing allowed, JPEG
        /// images at quality 75, and with FastReport's progress display on.
        /// </summary>
        private PDFExport GetPdfExport()
        {
            PDFExport pdfExport = new PDFExport();
            pdfExport.Subject = "";
            pdfExport.Title = "";
            pdfExport.Compressed = true;
            pdfExport.AllowPrint = true;
            pdfExport.EmbeddingFonts = true;
            pdfExport.JpegCompression = true;
            pdfExport.JpegQuality = 75;
            pdfExport.ShowProgress = true;
            return pdfExport;
        }

        /// <summary>
        /// Appends every page of the PDF in stream to the end of m_OutputDocument, in page order.
        /// PdfSharp needs Import mode to take pages from one document into another.
        /// </summary>
        private void Combine(Stream stream)
        {
            // Open the document to import pages from it.
            if (stream.Position > 0)
            {
                stream.Position = 0;
            }
            PdfDocument inputDocument = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
            try
            {
                // Iterate pages
                if (inputDocument.PageCount != 0)
                {
                    for (int idx = 0; idx < inputDocument.PageCount; idx++)
                    {
                        PdfPage page = inputDocument.Pages[idx];
                        // AddPage with a page from another document imports it into the output, so
                        // the input document can be closed in the finally block.
                        m_OutputDocument.AddPage(page);
                    }
                }
                else
                {
                    // A zero-page export adds nothing and only warns the user. Combine still
                    // returns normally, so FillReport(report) reports success.
                    MessageBox.Show("没有可导出的打印页面！");
                }
            }
            finally
            {
                inputDocument.Close();
                inputDocument.Dispose();
                inputDocument = null;
            }
        }

        /// <summary>
        /// With a path, the PDF is written straight to that file and outputStream stays empty. With
        /// null, the PDF goes into outputStream for SaveToFile or PrintPdf. isUse2007 is not read.
        /// </summary>
        public bool FillReport(FastReport.Report report, string localFilePath, bool isUse2007 = false)
        {
            try
            {
                if (report == null)
                {
                    return false;
                }

                // Replaced on every call, so only the most recent export stays pending.
                outputStream = new MemoryTributary();

                PDFExport pdfExport = GetPdfExport();
                if (localFilePath != null)
                {
                    report.Export(pdfExport, localFilePath);
                }
                else
                {
                    report.Export(pdfExport, outputStream);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("PDF输出时发生异常：{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exports into a temporary stream and merges its pages into m_OutputDocument, so repeated
        /// calls bind several reports into one document in call order. Returns true once merged; an
        /// exception shows a message and returns false.
        /// </summary>
        public bool FillReport(FastReport.Report report)
        {
            try
            {
                if (report == null)
                {
                    return false;
                }

                MemoryTributary result = new MemoryTributary();
                try
                {
                    PDFExport pdfExport = GetPdfExport();
                    try
                    {
                        report.Export(pdfExport, result);
                        Combine(result);
                        pdfExport.Clear();
                        pdfExport.Dispose();
                        result.Close();
                        result.Dispose();
                        GC.Collect();
                        return true;
                    }
                    finally
                    {
                        if (pdfExport != null)
                        {
                            ((IDisposable)pdfExport).Dispose();
                        }
                    }
                }
                finally
                {
                    if (result != null)
                    {
                        ((IDisposable)result).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("PDF输出时发生异常：{0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return false;
        }

        /// <summary>
        /// Returns false when no export is pending, because SaveToFile returns false then without
        /// throwing.
        /// </summary>
        public bool Save(string filename)
        {
            try
            {
                return SaveToFile(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("导出的错误类型：{0}{0} 异常：{1}", ex.Message, Environment.NewLine, ex.GetType().ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return false;
        }

        /// <summary>
        /// Creates or overwrites filename with the pending export, then releases outputStream, so
        /// another call returns false until the next FillReport.
        /// </summary>
        public bool SaveToFile(string filename)
        {
            FileStream fileStream = null;
            try
            {
                if (outputStream != null)
                {
                    fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                    // Rewinds so the copy starts at the first byte instead of the position the
                    // export left.
                    outputStream.Seek(0, SeekOrigin.Begin);
                    outputStream.CopyTo(fileStream);
                    outputStream.Dispose();
                    outputStream = null;
                    fileStream.Close();
                    fileStream = null;
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("导出的错误类型：{0}{0} 异常：{1}", ex.Message, Environment.NewLine, ex.GetType().ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return false;
        }

        /// <summary>
        /// Loads the pending export into a DevExpress PdfViewer created without being shown, prints
        /// it, and disposes the stream. Printing and saving both use up the same export, so
        /// whichever runs first wins.
        /// </summary>
        public bool PrintPdf()
        {
            if (outputStream != null)
            {
                outputStream.Seek(0, SeekOrigin.Begin);
            }
            else
            {
                return false;
            }

            PdfViewer pdfViewer = new PdfViewer();
            pdfViewer.LoadDocument(outputStream);
            pdfViewer.Print();
            outputStream.Dispose();
            outputStream = null;
            return true;
        }

        public void Close()
        {
            if (m_OutputDocument != null)
            {
                // Removes pages from last to first so the indexes of the pages still to be removed
                // stay valid.
                for (int num = m_OutputDocument.Pages.Count - 1; num >= 0; num--)
                {
                    PdfPage item = m_OutputDocument.Pages[num];
                    m_OutputDocument.Pages.Remove(item);
                }
                m_OutputDocument.Close();
                m_OutputDocument.Dispose();
                m_OutputDocument = null;
            }
        }

        public void Dispose()
        {
            if (m_OutputDocument != null)
            {
                for (int num = m_OutputDocument.Pages.Count - 1; num >= 0; num--)
                {
                    PdfPage item = m_OutputDocument.Pages[num];
                    m_OutputDocument.Pages.Remove(item);
                    item = null;
                }
                m_OutputDocument.Close();
                m_OutputDocument.Dispose();
                m_OutputDocument = null;
            }
        }
        /// <summary>
        /// Counts the decimal digits of a positive number by dividing by 10 until it reaches zero,
        /// for example 123 → 12 → 1 → 0 gives 3. Zero or a negative number gives 0.
        /// </summary>
        public int length(int num)
        {
            int count;
            for (count = 0; true; count++)
            {
                if (num <= 0)
                {
                    break;
                }

                num = num / 10;
            }

            return count;
        }

        /// <summary>
        /// Draws "page/total" in 10 pt type 15 points above the bottom edge of every page. The
        /// total is read at call time, so call this after all reports are merged; calling it twice
        /// draws the text twice.
        /// </summary>
        public void AddFoot(string cbxPositionText)
        {
            PdfPage page;
            for (int i = 0; i < m_OutputDocument.Pages.Count; i++)
            {
                page = m_OutputDocument.Pages[i];
                XGraphics gra = XGraphics.FromPdfPage(page);
                int x = m_OutputDocument.Pages.Count;
                int w = i + 1;
                string mystr = w + "/" + x;
                double m_foot = 0;
                // The first option puts the text 20 points from the left edge. The second option
                // and any other text centre it less 10 points.
                if (cbxPositionText == "页脚左")
                {
                    m_foot = 20;
                }
                else if (cbxPositionText == "页脚中")
                {
                    m_foot = page.Width.Point / 2 - 10;
                }
                else if (cbxPositionText == "页脚右")
                {
                    // Moves the text left 5 points per digit of both numbers, for example page 3
                    // of 12 on a 595-point-wide page gives 595 − 50 − 10 − 5 = 530.
                    m_foot = page.Width.Point - 50 - length(x) * 5 - length(w) * 5;
                }
                else
                {
                    m_foot = page.Width.Point / 2 - 10;
                }

                gra.DrawString(mystr, new XFont("宋体", 10), XBrushes.Black, m_foot, page.Height.Point - 15);
            }
        }
    }
}
