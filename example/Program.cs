using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using LorbeVan.UniControlNet;
using LorbeVan.UniFoundationNet;

/// <summary>
/// Opens the first camera of cameras.txt (the driver stand-in's list), grabs one image into
/// frame.png, decodes a register and counts the frames of a short stream.
/// </summary>
internal static class Program
{
    private static int Main()
    {
        try
        {
            UniControl.Init(UniControl.enUniControlInit.enUseFrameStart);
            try
            {
                Run();
            }
            finally
            {
                UniControl.Release();
            }
            return 0;
        }
        catch (UniControlException e)
        {
            Console.Error.WriteLine("Camera error: " + e.Message);
            return 1;
        }
    }

    private static void Run()
    {
        // serial card interface ...: the card goes to bits 24..31 of the extra info, the
        // interface to bits 10..13, and a GigE camera is marked reachable in bit 0.
        string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cameras.txt");
        uint[] first = File.ReadLines(list).Where(line => line.Length > 0 && line[0] != '#')
            .Select(line => line.Split(' ').Take(3).Select(uint.Parse).ToArray()).First();
        uint extra = first[1] << 24 | first[2] << 10 | (first[2] == 1 ? 1u : 0u);

        var camera = new UniCamera(first[0], extra);
        camera.Open();
        Console.WriteLine("Camera " + camera.SerialNumber + ": " + camera.ModelName + " (family " + camera.Family + ")");

        camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_30);
        var image = new Bitmap((int)camera.CurImageWidth, (int)camera.CurImageHeight, camera.GrabPixelFormat());
        if (image.PixelFormat == PixelFormat.Format8bppIndexed)
        {
            ColorPalette palette = image.Palette;
            for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
            image.Palette = palette;
        }
        camera.GrabImage(image, 1000);
        image.Save("frame.png", ImageFormat.Png);
        Console.WriteLine("Saved a " + image.Width + "x" + image.Height + " frame to frame.png");

        Console.WriteLine(new CsrBrightness(enUniCsr.Brightness, camera.GetRegister(enUniCsr.Brightness)));

        int ready = 0;
        camera.OnFrameReady += () => ready++;
        camera.GrabStart(1000);
        uint count = 0;
        for (int i = 0; i < 5; i++) camera.GetImage(image, ref count, 1000);
        camera.GrabStop(enUniStopOption.CancelPending);
        Console.WriteLine("Streamed: took frame " + count + ", OnFrameReady counted " + ready + " frames");

        camera.Close();
    }
}
