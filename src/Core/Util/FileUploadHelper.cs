/*
 * Stores uploaded files either in S3 through S3Util or in local media folders, choosing a type
 * folder (images, excels, pdfs, pptxs, docs or others) from comma-separated extension lists in app
 * settings. Image uploads are first decoded, turned upright from their orientation tag and
 * re-encoded by ChangeOrientation, then written once per SubPaths entry: as the full image where
 * the entry has no Point, or as a copy scaled by CreateImageThumbFromFile to fit that Point. Large
 * uploads arrive through UploadChunks, which stores each numbered part in a temp.<id> folder under
 * the data library folder; ProcessChunks later joins the parts in numeric order, so every part
 * must be sent before it runs. SaveUploadedFile publishes files already staged locally under temp.
 * or original. names, and ClearTempFiles sweeps such leftovers. The other helpers list a data
 * folder as nested-list HTML, delete files locally or from S3, and define the settings and result
 * types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using Dallanix;
using Core.Util.AWSHelpers;
namespace Core.Util
{
    /// <summary>
    /// Static helpers only; the nested types carry an upload's settings and its outcome.
    /// </summary>
    public class FileUploadHelper
    {

        /// <summary>
        /// Handles every posted file: picks the type folder and media type from the extension,
        /// builds a new random name, writes to S3 and returns one UploadedFileInfo per file in
        /// posted order. Errors from S3Util or image decoding propagate, so a failure mid-loop also
        /// loses the infos of files already sent.
        /// </summary>
        public static List<UploadedFileInfo> UploadFile(HttpFileCollectionBase _files,FileUploadSettings _settings)
        {
            List<UploadedFileInfo> _fileInfos = new List<UploadedFileInfo>();
            // Seeded from a sum of the current date and time parts; the number it yields is only
            // one part of the file name, next to GetRandomFileName.
            Random r = new Random(DateTime.Now.Year + DateTime.Now.DayOfYear + DateTime.Now.Hour +DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);
            #region upload S3 File
            S3Util _s3Util = new S3Util();
            #endregion

            for (int x = 0; x < _files.Count; x++)
            {
                HttpPostedFileBase hpf = _files[x];
                Stream fileStream = hpf.InputStream;
                string file = hpf.FileName;
                UploadedFileInfo _fileInfo = new UploadedFileInfo();
                _fileInfo.MediaType = MediaTypes.Other;

                string _typeFolder = _settings.PathPrefix + @"others/";

                // Extension is the text after the last dot, lowercased; a name with no dot yields
                // the whole name, which matches no list and lands in others/. Lists are split on
                // commas without trimming, so configured entries must have no spaces.
                string extension = file.Split('.').Last().ToLower();
                // The first list containing the extension wins; getMediaType and the S3 DeletFile
                // use the same order, so keep all three in step when adding a type.
                if (ConfigurationManager.GetAppSetting("imageExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"images/";
                    _fileInfo.MediaType = MediaTypes.Image;
                }
                else if (ConfigurationManager.GetAppSetting("excelExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"excels/";
                    _fileInfo.MediaType = MediaTypes.Excel;
                }
                else if (ConfigurationManager.GetAppSetting("pdfExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"pdfs/";
                    _fileInfo.MediaType = MediaTypes.Pdf;
                }
                else if (ConfigurationManager.GetAppSetting("powerpointExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"pptxs/";
                    _fileInfo.MediaType = MediaTypes.PowerPoint;
                }
                else if (ConfigurationManager.GetAppSetting("documentExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"docs/";
                    _fileInfo.MediaType = MediaTypes.Doc;
                }

                // _baseFolder keeps the folder without the development prefix and is used for the
                // returned paths, while _typeFolder becomes the real S3 key prefix.
                string _baseFolder = _typeFolder;
                // In Development the S3 keys go under media-test/, but the returned paths do not
                // include it.
                if (ConfigurationManager.GetAppSetting("Environment") == "Development")
                    _typeFolder = "media-test/" + _typeFolder;

                // New name: GetRandomFileName, underscore, a random int, underscore, the date as
                // day, month and year digits with no padding or separators, then the original
                // extension. The uploaded name survives only in OriginalName.
                _fileInfo.FileName = System.IO.Path.GetRandomFileName() + "_" + r.Next().ToString() + "_" + DateTime.Now.ToString("dMy") + "." + extension;
                _fileInfo.OriginalName = file;

                // Same image test again, so only images are reoriented and scaled; other types are
                // sent as uploaded.
                if (ConfigurationManager.GetAppSetting("imageExtensions").Split(',').Contains(extension))
                {                  
                    // Output format follows the extension, not the content; image extensions
                    // unknown to getImageFormat fall back to Jpeg.
                    var img_format=getImageFormat(file);

                    // Returns the upright image re-encoded in a MemoryStream at position 0; that
                    // one stream feeds every SubPaths entry below.
                    var stream= ChangeOrientation(fileStream, img_format);
                    _settings.SubPaths.ToList().ForEach(p =>
                    {
                        // An entry without Point stores the full upright image under its key; one
                        // with Point stores a copy scaled to fit X by Y, where 0 on either side
                        // means no limit on that side.
                        if (!p.Value.Point.HasValue)
                        {
                            //save original  
                            _s3Util.TransferFile(stream, _typeFolder + p.Key + _fileInfo.FileName);
                        }
                        else
                        {
                            //save others
                            var thumbStream = CreateImageThumbFromFile(stream, img_format,p.Value.Point.Value.X, p.Value.Point.Value.Y,p.Value.Compression);
                            _s3Util.TransferFile(thumbStream, _typeFolder + p.Key + _fileInfo.FileName);
                        }
                    });
                  // Built from MediaDomain, the base folder without media-test/, ThumbPath and the
                  // new name; FilePath gets the same value for images.
                  _fileInfo.ThumbPath = ConfigurationManager.GetAppSetting("MediaDomain") + _baseFolder + _settings.ThumbPath + _fileInfo.FileName;
                    _fileInfo.FilePath = _fileInfo.ThumbPath;
                }
                else
                {   
                    // Non-images skip the thumbs/ key and send the raw upload stream under each
                    // other key.
                    _settings.SubPaths.Where(p => p.Key != "thumbs/").ToList().ForEach(p => {
                        //save original  
                        _s3Util.TransferFile(fileStream, _typeFolder + p.Key + _fileInfo.FileName);
                    });

                    // Non-image FilePath is a bucket-relative key without MediaDomain, and
                    // ThumbPath is a server disk path to a placeholder image.
                    _fileInfo.FilePath = _baseFolder + _fileInfo.FileName;
                    _fileInfo.ThumbPath = HttpContext.Current.Server.MapPath("~/Content/images/none.jpg");
                }

                // Ok is set once every transfer for the file has returned; a failure throws rather
                // than producing an info with Ok false.
                _fileInfo.Ok = true;
                _fileInfos.Add(_fileInfo);

            }
            return _fileInfos;
        }

        /// <summary>
        /// Writes a scaled copy of the image at filename to path, fitting within width by height
        /// without enlarging and keeping the aspect ratio; a zero limit leaves that side free.
        /// Example: 1000x800 with limits 200 and 100 gives 200x160 after the width step, then
        /// 125x100 after the height step.
        /// </summary>
        public static void CreateImageThumbFromFile(string filename, int width, int height, string path,long compression)
        {
            using (var img = System.Drawing.Image.FromFile(filename))
            {
                var oldWidth = img.Width;
                var oldHeight = img.Height;

                float wScale = 0;
                float hScale = 0;
                var newWidth = img.Width;
                var newHeight = img.Height;
                // Width step: wScale is the percentage of width cut away, and the height is cut by
                // the same share.
                if (oldWidth > width && width != 0)
                {
                    newWidth = width;
                    wScale = (((float)oldWidth - width) / oldWidth) * 100;
                    newHeight = (int)(oldHeight - (wScale * oldHeight / 100));
                }
                // Compares the height left by the width step, but rebuilds the width from the
                // original size, so the final size is set by the tighter limit alone.
                if (newHeight > height && height != 0)
                {
                    hScale = (((float)oldHeight - height) / oldHeight) * 100;
                    newHeight = height;
                    newWidth = (int)(oldWidth - (hScale * oldWidth / 100));
                }

                // 32bpp ARGB together with Clear(Transparent) keeps transparent areas for formats
                // that can store them.
                using (var b = new System.Drawing.Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                {
                    // An image that states no resolution reads as 0 under Mono, which SetResolution refuses.
                    if (img.HorizontalResolution > 0 && img.VerticalResolution > 0)
                        b.SetResolution(img.HorizontalResolution, img.VerticalResolution);

                    using (var g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.Transparent);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                        // Draws the whole source rectangle into the new size, which is the actual
                        // resize.
                        g.DrawImage(img, new Rectangle(0, 0, newWidth, newHeight),
                            new Rectangle(0, 0, oldWidth, oldHeight),
                            GraphicsUnit.Pixel);
                        // A nonzero compression is the JPEG quality given to the encoder, so the
                        // output is JPEG whatever the extension of path.
                        if (compression != 0)
                        {
                            var ici = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders().FirstOrDefault(t => t.MimeType == "image/jpeg");

                            var ep = new System.Drawing.Imaging.EncoderParameters();
                            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, compression);

                            b.Save(path, ici, ep);
                        }
                        else
                        {
                            b.Save(path);
                        }

                    }
                }
            }

            }

        /// <summary>
        /// Publishes files already staged under the media folder and returns new infos carrying
        /// only MediaType, paths and Ok; FileName is not copied. With debug compilation on, files
        /// are renamed on local disk; otherwise they are sent to S3 under the same folder layout.
        /// </summary>
        public static List<UploadedFileInfo> SaveUploadedFile(List<UploadedFileInfo> _uploadedInfos, FileUploadSettings _settings)
        {
            List<UploadedFileInfo> _fileInfos = new List<UploadedFileInfo>();
            foreach (UploadedFileInfo _fileInfo in _uploadedInfos)
            {
                string path = "";
                UploadedFileInfo tempFileInfo = new UploadedFileInfo();
                // The debug flag of system.web/compilation, not the Environment setting, chooses
                // between local rename and S3 transfer.
                if (((CompilationSection)(System.Configuration.ConfigurationManager.GetSection(@"system.web/compilation"))).Debug)
                {
                    // Local layout: mapped MediaFolder, then PathPrefix, the type folder and, for
                    // images, the SubPaths key.
                    path = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("MediaFolder")) + _settings.PathPrefix;
                    if (_fileInfo.MediaType == MediaTypes.Image)
                    {
                        path += @"images/";
                        // Each SubPaths key holds its own temp.<name> copy of an image; missing
                        // folders are created and every copy is renamed to the final name.
                        // File.Move throws if a temp copy is missing or the final name already
                        // exists.
                        _settings.SubPaths.ToList().ForEach(p => {
                            tempFileInfo.MediaType = MediaTypes.Image;
                            if (!Directory.Exists(path + p.Key))
                            {
                                Directory.CreateDirectory(path + p.Key);
                            }
                            File.Move(path + p.Key + _fileInfo.TempFileName, path + p.Key + _fileInfo.FileName);
                        }
                        );
                    }
                    else
                    {
                        // Non-images are staged once, as original.<name> in the type folder, not
                        // once per SubPaths key.
                        if (_fileInfo.MediaType == MediaTypes.Other)
                        {
                            path += "others/";
                            tempFileInfo.MediaType = MediaTypes.Other;
                        }
                        else if (_fileInfo.MediaType == MediaTypes.Excel)
                        {
                            path += "excels/";
                            tempFileInfo.MediaType = MediaTypes.Excel;
                        }
                        else if (_fileInfo.MediaType == MediaTypes.Pdf)
                        {
                            path += "pdfs/";
                            tempFileInfo.MediaType = MediaTypes.Pdf;
                        }
                        else if (_fileInfo.MediaType == MediaTypes.PowerPoint)
                        {
                            path += "pptxs/";
                            tempFileInfo.MediaType = MediaTypes.PowerPoint;
                        }
                        else if (_fileInfo.MediaType == MediaTypes.Doc)
                        {
                            path += "docs/";
                            tempFileInfo.MediaType = MediaTypes.Doc;
                        }
                        File.Move(path + _fileInfo.OriginalFileName, path + _fileInfo.FileName);
                    }
                }
                else
                {
                    path = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("MediaFolder")) + _settings.PathPrefix;
                    S3Util _s3Util = new S3Util();
                    // S3 keys mirror the local layout: PathPrefix, type folder, SubPaths key for
                    // images, final name.
                    var _s3Path = _settings.PathPrefix;

                    if (_fileInfo.MediaType == MediaTypes.Image)
                    {
                        path += @"images/";
                        _s3Path += @"images/";
                        tempFileInfo.MediaType = MediaTypes.Image;

                        _settings.SubPaths.ToList().ForEach(p => {
                            // Source is the local temp.<name> copy under each key.
                            _s3Util.TransferFile(path + p.Key + _fileInfo.TempFileName, _s3Path  + p.Key + _fileInfo.FileName);
                        });
                    }
                    else
                    {
                        if (_fileInfo.MediaType == MediaTypes.Other)
                        {
                            path += "others/";
                            tempFileInfo.MediaType = MediaTypes.Other;
                            _s3Path += "others/";
                        }
                        else if (_fileInfo.MediaType == MediaTypes.Excel)
                        {
                            path += "excels/";
                            _s3Path += "excels/";
                            tempFileInfo.MediaType = MediaTypes.Excel;
                        }
                        else if (_fileInfo.MediaType == MediaTypes.Pdf)
                        {
                            path += "pdfs/";
                             tempFileInfo.MediaType = MediaTypes.Pdf;
                            _s3Path += "pdfs/";
                        }
                        else if (_fileInfo.MediaType == MediaTypes.PowerPoint)
                        {
                            path += "pptxs/";
                            tempFileInfo.MediaType = MediaTypes.PowerPoint;
                            _s3Path += "pptxs/";
                        }
                        else if (_fileInfo.MediaType == MediaTypes.Doc)
                        {
                            path += "docs/";
                            tempFileInfo.MediaType = MediaTypes.Doc;
                            _s3Path += "docs/";
                        }

                        // Non-images send the single original.<name> file to the type folder with
                        // no SubPaths key.
                        _s3Util.TransferFile(path + _fileInfo.OriginalFileName, _s3Path + _fileInfo.FileName);
                    }

                }
                // Returned paths are local disk paths in both branches, even when the file went to
                // S3; images get only ThumbPath.
                if (_fileInfo.MediaType == MediaTypes.Image)
                    tempFileInfo.ThumbPath = path + _settings.ThumbPath + _fileInfo.FileName;
                else
                {

                    tempFileInfo.FilePath = path + _fileInfo.FileName;
                    tempFileInfo.ThumbPath = HttpContext.Current.Server.MapPath("~/Content/images/none.jpg");
                }
                tempFileInfo.Ok = true;
                _fileInfos.Add(tempFileInfo);
            }
            return _fileInfos;
        }

        /// <summary>
        /// Deletes files named original.* and temp.* in the media folder under pathPrefix and in
        /// every folder below it. An empty prefix or a missing folder does nothing, so the media
        /// root itself is never swept. Only files are matched; folders with such names stay.
        /// </summary>
        public static void ClearTempFiles(string pathPrefix = "")
        {
            string _mediaFolder = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("MediaFolder"));
            if (pathPrefix != string.Empty && Directory.Exists(_mediaFolder + pathPrefix))
            {
                string full = _mediaFolder + pathPrefix;
                var origFiles = new List<string>(Directory.GetFiles(full, "original.*"));
                origFiles.ForEach(file => { File.Delete(file); });

                var tempFiles = new List<string>(Directory.GetFiles(full, "temp.*"));
                tempFiles.ForEach(file => { File.Delete(file); });
                Directory.GetDirectories(full, "*", SearchOption.AllDirectories).ToList().ForEach(d => {
                    var sTempFiles = new List<string>(Directory.GetFiles(d, "temp.*"));
                    sTempFiles.ForEach(file => { File.Delete(file); });
                    var sOrigFiles = new List<string>(Directory.GetFiles(d, "original.*"));
                    sOrigFiles.ForEach(file => { File.Delete(file); });
                });
            }
        }

        /// <summary>
        /// Stores one part of a chunked upload by writing the whole request body to
        /// DataLibFolder/temp.&lt;uniqueIdentifier&gt;/&lt;chunkNumber&gt;. File.Create replaces a
        /// part with the same number, so a resent chunk overwrites the earlier one.
        /// </summary>
        public static void UploadChunks(HttpContextBase _context,UploadedFileInfo _fileInfo, string uniqueIdentifier, string chunkNumber)
        {
            string newPath = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier + "/" + chunkNumber);
            string chunkFolder = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier);
            // Rejects identifiers or numbers that reach outside their folder: an identifier of a/b
            // makes the chunk folder temp.a/b, whose parent is temp.a rather than the data folder,
            // so it throws.
            if (!IsDirectChild(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder")), chunkFolder) || !IsDirectChild(chunkFolder, newPath))
                throw new ArgumentException("Invalid chunk identifier.");
            // Folder creation comes after the checks, so rejected identifiers leave nothing on
            // disk.
            if (!Directory.Exists(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier)))
            {
                Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier));
            }

            using (FileStream fs = File.Create(newPath))
            {
                _context.Request.InputStream.CopyTo(fs);
            }
        }

        /// <summary>
        /// True when child's parent folder is exactly parent after both are made absolute and
        /// trailing separators trimmed, compared ignoring case; a grandchild or a sibling gives
        /// false. Example: parent data/ and child data/temp.x both reduce to data, so it passes.
        /// </summary>
        private static bool IsDirectChild(string parent, string child)
        {
            string parentFull = Path.GetFullPath(parent).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string childFull = Path.GetFullPath(child).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(Path.GetDirectoryName(childFull), parentFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Joins the parts UploadChunks stored for uniqueIdentifier into DataLibFolder +
        /// temp.&lt;FileName&gt;, then removes the part folder. It must run after every part has
        /// arrived; parts sent later land in a new folder that nothing joins.
        /// </summary>
        public static void ProcessChunks(string uniqueIdentifier, UploadedFileInfo _fileInfo)
        {
            string newPath = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + _fileInfo.TempFileName);
            if (!IsDirectChild(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder")), HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier)))
                throw new ArgumentException("Invalid chunk identifier.");
            // Orders parts by their file name parsed as an int, so 2 comes before 10; a part whose
            // name is not an integer makes int.Parse throw before anything is written.
            var chunks = Directory.GetFiles(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier)).OrderBy(f => int.Parse(f.Split('\\', '/').Last())).ToList();
            foreach (var fileName in chunks)
            {
                // Existence is checked per part, so the first part creates the target and later
                // ones append; a target already present from earlier is appended to, not replaced.
                if (!File.Exists(newPath))
                {
                    using (FileStream fs = File.Create(newPath))
                    {
                        using (var temp_fs = File.OpenRead(fileName))
                        {
                            temp_fs.CopyTo(fs);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Open(newPath, FileMode.Append))
                    {
                        using (var temp_fs = File.OpenRead(fileName))
                        {
                            temp_fs.CopyTo(fs);
                        }
                    }
                }
                // Each part is deleted right after it is copied, so a failure midway leaves the
                // copied parts only inside the target.
                File.Delete(fileName);
            }
            // Recursive delete removes the part folder even if other files remain in it.
            Directory.Delete(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "temp." + uniqueIdentifier), true);
        }

        /// <summary>
        /// Builds the HTML list for one folder of the data library: subfolders first, then files,
        /// each an li whose rel holds the path relative to the library. The special value Initiate
        /// lists the library root.
        /// </summary>
        public static StringBuilder GetMediaFileList(string dir)
        {
            string relativeDir = "";
            if (dir == "Initiate")
            {
                dir = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder"));
            }
            else
            {
                // dir is kept as given to prefix each rel; folder rels end in /, so a client can
                // send one back to open that folder, e.g. a/ lists children as a/b/.
                relativeDir = dir;
                dir = HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder") + "/" + dir);
                // Throws when FileDownloadHelper.IsInsideFolder rejects the mapped folder.
                if (!FileDownloadHelper.IsInsideFolder(HttpContext.Current.Server.MapPath(ConfigurationManager.GetAppSetting("DataLibFolder")), dir))
                    throw new ArgumentException("Invalid directory.");
            }
            DirectoryInfo selectedDirectory = new DirectoryInfo(dir);
            StringBuilder sb = new StringBuilder();
            sb.Append("<ul class=\"jqueryFileTree\" style=\"display: none;\">\n");
            foreach (DirectoryInfo directoryItem in selectedDirectory.GetDirectories())
            {
                sb.Append("\t<li class=\"directory collapsed\"><a href=\"#\" rel=\"" + relativeDir + directoryItem.Name + "/\">" + directoryItem.Name + "</a></li>" + '\n');
            }

            foreach (FileInfo fileItem in selectedDirectory.GetFiles())
            {
                string ext = "";
                // Extension without its dot, lowercased, becomes the css class: .PDF gives
                // ext_pdf, and a file with no extension gets ext_.
                if (fileItem.Extension.Length > 1)
                {
                    ext = fileItem.Extension.Substring(1).ToLower();
                }
                sb.Append("\t<li class=\"file ext_" + ext + "\"><a href=\"#\" rel=\"" + relativeDir + fileItem.Name + "\">" + fileItem.Name + "</a></li>" + '\n');
            }
            sb.Append("</ul>");
            return sb;
        }

        /// <summary>
        /// Maps the virtual path to disk and deletes the file; a missing file is skipped without
        /// error, and IOException goes back to the caller.
        /// </summary>
        public static void DeletFile(string path)
        {
            try
            {
                if (File.Exists(HttpContext.Current.Server.MapPath(path)))
                    File.Delete(HttpContext.Current.Server.MapPath(path));
            }
            catch (IOException iox)
            {
                throw iox;
            }
        }

        /// <summary>
        /// Reads the image, turns it upright from its orientation tag and writes it to _path
        /// through a new Bitmap.
        /// </summary>
        public static void ChangeOrientation(Stream _fileStream,string _path)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(_fileStream))
            {
                foreach (PropertyItem prop in image.PropertyItems)
                {
                    // 0x0112 and 274 are the same id in hex and decimal. Only the first byte of
                    // the value is read: 6 rotates 90 degrees clockwise, 8 rotates 270, 3 rotates
                    // 180, any other value leaves the image; break stops after the first rotation.
                    if (prop.Id == 0x0112 || prop.Id == 5029 || prop.Id == 274)
                    {
                        int value = prop.Value[0];
                        if (value == 6)
                        {
                            image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                            break;
                        }
                        else if (value == 8)
                        {
                            image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                            break;
                        }
                        else if (value == 3)
                        {
                            image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                            break;
                        }
                    }

                }
                using (Bitmap _bitmap = new Bitmap(image))
                {
                    _bitmap.Save(_path);
                }
            }
        }

        /// <summary>
        /// Classifies a name with the same extension lists and order as the uploads; no match, or
        /// no dot at all, gives Other.
        /// </summary>
        public static MediaTypes getMediaType(string filename)
        {
            var _type = MediaTypes.Other;

            string extension = filename.Split('.').Last().ToLower();

            if (ConfigurationManager.GetAppSetting("imageExtensions").Split(',').Contains(extension))
            {
                _type = MediaTypes.Image;
            }
            else if (ConfigurationManager.GetAppSetting("excelExtensions").Split(',').Contains(extension))
            {
                _type = MediaTypes.Excel;
            }
            else if (ConfigurationManager.GetAppSetting("pdfExtensions").Split(',').Contains(extension))
            {
                _type = MediaTypes.Pdf;
            }
            else if (ConfigurationManager.GetAppSetting("powerpointExtensions").Split(',').Contains(extension))
            {
                _type = MediaTypes.PowerPoint;
            }
            else if (ConfigurationManager.GetAppSetting("documentExtensions").Split(',').Contains(extension))
            {
                _type = MediaTypes.Doc;
            }
            return _type;
        }

        /// <summary>
        /// Uploads one stream as fileName and returns its info; same flow as the collection
        /// overload, except keys get no media-test/ prefix, returned paths carry no MediaDomain,
        /// and non-images go to every SubPaths key including thumbs/.
        /// </summary>
        public static UploadedFileInfo UploadFile(Stream fileStream, FileUploadSettings _settings,string fileName,bool isCustomTemp=false)
        {
            Random r = new Random(DateTime.Now.Year + DateTime.Now.DayOfYear + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);

            UploadedFileInfo _fileInfo = new UploadedFileInfo();

            #region upload S3 File
            S3Util _s3Util = new S3Util();
            #endregion

                _fileInfo.MediaType = MediaTypes.Other;
            // isCustomTemp keeps the caller's name unchanged and, for extensions in no list,
            // stores directly under PathPrefix instead of others/; known types still get their
            // type folder.
            string _typeFolder = isCustomTemp ? _settings.PathPrefix : _settings.PathPrefix + @"others/";
            string extension = fileName.Split('.').Last().ToLower();
            if (ConfigurationManager.GetAppSetting("imageExtensions").Split(',').Contains(extension))
            {
                _typeFolder = _settings.PathPrefix + @"images/";
                _fileInfo.MediaType = MediaTypes.Image;
            }
            else if (ConfigurationManager.GetAppSetting("excelExtensions").Split(',').Contains(extension))
            {
                _typeFolder = _settings.PathPrefix + @"excels/";
                _fileInfo.MediaType = MediaTypes.Excel;
            }
            else if (ConfigurationManager.GetAppSetting("pdfExtensions").Split(',').Contains(extension))
            {
                _typeFolder = _settings.PathPrefix + @"pdfs/";
                _fileInfo.MediaType = MediaTypes.Pdf;
            }
            else if (ConfigurationManager.GetAppSetting("powerpointExtensions").Split(',').Contains(extension))
            {
                _typeFolder = _settings.PathPrefix + @"pptxs/";
                _fileInfo.MediaType = MediaTypes.PowerPoint;
            }
            else if (ConfigurationManager.GetAppSetting("documentExtensions").Split(',').Contains(extension))
            {
                _typeFolder = _settings.PathPrefix + @"docs/";
                _fileInfo.MediaType = MediaTypes.Doc;
            }


            _fileInfo.FileName = isCustomTemp?fileName: System.IO.Path.GetRandomFileName() + "_" + r.Next().ToString() + "_" + DateTime.Now.ToString("dMy") + "." + extension;
            _fileInfo.OriginalName = fileName;
            if (ConfigurationManager.GetAppSetting("imageExtensions").Split(',').Contains(extension))
            {
                var img_format = getImageFormat(fileName);
                var stream= ChangeOrientation(fileStream, img_format);
                _settings.SubPaths.ToList().ForEach(p =>
                {
                    if (!p.Value.Point.HasValue)
                    {
                        //save original  
                        _s3Util.TransferFile(stream, _typeFolder + p.Key + _fileInfo.FileName);
                    }
                    else
                    {
                        //save others
                        var thumbStream = CreateImageThumbFromFile(stream, img_format, p.Value.Point.Value.X, p.Value.Point.Value.Y,p.Value.Compression);
                        _s3Util.TransferFile(thumbStream, _typeFolder + p.Key + _fileInfo.FileName);
                    }
                });
                // Images get only ThumbPath here; FilePath stays unset.
                _fileInfo.ThumbPath = _typeFolder + _settings.ThumbPath + _fileInfo.FileName;
            }
            else
            {
                _settings.SubPaths.ToList().ForEach(p => {
                    // The same source stream is handed to TransferFile once per key.
                    _s3Util.TransferFile(fileStream, _typeFolder + p.Key + _fileInfo.FileName);
                });

                _fileInfo.FilePath = _typeFolder + _fileInfo.FileName;
                _fileInfo.ThumbPath = HttpContext.Current.Server.MapPath("~/Content/images/none.jpg");
            }

            _fileInfo.Ok = true;
            return _fileInfo;
        }
        /// <summary>
        /// Decodes the stream, turns it upright as the file overload does, and returns it
        /// re-encoded in imageFormat in a new MemoryStream rewound to 0; the caller owns and
        /// disposes it.
        /// </summary>
        public static MemoryStream ChangeOrientation(Stream _fileStream, ImageFormat imageFormat)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(_fileStream))
            {
                foreach (PropertyItem prop in image.PropertyItems)
                {
                    // Same orientation handling as the file overload.
                    if (prop.Id == 0x0112 || prop.Id == 5029 || prop.Id == 274)
                    {
                        int value = prop.Value[0];
                        if (value == 6)
                        {
                            image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                            break;
                        }
                        else if (value == 8)
                        {
                            image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                            break;
                        }
                        else if (value == 3)
                        {
                            image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                            break;
                        }
                    }

                }
                using (Bitmap _bitmap = new Bitmap(image))
                {
                    // Not wrapped in using, because the stream is returned and must outlive this
                    // method.
                    MemoryStream memoryStream = new MemoryStream();
                    _bitmap.Save(memoryStream, imageFormat);
                    memoryStream.Position = 0;
                    return memoryStream;
                }
            }
        }


        /// <summary>
        /// Stream form of the file-based thumbnail method with the same fit-within sizing; returns
        /// the encoded bitmap in a new MemoryStream owned by the caller.
        /// </summary>
        public static MemoryStream CreateImageThumbFromFile(Stream _fileStream, ImageFormat imageFormat, int width, int height, long compression)
        {
            using (var image = System.Drawing.Image.FromStream(_fileStream))
            {
                var oldWidth = image.Width;
                var oldHeight = image.Height;

                float wScale = 0;
                float hScale = 0;
                var newWidth = image.Width;
                var newHeight = image.Height;
                if (oldWidth > width && width != 0)
                {
                    newWidth = width;
                    wScale = (((float)oldWidth - width) / oldWidth) * 100;
                    newHeight = (int)(oldHeight - (wScale * oldHeight / 100));
                }
                if (newHeight > height && height != 0)
                {
                    hScale = (((float)oldHeight - height) / oldHeight) * 100;
                    newHeight = height;
                    newWidth = (int)(oldWidth - (hScale * oldWidth / 100));
                }

                using (var b = new System.Drawing.Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                {
                    // An image that states no resolution reads as 0 under Mono, which SetResolution refuses.
                    if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                        b.SetResolution(image.HorizontalResolution, image.VerticalResolution);

                    using (var g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.Transparent);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                        g.DrawImage(image, new Rectangle(0, 0, newWidth, newHeight),
                            new Rectangle(0, 0, oldWidth, oldHeight),
                            GraphicsUnit.Pixel);
                        var memoryStream = new MemoryStream();
                        // Nonzero compression forces JPEG with that quality and ignores
                        // imageFormat; zero encodes in imageFormat.
                        if (compression != 0)
                        {
                            var ici = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders().FirstOrDefault(t => t.MimeType == "image/jpeg");

                            var ep = new System.Drawing.Imaging.EncoderParameters();
                            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, compression);

                            b.Save(memoryStream, ici, ep);
                        }
                        else
                        {
                            b.Save(memoryStream, imageFormat);
                        }
                        return memoryStream;
                    }
                }
            }
        }




        /// <summary>
        /// Maps the extension to a GDI+ format for re-encoding; anything unlisted, e.g. tif or
        /// webp, falls back to Jpeg.
        /// </summary>
        private static ImageFormat getImageFormat(string filename)
        {
            ImageFormat returnImageFormat = ImageFormat.Jpeg;
            string extension = filename.Split('.').Last().ToLower().Trim();
            if (new string[] { "jpg", "jpeg" }.Contains(extension))
            {
                returnImageFormat = ImageFormat.Jpeg;
            }
            else if (new string[] { "gif" }.Contains(extension))
            {
                returnImageFormat = ImageFormat.Gif;
            }
            else if (new string[] { "tiff" }.Contains(extension))
            {
                returnImageFormat = ImageFormat.Tiff;
            }
            else if (new string[] { "bmp" }.Contains(extension))
            {
                returnImageFormat = ImageFormat.Bmp;
            }
            else if (new string[] { "png" }.Contains(extension))
            {
                returnImageFormat = ImageFormat.Png;
            }
            return returnImageFormat;
        }

        /// <summary>
        /// Deletes fileName from S3 under every SubPaths key of its type folder, picked by the same
        /// extension lists; keys carry no media-test/ prefix. Only IOException is caught, and it is
        /// rethrown.
        /// </summary>
        public static void DeletFile(FileUploadSettings _settings, string fileName)
        {
            try
            {
                S3Util _s3Util = new S3Util();
                string _typeFolder = _settings.PathPrefix + @"others/";
                string extension = fileName.Split('.').Last().ToLower();
                if (ConfigurationManager.GetAppSetting("imageExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"images/";
                }
                else if (ConfigurationManager.GetAppSetting("excelExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"excels/";
                }
                else if (ConfigurationManager.GetAppSetting("pdfExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"pdfs/";
                }
                else if (ConfigurationManager.GetAppSetting("powerpointExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"pptxs/";
                }
                else if (ConfigurationManager.GetAppSetting("documentExtensions").Split(',').Contains(extension))
                {
                    _typeFolder = _settings.PathPrefix + @"docs/";
                }

                _settings.SubPaths.ToList().ForEach(p =>
                {
                    _s3Util.DeleteFile(_typeFolder + p.Key + fileName);
                }
                );
            }
            catch (IOException iox)
            {
                throw iox;
            }
        }
        /// <summary>
        /// Result of one upload or publish step; the helpers here set Ok only to true.
        /// </summary>
        public class UploadedFileInfo
        {
            public UploadedFileInfo()
            {
                DoRemove = false;
            }
            /// <summary>
            /// Name of a staged image copy, matched by the temp.* sweep in ClearTempFiles and
            /// renamed or sent by SaveUploadedFile.
            /// </summary>
            public string TempFileName
            {
                get
                {
                    return @"temp." + FileName;
                }
            }
            /// <summary>
            /// Name of a staged non-image file, also swept by ClearTempFiles.
            /// </summary>
            public string OriginalFileName
            {
                get
                {
                    return @"original." + FileName;
                }
            }
            public string FileName { get; set; }
            public string ThumbPath { get; set; }
            public string ExcelPath { get; set; }
            public string FilePath { get; set; }
            public string PreviewPath { get; set; }
            public MediaTypes MediaType { get; set; }
            public bool Ok { get; set; }
            public bool DoRemove { get; set; }
            public string OriginalName { get; set; }
        }
        /// <summary>
        /// Output rule for one folder: a null Point stores the full image; otherwise Point.X and
        /// Point.Y are the max width and height, 0 meaning no limit.
        /// </summary>
        public class UploadConfiguration
        {
            public Point? Point { get; set; }
            /// <summary>
            /// JPEG quality given to the encoder; 0 keeps the format chosen from the extension.
            /// </summary>
            public long Compression { get; set; }
        }
        public class FileUploadSettings
        {
            public FileUploadSettings()
            {
                PathPrefix = @"";
                SubPaths = new Dictionary<string, UploadConfiguration>();
            }
            /// <summary>
            /// Keys are folder fragments joined straight into paths, so they need a trailing /, as
            /// in thumbs/; one stored copy is made per key.
            /// </summary>
            public Dictionary<string, UploadConfiguration> SubPaths { get; set; }
            /// <summary>
            /// Put before the type folder in every key and local path; empty by default.
            /// </summary>
            public string PathPrefix { get; set; }
            public bool UploadToMainPath { get; set; }
            /// <summary>
            /// Fragment placed between the type folder and the file name when building ThumbPath.
            /// </summary>
            public string ThumbPath { get; set; }
            public string UserId { get; set; }
        }
    }
}
