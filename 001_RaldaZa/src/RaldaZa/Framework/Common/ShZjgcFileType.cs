/*
 * Loads a saved document from a file or stream and routes it to one of two out parameters by its
 * DocumentType. The path overload unpacks a packed file into a temporary file and reads the main
 * file it yields; otherwise it opens the file itself. Both routes end in the stream overload. That
 * overload can reject packages with too high a version, then parses the Document, marks a
 * dtShenDing document as the main document, and shows a message for unsupported types.
 */
using System;
using System.IO;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using System.Windows.Forms;


namespace RaldaZa.Framework.Common
{
    public sealed class ShZjgcFileType : SyneroFileType
    {
        public void LoadDoc(string file,
            out Document songShenDoc, out Document shenDingDoc,OpenFileParams param)
        {
            // Both outputs start as null, so a type that is neither dtShenDing nor dtSongShen
            // leaves both null for the caller.
            songShenDoc = null;
            shenDingDoc = null;
            if (ZlibUtils.IsMyPackFile(file))
            {
                string tF = Path.GetTempFileName();

                try
                {
                    // If unpacking gives no name or the named file is missing, control falls
                    // through to opening the original file directly.
                    string tMainFile = ZlibUtils.UnPackMyPackFile(file, tF);
                    if (String.IsNullOrEmpty(tMainFile) == false)
                    {
                        if (File.Exists(tMainFile) == true)
                        {
                            using (FileStream tFs = new FileStream(tMainFile, FileMode.Open))
                            {
                                LoadDoc(tFs, out songShenDoc, out shenDingDoc, param);
                                // Returning here still runs the finally block, so the temporary
                                // file is deleted after the stream is closed.
                                return;
                            }
                        }
                    }
                }
                finally
                {
                    File.Delete(tF);
                }
            }

            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                LoadDoc(fs, out songShenDoc, out shenDingDoc, param);
            }
        }

        public void LoadDoc(Stream stream,
            out Document songShenDoc, out Document shenDingDoc,OpenFileParams param)
        {
            songShenDoc = null;
            shenDingDoc = null;
            // When SkipVer is false, a package whose Version value reads higher than "1.0.0" under
            // ToFloat raises FileVerIsHighException before any document is parsed.
            if (param.SkipVer == false)
            {
                QPackInfo aInfo = QPackageUtils.GetPackInfo(stream);
                if (aInfo != null)
                {
                    string aVerStr = aInfo.GetInfoValue("Version");
                    if (aVerStr.ToFloat() > "1.0.0".ToFloat())
                    {
                        throw new FileVerIsHighException("软件版本过低，请更新后再打开！");
                    }
                }
            }
            // Saves the position after the optional package header is read, so the document can be
            // parsed again from the same point.
            long aVer = stream.Position;

            Document aDoc = null;

            aDoc = QObject.FromStream<Document>(stream, "");
            if (aDoc.DocumentType == DocumentType.dtShenDing)
            {
                shenDingDoc = aDoc;

                if (shenDingDoc != null)
                    shenDingDoc.IsMainDocument = true;
            }
            else if (aDoc.DocumentType == DocumentType.dtSongShen)
            {
                songShenDoc = aDoc;
            }
            else if (aDoc.DocumentType == default(DocumentType))
            {
                AppUtils.ShowMsg("文档类型错误！", "提示");
            }
            else if (aDoc.DocumentType == DocumentType.dtYanGong)
            {
                AppUtils.ShowMsg("文档类型错误！", "提示");
            }

            // Rewinds to the saved position and parses the document a second time. The assignments
            // from this second parse overwrite those from the first.
            stream.Position = aVer;//还原Stream

            aDoc = QObject.FromStream<Document>(stream, "");
            if (aDoc.DocumentType == DocumentType.dtShenDing)
            {
                shenDingDoc = aDoc;

                if (shenDingDoc != null)
                    shenDingDoc.IsMainDocument = true;

                return;
            }
            else if (aDoc.DocumentType == DocumentType.dtSongShen)
            {
                songShenDoc = aDoc;
                return;
            }
            else if (aDoc.DocumentType == default(DocumentType))
            {
                AppUtils.ShowMsg("文档类型错误！", "提示");
                return;
            }
            else if (aDoc.DocumentType == DocumentType.dtYanGong)
            {
                AppUtils.ShowMsg("文档类型错误！", "提示");
            }
        }
    }
}
