// Stand-in for Spire.Xls's Workbook: loads workbook bytes and saves them through NPOI. Protect only records the
// password: no served package can encrypt a workbook, so the saved file has no open password.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace Spire.Xls
{
    public class Workbook : IDisposable
    {
        IWorkbook book;
        string password;
        // Reads the workbook's bytes from where the stream stands.
        public void LoadFromStream(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            bytes.Position = 0;
            book = WorkbookFactory.Create(bytes);
        }
        public void Protect(string password) { this.password = password; }
        public void SaveToFile(string fileName)
        {
            using (var file = File.Create(fileName)) book.Write(file, false);
        }
        public void Dispose() { if (book != null) book.Close(); }
    }
}
