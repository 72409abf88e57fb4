/*
 * Locates stored files by appending a folder chosen from the file's media type (pdfs/, excels/,
 * pptxs/, docs/ or images/) to a base path, then fetches them. DownloadFile streams the bytes to
 * the current HTTP response as an attachment, and DownloadFileToByteArray returns them.
 * DownloadFileToTemp saves them under the local media folder, and GetImageFromFile loads them as
 * an Image. The two S3Util methods build keys from PathPrefix, while the others take the base
 * address as a parameter. Types outside the five add no folder, except in DownloadFileToByteArray.
 */
using Core.Util.AWSHelpers;
using Dallanix;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mime;
using System.Web;

namespace Core.Util
{
    public class FileDownloadHelper
    {
        /// <summary>
        /// PathPrefix starts every storage key built by the S3Util methods. Its empty default puts
        /// keys directly at the type folder.
        /// </summary>
        public class FileDownloadSettings
        {
            public string PathPrefix { get; set; } = "";
            public string CompanyName { get; set; } = "";
        }

        /// <summary>
        /// With path "base/", documentType "reports" and fileName "a.pdf", the file is read from
        /// "base/reports/pdfs/a.pdf". FolderName, when not null, takes documentType's place.
        /// </summary>
        public static void DownloadFile(string documentType, string fileName, FileDownloadSettings _setting, string path, string originalFileName = null, string FolderName = null)
        {
            var response = HttpContext.Current.Response;

            path += FolderName != null ? FolderName + "/" : documentType + "/";

            var mediaType = FileUploadHelper.getMediaType(fileName);

            // Unmatched media types leave the response's content type as it was and add no type
            // folder.
            if (mediaType == MediaTypes.Pdf)
            {
                response.ContentType = "application/pdf";
                path += "pdfs/";
            }
            else if (mediaType == MediaTypes.Excel)
            {
                response.ContentType = "application/vnd.ms-excel";
                path += "excels/";
            }
            else if (mediaType == MediaTypes.PowerPoint)
            {
                response.ContentType = "application/x-mspowerpoint";
                path += "pptxs/";
            }
            else if (mediaType == MediaTypes.Doc)
            {
                response.ContentType = "application/octet-stream";
                path += "docs/";
            }
            else if (mediaType == MediaTypes.Image)
            {
                response.ContentType = "application/octet-stream";
                path += "images/";
            }

            ContentDisposition contentDisposition = new ContentDisposition
            {
                FileName = Uri.EscapeDataString(fileName),
                Inline = false
            };

            using (var client = new WebClient())
            {
                var currFileName = fileName;
                // The whole file is held in memory before it is written to the response.
                var databyte = client.DownloadData(path + fileName);

                // originalFileName changes only the name the browser offers. The download itself
                // still uses fileName.
                if (originalFileName != null && originalFileName != string.Empty)
                {
                    currFileName = originalFileName;
                }


                // The filename* parameter carries the name as percent-encoded UTF-8, so clients
                // that read it show non-ASCII names correctly. The filename taken from
                // contentDisposition stays as a fallback.
                response.AddHeader("Content-Disposition", contentDisposition.ToString() + ";filename*=UTF-8''" + Uri.EscapeDataString(currFileName));
                response.BinaryWrite(databyte);
                response.Flush();
                // Response.End stops the request, so code after this call in the caller does not
                // run.
                response.End();
            }
        }

        /// <summary>
        /// For a type outside the five, isCustomTemp picks the key. With PathPrefix "p/", "x.zip"
        /// is read from "p/x.zip" when it is true and from "p/others/x.zip" when it is false.
        /// </summary>
        public static byte[] DownloadFileToByteArray(string fileName, FileDownloadSettings _setting, string originalFileName = null, bool isCustomTemp = false)
        {
            string path = _setting.PathPrefix;

            var mediaType = FileUploadHelper.getMediaType(fileName);

            if (mediaType == MediaTypes.Pdf)
            {
                path += "pdfs/";
            }
            else if (mediaType == MediaTypes.Excel)
            {
                path += "excels/";
            }
            else if (mediaType == MediaTypes.PowerPoint)
            {
                path += "pptxs/";
            }
            else if (mediaType == MediaTypes.Doc)
            {
                path += "docs/";
            }
            else if (mediaType == MediaTypes.Image)
            {
                path += "images/";
            }
            else
            {
                path += isCustomTemp ? string.Empty : "others/";
            }

            var s3Util = new S3Util();
            return s3Util.DownloadFileToByteArray(path + fileName);
        }

        public static void DownloadFileToTemp(FileDownloadSettings _setting, string fileName)
        {
            string path = _setting.PathPrefix;

            var mediaType = FileUploadHelper.getMediaType(fileName);

            if (mediaType == MediaTypes.Pdf)
            {
                path += "pdfs/";
            }
            else if (mediaType == MediaTypes.Excel)
            {
                path += "excels/";
            }
            else if (mediaType == MediaTypes.PowerPoint)
            {
                path += "pptxs/";
            }
            else if (mediaType == MediaTypes.Doc)
            {
                path += "docs/";
            }
            else if (mediaType == MediaTypes.Image)
            {
                path += "images/";
            }


            var s3RelativeKey = Path.Combine(path, fileName);
            // Uses this program's ConfigurationManager, so its InitialConfiguration must already
            // have run and supplied MediaFolder.
            var mediaFolder = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("MediaFolder"));
            var localPath = Path.Combine(mediaFolder, fileName);
            // The check runs before the download, so names that Path.Combine would resolve outside
            // the media folder write nothing and throw. Examples are "..\web.config" and a rooted
            // path.
            if (!IsInsideFolder(mediaFolder, localPath))
            {
                throw new ArgumentException("Invalid file name.", nameof(fileName));
            }

            var s3Util = new S3Util();
            s3Util.DownloadFile(s3RelativeKey, localPath);

        }

        public static Image GetImageFromFile(string fileName, FileDownloadSettings _setting, string path, string originalFileName = null)
        {
            var mediaType = FileUploadHelper.getMediaType(fileName);

            if (mediaType == MediaTypes.Pdf)
            {
                path += "pdfs/";
            }
            else if (mediaType == MediaTypes.Excel)
            {
                path += "excels/";
            }
            else if (mediaType == MediaTypes.PowerPoint)
            {
                path += "pptxs/";
            }
            else if (mediaType == MediaTypes.Doc)
            {
                path += "docs/";
            }
            else if (mediaType == MediaTypes.Image)
            {
                path += "images/";
            }

            return DownloadImage(path + fileName);
        }

        /// <summary>
        /// Treats path as the full address and adds no folder.
        /// </summary>
        public static Image GetImageFromFile(FileDownloadSettings _setting, string path, string originalFileName = null)
        {
            return DownloadImage(path);
        }

        /// <summary>
        /// The trailing separator keeps "C:\media2\a" from matching folder "C:\media". The folder
        /// path itself also returns false, and an empty folder means the current directory.
        /// </summary>
        internal static bool IsInsideFolder(string folder, string candidatePath)
        {
            var baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(candidatePath);
            return fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any failure, in the download or in decoding the image, returns null, so callers must
        /// check for it.
        /// </summary>
        private static Image DownloadImage(string address)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The image reads its stream for as long as it lives, so the stream stays open.
                    return System.Drawing.Image.FromStream(new MemoryStream(client.DownloadData(address)));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
