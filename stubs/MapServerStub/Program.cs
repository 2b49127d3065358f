// STAND-IN (stubs/ only, not part of the product): the static map server that the client's
// GoogleServerURL ini setting ([Mapping] section) names. It answers
// http://127.0.0.1:<port>/maps/api/staticmap?center=LAT,LON&zoom=Z&...&size=WxH with a PNG of
// W x H pixels drawn from the request: a plain background, a grid, the centre marked and the
// request's centre, zoom and map type written on it.
// Usage: mono MapServerStub.exe [--port N]   (default 8095)
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;

namespace MapServerStub
{
    internal static class Program
    {
        private const int GridPixels = 50;
        private const int MaxPixels = 4096;

        private static int Main(string[] args)
        {
            int port = 8095;
            if (args.Length == 2 && args[0] == "--port")
            {
                port = int.Parse(args[1], CultureInfo.InvariantCulture);
            }
            else if (args.Length != 0)
            {
                Console.Error.WriteLine("Usage: MapServerStub.exe [--port N]");
                return 1;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/");
            listener.Start();
            Console.WriteLine("Map server on http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error: " + ex.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>
        /// Only the size, center, zoom and maptype parameters are read, and the picture is a plain
        /// grid with the request text, not map imagery as the Google Static Maps API returns;
        /// parameters that API honours, such as scale or markers, are ignored here.
        /// </summary>
        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery);
            if (request.Url.AbsolutePath != "/maps/api/staticmap")
            {
                context.Response.StatusCode = 404;
                return;
            }

            int width;
            int height;
            string[] size = (request.QueryString["size"] ?? "").Split('x');
            if (size.Length != 2 ||
                !int.TryParse(size[0], NumberStyles.None, CultureInfo.InvariantCulture, out width) ||
                !int.TryParse(size[1], NumberStyles.None, CultureInfo.InvariantCulture, out height) ||
                width < 1 || height < 1 || width > MaxPixels || height > MaxPixels)
            {
                context.Response.StatusCode = 400;
                return;
            }

            byte[] png = DrawMap(width, height, request.QueryString["center"] ?? "", request.QueryString["zoom"] ?? "",
                request.QueryString["maptype"] ?? "");
            context.Response.ContentType = "image/png";
            context.Response.ContentLength64 = png.Length;
            context.Response.OutputStream.Write(png, 0, png.Length);
        }

        private static byte[] DrawMap(int width, int height, string center, string zoom, string mapType)
        {
            using (var bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var gridPen = new Pen(Color.FromArgb(200, 200, 190)))
            using (var centrePen = new Pen(Color.Red, 2))
            using (var font = new Font(FontFamily.GenericSansSerif, 8))
            using (var stream = new MemoryStream())
            {
                int cx = width / 2;
                int cy = height / 2;
                graphics.Clear(Color.FromArgb(238, 238, 228));
                for (int x = cx % GridPixels; x < width; x += GridPixels)
                {
                    graphics.DrawLine(gridPen, x, 0, x, height);
                }

                for (int y = cy % GridPixels; y < height; y += GridPixels)
                {
                    graphics.DrawLine(gridPen, 0, y, width, y);
                }

                graphics.DrawLine(centrePen, cx - 10, cy, cx + 10, cy);
                graphics.DrawLine(centrePen, cx, cy - 10, cx, cy + 10);
                graphics.DrawString(center + " z" + zoom + " " + mapType, font, Brushes.DimGray, 2, 2);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
