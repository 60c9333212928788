// Stand-in for the Show Builder service's show generator: the built show is the uploaded layout
// (display items and pixel items) saved as a show file with the project's own Show class.
using System.IO;
using System.Xml;
using LorvoDex.Show;

namespace ShowBuilderService
{
    static class ShowFile
    {
        public static byte[] Make(string title, string definition)
        {
            LorvoDex.Show.Show show = new LorvoDex.Show.Show();
            show.Name = title;
            show.Artist = "Show Builder";
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(definition);
            foreach (XmlNode node in xd.DocumentElement.ChildNodes)
            {
                if (node.Name == "DisplayItem")
                {
                    DisplayItem di = new DisplayItem(show);
                    di.InitialiseFromXml(node);
                    show.Add(di);
                }
                else if (node.Name == "PixelItem")
                {
                    PixelItem pi = new PixelItem(show);
                    pi.InitialiseFromXml(node);
                    show.Add(pi);
                }
            }
            show.Filename = Path.GetTempFileName();
            try
            {
                show.Save();
                return File.ReadAllBytes(show.Filename);
            }
            finally
            {
                File.Delete(show.Filename);
            }
        }
    }
}
