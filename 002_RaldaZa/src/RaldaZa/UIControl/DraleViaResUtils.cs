/*
 * Loads two animated cursors and a row-indicator bitmap from resources embedded in this assembly.
 * The resource name is this class's namespace plus a file name. Each getter loads its resource on
 * first use and caches it in a static field. If a resource is missing, the getter returns null and
 * leaves the field null, so the next access tries to load it again. Nothing is locked, so
 * concurrent first accesses may each load their own copy.
 */
using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
namespace RaldaZa.UIControl
{
    public static class DraleViaResUtils
    {
        private static Cursor cusor_8014;
        private static Cursor cusor_8010;
        private static System.Drawing.Bitmap rowIndicatorImage;
        public static Cursor Cursor8014 {
              get {
                   // Reading the field once into a local means the value tested and returned is
                   // the same one, even if the field is set again in between.
                   Object tempCursor_8014=cusor_8014;
                   if (tempCursor_8014 == null)
                   {
                        tempCursor_8014 = readCursor(typeof(DraleViaResUtils).Namespace + ".Cursor1.ani");
                        cusor_8014 = (Cursor)tempCursor_8014;
                   }
                   return (Cursor)tempCursor_8014;
              } 
        }

        public static Cursor Cursor8010 {
            get {
                Object tempCursor_8014 = cusor_8010;
                if (tempCursor_8014 == null)
                {
                    tempCursor_8014 = readCursor(typeof(DraleViaResUtils).Namespace + ".Cursor2.ani");
                    cusor_8010 = (Cursor)tempCursor_8014;
                }
                return (Cursor)tempCursor_8014;
            }
        }
        public static System.Drawing.Bitmap RowIndicator
        {
            get
            {
                // Same lazy-load pattern as the cursors, applied to the row-indicator bitmap.
                Object tempCursor_4402 = rowIndicatorImage;
                if (tempCursor_4402 == null)
                {
                    tempCursor_4402 = readImage(typeof(DraleViaResUtils).Namespace + ".RowIndicator.bmp");
                    rowIndicatorImage = (System.Drawing.Bitmap)tempCursor_4402;
                }
                return (System.Drawing.Bitmap)tempCursor_4402;
            }
        }

        private static Stream GetResourceStream(String name)
        {
            return typeof(DraleViaResUtils).Assembly.GetManifestResourceStream(name);
        }

        private static Cursor readCursor(String name)
        {
            using (Stream stream = GetResourceStream(name))
            {
                // A null stream means no embedded resource has that name. The cursor is read while
                // the stream is still open, and the using block then disposes the stream.
                return stream == null ? null : new Cursor(stream);
            }
        }

        private static System.Drawing.Bitmap readImage(String name)
        {
            using (Stream stream = GetResourceStream(name))
            {
                if (stream == null) return null;
                // A Bitmap built from a stream needs that stream open for its whole lifetime.
                // Copying it into a new Bitmap lets both the stream and this source image be
                // disposed here.
                using (System.Drawing.Bitmap source = new System.Drawing.Bitmap(stream))
                {
                    return new System.Drawing.Bitmap(source);
                }
            }
        }

        
    }
}
