/*
 * Builds a pair of Document objects, one marked dtSongShen and one marked dtShenDing, from one or
 * two project files, and saves documents back into a single package file. On load, the dtShenDing
 * copy becomes the main document, and its report scheme is chosen by a fixed condition. On save,
 * the method creates the target directory and opens a truncating file stream. It writes each
 * document into a password-set zip at level 0 and leaves the file stream open when the zip is
 * disposed. It then appends footer info taken from the first document it wrote.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Report.FastReport1;
using HwHp17KdMbb9H16exS3;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.IO;

namespace RaldaZa.QD2013.Model
{
	public class MultDocument
	{
		/// <summary>
		/// Calls Load on fileName twice, once per role. On any exception it returns false, and the
		/// out values may already be partly set: for example, songShenDoc can hold a loaded
		/// document while shenDingDoc is still null.
		/// </summary>
		public static bool GenerateDocumentByM1(string fileName, out Document songShenDoc, out Document shenDingDoc)
		{
			songShenDoc = null;
			shenDingDoc = null;
			try
			{
				ZjgcFileType zjgcFileType = new ZjgcFileType();
				songShenDoc = zjgcFileType.Load<Document>(fileName, new OpenFileParams());
				songShenDoc.DocumentType = DocumentType.dtSongShen;
				shenDingDoc = zjgcFileType.Load<Document>(fileName, new OpenFileParams());
				shenDingDoc.IsMainDocument = true;
				shenDingDoc.DocumentType = DocumentType.dtShenDing;
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				// The condition is a single key/value pair built from two lookups.
				// GetSchemeNameByCondition turns it into the scheme name stored on the main
				// document.
				dictionary.Add(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172554), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230392));
				shenDingDoc.ReportScheme = ReportSchemesHelper.GetSchemeNameByCondition(dictionary);
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Same steps and same failure behaviour as GenerateDocumentByM1, except that each role is
		/// loaded from its own file.
		/// </summary>
		public static bool GenerateDocumentByM2(string ssfileName, string sdfileName, out Document songShenDoc, out Document shenDingDoc)
		{
			songShenDoc = null;
			shenDingDoc = null;
			try
			{
				ZjgcFileType zjgcFileType = new ZjgcFileType();
				songShenDoc = zjgcFileType.Load<Document>(ssfileName, new OpenFileParams());
				songShenDoc.DocumentType = DocumentType.dtSongShen;
				shenDingDoc = zjgcFileType.Load<Document>(sdfileName, new OpenFileParams());
				shenDingDoc.IsMainDocument = true;
				shenDingDoc.DocumentType = DocumentType.dtShenDing;
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172554), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230392));
				shenDingDoc.ReportScheme = ReportSchemesHelper.GetSchemeNameByCondition(dictionary);
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// A bare name such as "out.dat" has an empty directory part and is left alone. Creation
		/// failures are swallowed, so the FileStream open that follows is what reports them.
		/// </summary>
		private static void EnsureDirectory(string fileName)
		{
			try
			{
				string text = Path.GetDirectoryName(fileName);
				if (string.IsNullOrEmpty(text) || Directory.Exists(text))
				{
					return;
				}
				Directory.CreateDirectory(text);
			}
			catch
			{
			}
		}

		private static FileStream CreateFileStream(string fileName)
		{
			// FileMode.Create truncates an existing file. Any early return later in the save path
			// therefore leaves an empty file behind.
			return new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
		}

		public static void SaveToFileByM(string fileName, Document songShenDoc, Document shenDingDoc)
		{
			if (string.IsNullOrEmpty(fileName) || songShenDoc == null || shenDingDoc == null)
			{
				return;
			}
			EnsureDirectory(fileName);
			using (FileStream fileStream = CreateFileStream(fileName))
			{
				SaveToStream(fileStream, songShenDoc, shenDingDoc, new QObjSaveOption
				{
					Compress = true,
					HeadInfo = true
				});
				// FileName is assigned only after SaveToStream returns without throwing.
				shenDingDoc.FileName = fileName;
			}
		}

		private static void SaveToStream(Stream stream, Document songShenDoc, Document shenDingDoc, QObjSaveOption option = null)
		{
			if (stream == null || songShenDoc == null || shenDingDoc == null || option == null)
			{
				return;
			}
			// With Compress false, nothing is written and the freshly created file stays empty.
			if (!option.Compress)
			{
				return;
			}
			WriteCompressed(stream, songShenDoc, shenDingDoc);
			if (option.HeadInfo)
			{
				AppendFooter(stream, shenDingDoc);
			}
		}

		private static void WriteCompressed(Stream stream, Document songShenDoc, Document shenDingDoc)
		{
			// Any write failure is passed on to the caller, and the file may be left
			// partial or empty.
			using (ZipOutputStream zipOutputStream = new ZipOutputStream(stream))
			{
				zipOutputStream.Password = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(55244);
				// Level 0 stores the entries without deflate compression.
				zipOutputStream.SetLevel(0);
				// Keeping the file stream open after the zip is disposed lets AppendFooter write
				// to the same stream afterwards.
				zipOutputStream.IsStreamOwner = false;
				ZipPackWriter zipPackWriter = new ZipPackWriter(zipOutputStream);
				// The main document is written first; it is also the document SaveToStream reads
				// the footer from.
				WriteDocument(zipPackWriter, shenDingDoc);
				WriteDocument(zipPackWriter, songShenDoc);
			}
		}

		public static void SaveToFileByM1(string fileName, Document[] docs)
		{
			if (string.IsNullOrEmpty(fileName) || docs == null || docs.Length == 0)
			{
				return;
			}
			EnsureDirectory(fileName);
			using (FileStream fileStream = CreateFileStream(fileName))
			{
				SaveDocumentsToStream(fileStream, docs, new QObjSaveOption
				{
					Compress = true,
					HeadInfo = true
				});
			}
		}

		private static void SaveDocumentsToStream(Stream stream, Document[] docs, QObjSaveOption option = null)
		{
			if (stream == null || docs == null || docs.Length == 0 || option == null)
			{
				return;
			}
			if (!option.Compress)
			{
				return;
			}
			WriteDocumentsCompressed(stream, docs);
			if (option.HeadInfo)
			{
				// Footer info comes only from docs[0]. If that entry is null, no footer is
				// written, even though later documents were packed.
				AppendFooter(stream, docs[0]);
			}
		}

		private static void WriteDocumentsCompressed(Stream stream, Document[] docs)
		{
			using (ZipOutputStream zipOutputStream = new ZipOutputStream(stream))
			{
				zipOutputStream.Password = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(55244);
				zipOutputStream.SetLevel(0);
				zipOutputStream.IsStreamOwner = false;
				ZipPackWriter zipPackWriter = new ZipPackWriter(zipOutputStream);
				// WriteDocument skips null entries instead of rejecting them, so the package can
				// hold fewer entries than the array.
				foreach (Document document in docs)
				{
					WriteDocument(zipPackWriter, document);
				}
			}
		}

		private static void WriteDocument(ZipPackWriter writer, Document document)
		{
			if (writer == null || document == null)
			{
				return;
			}
			document.WriteToPack(writer);
		}

		/// <summary>
		/// Called after the zip is closed, so the footer lands after the archive's end in the file;
		/// a null document adds nothing.
		/// </summary>
		private static void AppendFooter(Stream stream, Document document)
		{
			if (document == null)
			{
				return;
			}
			string headerInfo = document.GetHeaderInfo();
			QPackageUtils.AppendFooterInfo(stream, headerInfo, document.RcCryptInfo);
		}
	}
}
