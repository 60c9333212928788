/*
 * Lists and loads PNG images embedded in the executing assembly under one resource prefix, and
 * also loads image files from disk. A single shared instance works out the category list once,
 * when it is created. GetImages builds an ImageList for one category, which ViewerForm shows.
 * LoadImage turns the "category/name" strings or file paths that ViewerForm produces back into
 * images. Categories and names are found by removing the prefix and its following dot and then
 * splitting the rest on dots.
 */
namespace Lorvodex.ImageLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using LorvoDex.Generic;


    /// <summary>
    /// Images are manifest resources named
    /// "Lorvodex.ImageLibrary.Images.&lt;category&gt;.&lt;name&gt;.png". Category and name must not
    /// contain dots, because names are split on '.'.
    /// </summary>
    public class ResourceImageLibrary : IImageLibrary
    {
        //constant resource details

        private const string ResourceLibraryName = "Lorvodex.ImageLibrary.Images";

        /// <summary>
        /// Created on the first call to Instance() and shared by every later caller.
        /// </summary>
        private static ResourceImageLibrary instance;

        /// <summary>
        /// Private, so the only way to get an object is Instance(); the categories are read here
        /// once.
        /// </summary>
        private ResourceImageLibrary()
        {
            BuildCategoryList();
        }
        

        /// <summary>
        /// Holds each category once, in the order in which categories first appear among the
        /// resource names.
        /// </summary>
        public string[] Categories { get; private set; }

        //Default directory for images loaded by file name without a directory
        public string DefaultDirectory { get; set; } = "";

        /// <summary>
        /// Example: a resource named prefix + ".Icons.Star.png" is returned as "Icons/Star", the
        /// same form that LoadImage accepts.
        /// </summary>
        public List<string> GetNames()
        {
            var names = new List<string>();
            var resources = Assembly.GetExecutingAssembly().GetManifestResourceNames().Where(n => n.StartsWith(ResourceLibraryName)).ToArray();
            foreach (var name in resources)
            {
                // The +1 skips the dot that follows the prefix; ls[0] is the category and ls[1]
                // the image name.
                var ls = name.Substring(ResourceLibraryName.Length+1).Split('.');
                names.Add(ls[0] + "/" + ls[1]);
            }
          
            return names;
        }


        /// <summary>
        /// The first call creates the instance; every later call returns that same object.
        /// </summary>
        public static ResourceImageLibrary Instance()
        {
            if (instance == null)
                instance = new ResourceImageLibrary();

            return instance;
        }



        //Load an image by file name or by name( category/image name)
        public Image LoadImage(string name) 
        {
            // Any exception in this block, including one from a null name, is caught, so callers
            // only ever see null when loading fails.
            try
            {
                //Load from file if file like
                if (name.Contains("."))
                {
                    // A dot marks the name as a file path. A bare file name with no directory is
                    // joined to DefaultDirectory, so "photo.png" with DefaultDirectory "images"
                    // becomes "images\photo.png".
                    if (Path.GetDirectoryName(name).Length == 0 && !string.IsNullOrEmpty(DefaultDirectory))
                        name = Path.Combine(DefaultDirectory, name);

                    // A path that does not exist falls through to the null at the end.
                    if (File.Exists(name))
                        return Image.FromFile(name);
                }
                else
                {
                    // A library name must contain exactly one slash. "Icons/Star" builds prefix +
                    // ".Icons.Star.png", and "/Star" (empty category) builds prefix + ".Star.png".
                    var strs = name.Split('/');
                    if(strs.Length !=2)
                       return null;

                    var assembly = Assembly.GetExecutingAssembly();

                    var fullName = ResourceLibraryName;
                    if (!string.IsNullOrEmpty(strs[0]))
                        fullName = fullName + "." + strs[0];

                    fullName = fullName + "." + strs[1];

                    fullName += ".png";

                    var resources = assembly.GetManifestResourceNames();
                    // Matching is by prefix, and the first matching resource is used.
                    resources = resources.Where(n => n.StartsWith(fullName)).ToArray();
                    if(resources.Length != 0)
                    {
                        // An image read from a stream depends on that stream staying open, so it
                        // is copied into a new Bitmap; the copy stays valid after both the stream
                        // and the temporary image are disposed.
                        using (var stream = assembly.GetManifestResourceStream(resources[0]))
                            if(stream !=null)
                               using (var img = Image.FromStream(stream))
                                   return new Bitmap(img);
                    }
                }
            }
            catch (Exception)
            {

            }

            return null;
        }

        /// <summary>
        /// Collects the first dot-separated part after the prefix of each matching resource as its
        /// category, adding each category only once.
        /// </summary>
        private void BuildCategoryList()
        {
            List<string> categories = new List<string>();

            var resources = Assembly.GetExecutingAssembly().GetManifestResourceNames().Where(n => n.StartsWith(ResourceLibraryName)).ToArray();
            foreach(var name in resources)
            {
                var ls = name.Substring(ResourceLibraryName.Length+1).Split('.');
                if(!categories.Contains(ls[0]))
                   categories.Add(ls[0]);
            }

            Categories = categories.ToArray();
        }

        /// <summary>
        /// Every image is scaled to an imgSize by imgSize square in the list; the default is 64.
        /// </summary>
        public ImageList GetImages(string category, int imgSize = 64)
        {
            ImageList il = new ImageList();
            il.ImageSize = new Size(imgSize, imgSize);
           
            var assembly = Assembly.GetExecutingAssembly();

            var resources = assembly.GetManifestResourceNames();

            // A null or empty category leaves only the bare prefix, so every embedded image is
            // included.
            var fullName = ResourceLibraryName;
            if (!string.IsNullOrEmpty(category))
                fullName = fullName + "." + category;
            
            resources = resources.Where(n => n.StartsWith(fullName)).ToArray();

            foreach (var resource in resources)
            {
                using (var stream = assembly.GetManifestResourceStream(resource))
                {
                    if(stream !=null)
                    {
                         Image img;
                         // The image is copied before the stream closes, for the same reason as in
                         // LoadImage.
                         using (var src = Image.FromStream(stream))
                             img = new Bitmap(src);

                        // The key is the second-to-last dot-separated part: "Icons.Star.png"
                        // splits into Icons, Star and png, so the key is "Star".
                        var strs = resource.Substring(ResourceLibraryName.Length + 1).Split('.');
                        var key = strs[strs.Length-2];

                        il.Images.Add(key, img);
                       
                    }  
                }
            }

            // The caller owns the returned ImageList; ViewerForm disposes its lists when it
            // closes.
            return il;
        }
    }
}
