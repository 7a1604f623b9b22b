// Stands in for the add-ins download site that the Add-Ins Manager (060 frmAddInsInstaller) reads, at
// App.config's AddInsPluginListURL: a GET of that address answers the plug-in list, an XML <Plugins> of
// <Plugin> rows (DisplayName, Details, Version, Size, FileType, FileName, RunAfterInstall, DownloadUrl)
// that the manager reads into a DataSet; a GET of a row's DownloadUrl ({list folder}/{FileName})
// answers the plug-in's zip, which the manager extracts into its Plugins folder. One plug-in is listed:
// SampleAddIn.zip, a folder with a read-me.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace LocalWebServices
{
    public static class AddIns
    {
        const string FileName = "SampleAddIn.zip";

        static Uri url;

        /// <summary>
        /// The plug-in list's address, or null when the settings name none.
        /// </summary>
        public static Uri Url
        {
            get { return url; }
        }

        public static void Read(Dictionary<string, string> settings)
        {
            string address;
            if (settings.TryGetValue("AddInsPluginListURL", out address))
            {
                url = new Uri(address);
            }
        }

        /// <summary>
        /// Answers a GET of the plug-in list or of the plug-in's zip; false when the request is for
        /// another service.
        /// </summary>
        public static bool Answer(HttpListenerContext context)
        {
            Uri request = context.Request.Url;
            if (url == null || context.Request.HttpMethod != "GET" || request.Port != url.Port)
            {
                return false;
            }
            Uri zip = new Uri(url, FileName);
            if (request.AbsolutePath == url.AbsolutePath)
            {
                var list = new XElement("Plugins",
                    new XElement("Plugin",
                        new XElement("DisplayName", "Sample Add-In"),
                        new XElement("Details", "A sample add-in from the local add-ins service"),
                        new XElement("Version", "1.0"),
                        new XElement("Size", "1 KB"),
                        new XElement("FileType", "txt"),
                        new XElement("FileName", FileName),
                        new XElement("RunAfterInstall", "false"),
                        new XElement("DownloadUrl", zip.AbsoluteUri)));
                LocalServices.Respond(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XDocument(list).ToString()));
                return true;
            }
            if (request.AbsolutePath == zip.AbsolutePath)
            {
                LocalServices.Respond(context, 200, "application/zip", Zip());
                return true;
            }
            return false;
        }

        static byte[] Zip()
        {
            using (var stream = new MemoryStream())
            {
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    using (var writer = new StreamWriter(archive.CreateEntry("SampleAddIn/ReadMe.txt").Open(), new UTF8Encoding(false)))
                    {
                        writer.WriteLine("Sample Add-In 1.0, installed by the Add-Ins Manager from the local add-ins service.");
                    }
                }
                return stream.ToArray();
            }
        }

    }
}
