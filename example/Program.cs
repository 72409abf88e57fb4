using System;
using System.Drawing;
using System.IO;
using Amazon;
using Core;
using Core.Extensions;
using Core.Routing;
using Core.Util;
using Dallanix;

namespace Example
{
    /// <summary>
    /// Uploads the image named on the command line to S3 and reads it back, then shows the VAT,
    /// route and label helpers.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ConfigurationManager.InitialConfiguration(false, RegionEndpoint.USEast1, null, null);

            var settings = new FileUploadHelper.FileUploadSettings { PathPrefix = "example/", ThumbPath = "thumbs/" };
            settings.SubPaths.Add("", new FileUploadHelper.UploadConfiguration());
            settings.SubPaths.Add("thumbs/", new FileUploadHelper.UploadConfiguration { Point = new Point(150, 150) });
            FileUploadHelper.UploadedFileInfo uploaded;
            using (var image = File.OpenRead(args[0]))
            {
                uploaded = FileUploadHelper.UploadFile(image, settings, Path.GetFileName(args[0]));
            }
            Console.WriteLine("Uploaded {0} as {1}", uploaded.FileName, uploaded.MediaType);

            var stored = FileDownloadHelper.DownloadFileToByteArray(uploaded.FileName, new FileDownloadHelper.FileDownloadSettings { PathPrefix = "example/" });
            Console.WriteLine("Read back {0} bytes", stored.Length);

            ShowHelpers();
        }

        /// <summary>
        /// Kept out of Main: Mono may run the Constants initializer, which reads VATRate, when it
        /// compiles a method that uses Constants, so that must come after InitialConfiguration.
        /// </summary>
        private static void ShowHelpers()
        {
            Console.WriteLine("VAT in 1070.00 at {0}%: {1:0.00}", Constants.VATRate, 1070m.GetVAT(Constants.VATRate));
            Console.WriteLine("Route prefix of site shop: {0}", RouteHandler.GetRoutePrefix("shop", TopDomain.TH, true));
            Console.WriteLine("Bank label: {0}", BankCode.BangkokBank.GetDescription());
        }
    }
}
