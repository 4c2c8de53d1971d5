// Stand-in for FileSend.exe, the upload program that SolbeTix (Upload of accounts) and DorteRo (custom
// variables, argument CustomDb) start and that is not in this suite: it reads FileSend.ini beside itself
// (the [UploadCustomDb] section when started with CustomDb, else the lines before it), posts the bytes of
// LocalFile to UploadURL and records what came back, one line a start, in FileSend.log beside itself.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace FileSend
{
    class Program
    {
        static int Main(string[] args)
        {
            string here = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            bool custom = args.Length > 0 && string.Equals(args[0], "CustomDb", StringComparison.OrdinalIgnoreCase);
            bool inCustom = false;
            string url = null, file = null;
            foreach (string line in File.ReadAllLines(Path.Combine(here, "FileSend.ini")))
            {
                string text = line.Trim();
                if (text == "[UploadCustomDb]")
                    inCustom = true;
                else if (inCustom == custom && text.StartsWith("UploadURL="))
                    url = text.Substring("UploadURL=".Length);
                else if (inCustom == custom && text.StartsWith("LocalFile="))
                    file = text.Substring("LocalFile=".Length);
            }
            string result;
            try
            {
                // The programs write Windows-style paths; MONO_IOMAP=all (set by start.sh) maps them.
                byte[] content = File.ReadAllBytes(file);
                using (WebClient client = new WebClient())
                {
                    byte[] answer = client.UploadData(url + "?file=" + Uri.EscapeDataString(Path.GetFileName(file.Replace('\\', '/'))), content);
                    result = "sent " + content.Length + " bytes, answer: " + Encoding.UTF8.GetString(answer).Trim();
                }
            }
            catch (Exception e)
            {
                result = "failed: " + e.Message;
            }
            File.AppendAllText(Path.Combine(here, "FileSend.log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} -> {2}: {3}{4}", DateTime.Now, file, url, result, Environment.NewLine));
            return result.StartsWith("sent") ? 0 : 1;
        }
    }
}
