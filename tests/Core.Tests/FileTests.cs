/*
 * Runs the upload and download helpers end to end. Most jobs run inside a hosted ASP.NET site,
 * load its web.config settings, and check the results in the core-tests bucket or in the site's
 * Media and DataLib folders. Private helpers build the inputs: solid JPEGs, a TIFF carrying an
 * orientation value, and multipart request bodies. A second S3 client reads the stored objects
 * back and writes the objects that the download tests fetch. Several tests share one upload layout
 * from Settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Amazon;
using Amazon.S3;
using Core.Util;
using Dallanix;
using Xunit;
using static Core.Util.FileUploadHelper;
using ConfigurationManager = Core.Util.ConfigurationManager;

namespace Core.Tests
{
    /// <summary>
    /// The file jobs, each run inside a request of a hosted ASP.NET site, against S3 on moto_server.
    /// </summary>
    public class FileTests
    {
        /// <summary>
        /// A short PDF header followed by text, compared byte for byte after each round trip.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 test document");

        /// <summary>
        /// Builds a new client on each use. Path style matches S3Util, and region and endpoint come
        /// from the SDK's environment settings, so this client reads the same bucket that the
        /// helpers write to.
        /// </summary>
        private static IAmazonS3 S3 => new AmazonS3Client(new AmazonS3Config { ForcePathStyle = true });

        /// <summary>
        /// Under path style an object's URL is this endpoint, then the bucket, then the key, and
        /// the tests build their download URLs that way.
        /// </summary>
        private static string Endpoint => Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL");

        /// <summary>
        /// Loads the site's web.config settings and makes sure the bucket is there.
        /// </summary>
        private static void Load()
        {
            // true loads the site's web.config settings. The bucket is created only when the list
            // lacks it, and a null Buckets list counts as lacking it.
            ConfigurationManager.InitialConfiguration(true, RegionEndpoint.USEast1, null, null);
            if (!(S3.ListBuckets().Buckets?.Any(b => b.BucketName == "core-tests") ?? false))
                S3.PutBucket("core-tests");
        }

        private static byte[] Get(string key)
        {
            using (var response = S3.GetObject("core-tests", key))
            using (var memory = new MemoryStream())
            {
                response.ResponseStream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private static void Put(string key, byte[] data)
        {
            // Makes the object publicly readable, so a helper that is given a plain URL can fetch
            // it.
            S3.PutObject(new Amazon.S3.Model.PutObjectRequest { BucketName = "core-tests", Key = key, InputStream = new MemoryStream(data), CannedACL = S3CannedACL.PublicRead });
        }

        private static Size SizeOf(byte[] image)
        {
            // Gives the decoded pixel size, which is what the size assertions compare.
            using (var read = Image.FromStream(new MemoryStream(image))) return read.Size;
        }

        private static byte[] Jpeg(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var memory = new MemoryStream())
            {
                // Fills the bitmap with one colour before encoding, so the only property the tests
                // depend on is the width and height.
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(memory, ImageFormat.Jpeg);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// A TIFF whose orientation tag is 6. Mono's image reader takes the tag from a TIFF stream,
        /// though not a JPEG's EXIF from a stream.
        /// </summary>
        private static byte[] TiffTurned(int width, int height)
        {
            var memory = new MemoryStream();
            new Bitmap(width, height).Save(memory, ImageFormat.Tiff);
            var tiff = memory.ToArray();
            // Following the TIFF layout, the four bytes at offset 4 hold the offset of the first
            // image directory.
            int ifd = BitConverter.ToInt32(tiff, 4);
            // The directory opens with a two-byte entry count, followed by 12-byte entries that
            // each start with a two-byte tag id. For the entry with tag 0x0112, the byte at offset
            // 8 is the start of its value field, so writing 6 there sets the tag's value to 6.
            for (int i = 0, entry = ifd + 2; i < BitConverter.ToInt16(tiff, ifd); i++, entry += 12)
                if (BitConverter.ToUInt16(tiff, entry) == 0x0112) tiff[entry + 8] = 6;
            return tiff;
        }

        private static FileUploadSettings Settings()
        {
            var settings = new FileUploadSettings { PathPrefix = "company1/", ThumbPath = "thumbs/" };
            // SubPaths keys are folders under each media folder: "" holds the file as sent,
            // thumbs/ fits within 100 by 100, and medium/ fits within 200 by 200 at compression
            // 80.
            settings.SubPaths.Add("", new UploadConfiguration());
            settings.SubPaths.Add("thumbs/", new UploadConfiguration { Point = new Point(100, 100) });
            settings.SubPaths.Add("medium/", new UploadConfiguration { Point = new Point(200, 200), Compression = 80 });
            return settings;
        }

        [Fact]
        public void UploadFilePutsPostedFilesInTheirMediaFolders()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                var body = new MemoryStream();
                // The PDF sits between two images, so the last assertion can check that a
                // non-image in the middle does not stop the later image from getting its
                // thumbnail.
                foreach (var (name, data) in new[] { ("photo.jpg", Jpeg(400, 300)), ("report.pdf", Pdf), ("later.jpg", Jpeg(400, 300)) })
                {
                    // Each part is the boundary line, its headers, a blank line, the data and a
                    // CRLF; every part uses the field name files.
                    var head = Encoding.ASCII.GetBytes("--XyZ\r\nContent-Disposition: form-data; name=\"files\"; filename=\"" + name + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    body.Write(head, 0, head.Length);
                    body.Write(data, 0, data.Length);
                    body.Write(Encoding.ASCII.GetBytes("\r\n"), 0, 2);
                }
                // Closes the body with the boundary and two dashes: "--XyZ--\r\n" is 2 + 3 + 2 + 2
                // = 9 bytes.
                body.Write(Encoding.ASCII.GetBytes("--XyZ--\r\n"), 0, 9);
                // Because the body is not empty, TestRequest reports a POST, and ASP.NET splits
                // the parts into Request.Files using boundary XyZ.
                HttpContext.Current = new HttpContext(new TestRequest(body.ToArray(), "multipart/form-data; boundary=XyZ"));

                // The returned infos follow the order of the posted files.
                var infos = UploadFile(new HttpFileCollectionWrapper(HttpContext.Current.Request.Files), Settings());

                var image = infos[0];
                Assert.Equal(MediaTypes.Image, image.MediaType);
                Assert.Equal("photo.jpg", image.OriginalName);
                Assert.Equal("https://media.example.test/company1/images/thumbs/" + image.FileName, image.ThumbPath);
                // The posted-file upload stores objects under media-test/ ahead of the prefix,
                // while the ThumbPath URL above leaves media-test/ out.
                Assert.Equal(new Size(400, 300), SizeOf(Get("media-test/company1/images/" + image.FileName)));
                // Both sizes keep the 4:3 shape: 400 by 300 scaled by 100/400 = 0.25 gives 100 by
                // 75, and scaled by 200/400 = 0.5 gives 200 by 150.
                Assert.Equal(new Size(100, 75), SizeOf(Get("media-test/company1/images/thumbs/" + image.FileName)));
                Assert.Equal(new Size(200, 150), SizeOf(Get("media-test/company1/images/medium/" + image.FileName)));

                var pdf = infos[1];
                Assert.Equal(MediaTypes.Pdf, pdf.MediaType);
                Assert.Equal("company1/pdfs/" + pdf.FileName, pdf.FilePath);
                // A PDF gets no thumbnail of its own; its ThumbPath is the site's placeholder
                // image on disk.
                Assert.Equal(HttpContext.Current.Server.MapPath("~/Content/images/none.jpg"), pdf.ThumbPath);
                Assert.Equal(Pdf, Get("media-test/company1/pdfs/" + pdf.FileName));
                // A non-image is still copied, unchanged, into each sized folder.
                Assert.Equal(Pdf, Get("media-test/company1/pdfs/medium/" + pdf.FileName));

                // A file that is no image leaves the thumbnails of the images after it.
                Assert.Equal(new Size(100, 75), SizeOf(Get("media-test/company1/images/thumbs/" + infos[2].FileName)));
            });
        }

        [Fact]
        public void UploadFileTurnsAnImageByItsOrientationAndDeletFileRemovesIt()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                var settings = Settings();
                // The stream upload stores objects under the prefix itself, with no media-test/
                // ahead of it.
                var info = UploadFile(new MemoryStream(TiffTurned(300, 200)), settings, "scan.tiff");

                Assert.Equal(MediaTypes.Image, info.MediaType);
                // Orientation 6 turns the 300 by 200 image into 200 by 300.
                Assert.Equal(new Size(200, 300), SizeOf(Get("company1/images/" + info.FileName)));
                // The thumbnail then fits a height of 100: 200 × 100 / 300 = 66.67, which is cut
                // down to 66 rather than rounded up.
                Assert.Equal(new Size(66, 100), SizeOf(Get("company1/images/thumbs/" + info.FileName)));

                var turned = new MemoryStream();
                // ChangeOrientation on its own also returns the turned image, encoded in the
                // format it is given.
                ChangeOrientation(new MemoryStream(TiffTurned(300, 200)), ImageFormat.Tiff).CopyTo(turned);
                Assert.Equal(new Size(200, 300), SizeOf(turned.ToArray()));

                DeletFile(settings, info.FileName);
                // DeletFile with settings removes the file from every sub path. Listing with each
                // full key as the prefix must find nothing, and a null object list counts as
                // empty.
                foreach (var sub in settings.SubPaths.Keys)
                    Assert.Empty(S3.ListObjectsV2(new Amazon.S3.Model.ListObjectsV2Request { BucketName = "core-tests", Prefix = "company1/images/" + sub + info.FileName }).S3Objects ?? new List<Amazon.S3.Model.S3Object>());
            });
        }

        [Fact]
        public void ChunksAreJoinedInNumberOrder()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                var info = new UploadedFileInfo { FileName = "joined.txt" };
                // Chunks arrive out of order. Joining by number gives 1, 2, 10, which is "abc";
                // joining in text order would give 1, 10, 2, which is "acb".
                foreach (var (number, text) in new[] { ("2", "b"), ("10", "c"), ("1", "a") })
                {
                    // Each chunk is the body of its own request, and the asserts below show chunks
                    // stored in DataLib under temp.<upload id>/<number>.
                    HttpContext.Current = new HttpContext(new TestRequest(Encoding.ASCII.GetBytes(text), "application/octet-stream"));
                    UploadChunks(new HttpContextWrapper(HttpContext.Current), info, "upload1", number);
                }

                // A second upload with its own id keeps its chunk in a separate folder.
                UploadChunks(new HttpContextWrapper(HttpContext.Current), new UploadedFileInfo { FileName = "other.txt" }, "upload2", "1");

                ProcessChunks("upload1", info);

                var dataLib = HttpContext.Current.Server.MapPath("~/DataLib/");
                Assert.Equal("abc", File.ReadAllText(dataLib + "temp.joined.txt"));
                Assert.False(Directory.Exists(dataLib + "temp.upload1"));
                // Another upload's chunks stay until that upload is processed.
                Assert.True(File.Exists(dataLib + "temp.upload2/1"));
            });
        }

        /// <summary>
        /// Leaves temp.a.jpg in each image folder and original.b.pdf among the PDFs, as an upload
        /// does before SaveUploadedFile, and gives the two infos.
        /// </summary>
        private static List<UploadedFileInfo> TempMedia(string media)
        {
            // Image files start with temp. and the PDF starts with original., the names
            // SaveUploadedFile and ClearTempFiles look for.
            foreach (var sub in new[] { "", "thumbs/", "medium/" })
            {
                Directory.CreateDirectory(media + "company1/images/" + sub);
                File.WriteAllBytes(media + "company1/images/" + sub + "temp.a.jpg", Jpeg(10, 10));
            }
            Directory.CreateDirectory(media + "company1/pdfs/");
            File.WriteAllBytes(media + "company1/pdfs/original.b.pdf", Pdf);
            return new List<UploadedFileInfo>
            {
                new UploadedFileInfo { FileName = "a.jpg", MediaType = MediaTypes.Image },
                new UploadedFileInfo { FileName = "b.pdf", MediaType = MediaTypes.Pdf }
            };
        }

        [Fact]
        public void SaveUploadedFileMovesTempFilesWhenDebugging()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                var media = HttpContext.Current.Server.MapPath("~/Media/");
                // On a debug site the temp files are renamed in place on disk, and the returned
                // paths point there.
                var saved = SaveUploadedFile(TempMedia(media), Settings());

                Assert.Equal(MediaTypes.Image, saved[0].MediaType);
                Assert.Equal(MediaTypes.Pdf, saved[1].MediaType);
                foreach (var sub in new[] { "", "thumbs/", "medium/" })
                {
                    Assert.True(File.Exists(media + "company1/images/" + sub + "a.jpg"));
                    Assert.False(File.Exists(media + "company1/images/" + sub + "temp.a.jpg"));
                }
                Assert.Equal(Pdf, File.ReadAllBytes(media + "company1/pdfs/b.pdf"));
                Assert.Equal(media + "company1/pdfs/b.pdf", saved[1].FilePath);
                Assert.Equal(media + "company1/images/thumbs/a.jpg", saved[0].ThumbPath);
            });
        }

        [Fact]
        public void SaveUploadedFileCopiesTempFilesToS3OtherwiseAndClearTempFilesRemovesThem()
        {
            // false gives a site with compilation debug off, where SaveUploadedFile copies the
            // temp files to S3 instead.
            AspNetHost.Site(false).Run(() =>
            {
                Load();
                var media = HttpContext.Current.Server.MapPath("~/Media/");
                SaveUploadedFile(TempMedia(media), Settings());

                // The 10 by 10 temp thumbnail is copied as it is, not scaled up to 100.
                Assert.Equal(new Size(10, 10), SizeOf(Get("company1/images/thumbs/a.jpg")));
                Assert.Equal(Pdf, Get("company1/pdfs/b.pdf"));

                File.WriteAllText(media + "company1/keep.txt", "kept");
                // Removes temp.* and original.* files at any depth under the prefix's media folder
                // and leaves every other file.
                ClearTempFiles("company1/");
                Assert.Empty(Directory.GetFiles(media + "company1/", "temp.*", SearchOption.AllDirectories));
                Assert.Empty(Directory.GetFiles(media + "company1/", "original.*", SearchOption.AllDirectories));
                Assert.True(File.Exists(media + "company1/keep.txt"));
            });
        }

        [Fact]
        public void GetMediaFileListListsFoldersThenFilesAndDeletFileRemovesOne()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                var lib = HttpContext.Current.Server.MapPath("~/DataLib/lib/");
                Directory.CreateDirectory(lib + "sub");
                File.WriteAllText(lib + "a.txt", "a");

                // Returns jQuery File Tree markup for a DataLib folder: folders first as collapsed
                // directory items, then files with an ext_ class taken from the extension, each
                // rel giving the path relative to DataLib.
                var html = GetMediaFileList("lib/").ToString();
                Assert.Equal("<ul class=\"jqueryFileTree\" style=\"display: none;\">\n"
                    + "\t<li class=\"directory collapsed\"><a href=\"#\" rel=\"lib/sub/\">sub</a></li>\n"
                    + "\t<li class=\"file ext_txt\"><a href=\"#\" rel=\"lib/a.txt\">a.txt</a></li>\n</ul>", html);

                // With a single app-relative path, DeletFile deletes that file on disk.
                DeletFile("~/DataLib/lib/a.txt");
                Assert.False(File.Exists(lib + "a.txt"));
            });
        }

        [Fact]
        public void DownloadFileSendsTheFileAtTheUrlAsAnAttachment()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                // The object sits under invoices/pdfs/, the key DownloadFile is expected to fetch
                // when given the folder, the file name and the bucket URL below.
                Put("invoices/pdfs/inv.pdf", Pdf);
                var request = new TestRequest();
                HttpContext.Current = new HttpContext(request);

                FileDownloadHelper.DownloadFile("invoices", "inv.pdf", new FileDownloadHelper.FileDownloadSettings(), Endpoint + "/core-tests/", "Invoice 1.pdf");

                Assert.Equal(Pdf, request.Body.ToArray());
                Assert.StartsWith("application/pdf", request.Headers["Content-Type"]);
                // filename keeps the stored name, and filename* carries the display name
                // percent-encoded as UTF-8, so its space becomes %20.
                Assert.Equal("attachment; filename=inv.pdf;filename*=UTF-8''Invoice%201.pdf", request.Headers["Content-Disposition"]);
            });
        }

        [Fact]
        public void DownloadsFromS3ReturnAndWriteTheStoredFile()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                Put("company2/pdfs/c.pdf", Pdf);
                var settings = new FileDownloadHelper.FileDownloadSettings { PathPrefix = "company2/" };

                Assert.Equal(Pdf, FileDownloadHelper.DownloadFileToByteArray("c.pdf", settings));

                // Writes the object into the site's ~/Media/ folder under its own name.
                FileDownloadHelper.DownloadFileToTemp(settings, "c.pdf");
                Assert.Equal(Pdf, File.ReadAllBytes(HttpContext.Current.Server.MapPath("~/Media/c.pdf")));
                // A name that climbs out of the folder with ../ is refused with ArgumentException.
                Assert.Throws<ArgumentException>(() => FileDownloadHelper.DownloadFileToTemp(settings, "../c.pdf"));
            });
        }

        [Fact]
        public void GetImageFromFileReadsTheImageAtAUrlOrGivesNull()
        {
            AspNetHost.Site(true).Run(() =>
            {
                Load();
                Put("company3/images/pic.jpg", Jpeg(30, 20));
                var settings = new FileDownloadHelper.FileDownloadSettings();

                // Given a file name and a base URL, the image is looked up under images/ beneath
                // that base; the next overload takes the full URL.
                Assert.Equal(new Size(30, 20), FileDownloadHelper.GetImageFromFile("pic.jpg", settings, Endpoint + "/core-tests/company3/").Size);
                Assert.Equal(new Size(30, 20), FileDownloadHelper.GetImageFromFile(settings, Endpoint + "/core-tests/company3/images/pic.jpg").Size);
                // A missing object gives null instead of an exception.
                Assert.Null(FileDownloadHelper.GetImageFromFile(settings, Endpoint + "/core-tests/company3/images/none.jpg"));
            });
        }

        [Fact]
        public void CreateImageThumbFromFileKeepsTheAspectRatio()
        {
            // A fresh temp folder for each run, removed at the end; this test needs no site
            // because the method works on local paths.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "core-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllBytes(Path.Combine(folder, "big.jpg"), Jpeg(400, 300));

            CreateImageThumbFromFile(Path.Combine(folder, "big.jpg"), 100, 100, Path.Combine(folder, "plain.png"), 0);
            // The final argument is the quality. With 0 the output is written as the file name
            // asks, and with 50 it is written as a JPEG.
            CreateImageThumbFromFile(Path.Combine(folder, "big.jpg"), 100, 100, Path.Combine(folder, "quality.jpg"), 50);

            Assert.Equal(new Size(100, 75), SizeOf(File.ReadAllBytes(Path.Combine(folder, "plain.png"))));
            var jpeg = File.ReadAllBytes(Path.Combine(folder, "quality.jpg"));
            Assert.Equal(new Size(100, 75), SizeOf(jpeg));
            // The first two bytes are the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            Directory.Delete(folder, true);
        }
    }
}
