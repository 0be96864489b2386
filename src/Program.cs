/*
 * Converts a text file from gb18030 to UTF-8: Main requires exactly two arguments, source and
 * destination paths, then gbk2utf8 decodes the source as gb18030 and writes that text out as
 * UTF-8.
 */
using System;

namespace gbk2utf8
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                // Any argument count other than two stops here, before either file is opened.
                throw new Exception("参数1：srcPath 要转换的文件路径 参数2：desPath 目标文件路径");
            }
            gbk2utf8(args[0], args[1]);
        }
        private static void gbk2utf8(string srcPath, string desPath)
        {
            string text = System.IO.File.ReadAllText(srcPath, GBKEncoding());
            // This round trip through gb18030 and UTF-8 bytes gives back the same text read on
            // line 18, so s equals text.
            string s = Utf8Encoding().GetString(System.Text.Encoding.Convert(GBKEncoding(), Utf8Encoding(), GBKEncoding().GetBytes(text)));
            System.IO.File.WriteAllText(desPath, s, Utf8Encoding());
        }
        private static System.Text.Encoding GBKEncoding()
        {
            // Registering must precede GetEncoding, because .NET Core has no built-in gb18030
            // encoding.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            return System.Text.Encoding.GetEncoding("gb18030");
        }
        private static System.Text.Encoding Utf8Encoding()
        {
            return System.Text.Encoding.GetEncoding("utf-8");
        }
    }
}
