/*
 * Merges several PDF files into one with iTextSharp. Combine drops paths that do not exist and
 * sizes the output document from page 1 of the first file. CombinePages then copies every page of
 * each file, in list order, through a single PdfCopy writer. The document lives in _oDocument
 * until Release, and a failed merge deletes the partial output file. Errors are appended to a
 * string that Logs() returns and clears.
 */
namespace Report {
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using Report;
    using iTextSharp.text;
    using iTextSharp.text.pdf;

    public class PDF {
        private iTextSharp.text.Document _oDocument = null;
        private string _Logs = null;
        public PDF() {
        }
        public string Logs() {
            string m = _Logs;
            _Logs = "";
            return m;
        }
        /// <summary>
        /// Same one-line "PDF.&lt;name&gt;|&lt;message&gt;" format with CR and LF removed.
        /// </summary>
        private void Logs(string name, Exception e) {
            _Logs += "PDF." + name + "|" + e.Message.Replace("\r", "").Replace("\n", "") + "\n";
        }
        /// <summary>
        /// Returns true only when the last file attempted was fully copied. A file with no pages,
        /// or a page that fails, stops the merge with false. Example: {a.pdf, missing.pdf, b.pdf}
        /// merges a then b, and dist is overwritten by FileMode.Create.
        /// </summary>
        public bool Combine(List<string> src, string dist) {
            bool f = false;
            List<string> v = new List<string>();
            for (int i = 0; i < src.Count; i++) {
                if (File.Exists(src[i])) {
                    v.Add(src[i]);
                }
            }
            if(v.Count > 0) {
                try {
                    // This reader only supplies the first page's size with rotation applied; it is
                    // closed before copying, because CombinePages reopens every file, this one
                    // included.
                    using (PdfReader o = new PdfReader(v[0])) {
                        try {
                            _oDocument = new iTextSharp.text.Document(o.GetPageSizeWithRotation(1));
                            PdfCopy oPdfCopy = new PdfCopy(_oDocument, new FileStream(dist, FileMode.Create));
                            _oDocument.Open();
                            o.Close();
                            o.Dispose();
                            for (int i = 0; i < v.Count; i++) {
                                string c = v[i];
                                if (File.Exists(c)) {
                                    f = true;
                                    if (!CombinePages(oPdfCopy, c)) {
                                        f = false;
                                        break;
                                        
                                    }
                                }
                            }
                            oPdfCopy.Close();
                            oPdfCopy.Dispose();
                        }
                        catch(Exception e) {
                            Logs("Combine", e);
                            f = false;
                        }
                        Release();
                        // Any failure removes the output so that no partial merge is left behind;
                        // errors from the delete are ignored.
                        if(!f) {
                            try {
                                if (File.Exists(dist)) {
                                    File.Delete(dist);
                                }
                            }
                            catch(Exception) {
                            }
                        }
                    }
                }
                catch (Exception e) {
                    Logs("Combine", e);
                }
            }
            return f;
        }
        /// <summary>
        /// Copies pages 1 through NumberOfPages. An exception from the PdfReader constructor is not
        /// caught here and reaches Combine's catch, which marks the merge as failed.
        /// </summary>
        private bool CombinePages(PdfCopy fp, string fname) {
            bool f = false;
            if(File.Exists(fname)) {
                PdfReader o = new PdfReader(fname);
                for (int i = 1; i <= o.NumberOfPages; i++) {
                    try {
                        PdfImportedPage page = fp.GetImportedPage(o, i);
                        fp.AddPage(page);
                        f = true;
                    }
                    catch (Exception e) {
                        Logs("CombinePages", e);
                        f = false;
                        break;
                    }
                }
                o.Close();
                o.Dispose();
            }
            return f;
        }
        /// <summary>
        /// Does nothing when no document is held; errors from closing are ignored, and the field is
        /// cleared either way.
        /// </summary>
        public void Release() {
            if (_oDocument != null) {
                try {
                    _oDocument.Close();
                    _oDocument.Dispose();
                }
                catch (Exception) {
                }
                _oDocument = null;
            }
        }
    }
}
