// Stand-in for the IP camera, a device: serves an endless MJPEG stream over HTTP on 127.0.0.1 at
// the port given on the command line, each JPEG frame showing its counter.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace MjpegCamera
{
    public static class Program
    {
        private const string BOUNDARY = "frame";

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Start(port);
            Console.WriteLine("MJPEG stream on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts serving in the background; every request gets a stream of its own.
        /// </summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    new Thread(() => Serve(context.Response)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListenerResponse response)
        {
            response.ContentType = "multipart/x-mixed-replace; boundary=" + BOUNDARY;
            response.SendChunked = true;
            Stream output = response.OutputStream;
            try
            {
                for (long counter = 0; ; counter++)
                {
                    byte[] jpeg = DrawFrame(counter);
                    byte[] header = Encoding.ASCII.GetBytes("--" + BOUNDARY + "\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                    output.Write(header, 0, header.Length);
                    output.Write(jpeg, 0, jpeg.Length);
                    output.Write(Encoding.ASCII.GetBytes("\r\n"), 0, 2);
                    output.Flush();
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
                // The client went away.
                response.Abort();
            }
        }

        private static byte[] DrawFrame(long counter)
        {
            using (Bitmap bitmap = new Bitmap(320, 240))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 32))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.Clear(Color.DarkBlue);
                graphics.DrawString(counter.ToString(), font, Brushes.White, 20, 90);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
