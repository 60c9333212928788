// Stand-in for AForge AForge.Video.DirectShow.FilterInfo (not served by any registry): a capture device's name and moniker.
namespace AForge.Video.DirectShow
{
    public class FilterInfo
    {
        public string Name { get; private set; }
        public string MonikerString { get; private set; }

        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }
    }
}
