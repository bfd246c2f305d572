// STAND-IN (stubs/): the store's pictures, read-me PDFs and the update package, generated from
// products.json on each request (System.Drawing JPEGs, a one-page PDF, a zip).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace StoreServer
{
    static class Files
    {
        // A picture of the product: a colour from its id and number, its name and "<kind> <n>".
        public static byte[] Picture(StoreProduct p, string kind, int n)
        {
            using (Bitmap bitmap = new Bitmap(480, 360))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 20))
            using (MemoryStream stream = new MemoryStream())
            {
                int seed = p.id * 31 + n * 57 + (kind == "promo" ? 101 : 0);
                g.Clear(Color.FromArgb(60 + seed % 150, 60 + seed * 7 % 150, 60 + seed * 13 % 150));
                g.DrawString(p.name, font, Brushes.White, 20, 130);
                g.DrawString(kind + " " + n, font, Brushes.White, 20, 180);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        // A one-page PDF that names the product.
        public static byte[] ReadMePdf(StoreProduct p)
        {
            string text = "(Read Me: " + p.name.Replace("\\", "").Replace("(", "").Replace(")", "") + " - product " + p.id + ")";
            string content = "BT /F1 18 Tf 72 720 Td " + text + " Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            int[] offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("0000000000") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        public static string UpdateZipName(UpdateInfo update)
        {
            return "pm-renrovan-" + update.version + ".zip";
        }

        // The update package: a zip with a read-me that names the version (fixed dates, so the
        // size the update page gives is the size downloaded).
        public static byte[] UpdateZip(UpdateInfo update)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    ZipArchiveEntry entry = zip.CreateEntry("readme.txt");
                    entry.LastWriteTime = new DateTimeOffset(2024, 1, 1, 0, 0, 0, TimeSpan.Zero);
                    using (StreamWriter writer = new StreamWriter(entry.Open()))
                    {
                        writer.Write("Product Manager RENROVAN " + update.version + " update package.\r\n");
                    }
                }
                return stream.ToArray();
            }
        }
    }
}
