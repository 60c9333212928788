using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization;

namespace LorvoDex.Generic
{
    /// <summary>
    /// Binds only the types the program writes into its visualisation and animation files: the
    /// library's own types and the framework types they hold. Any other type throws, so a file
    /// from elsewhere cannot build objects of its choosing.
    /// </summary>
    public sealed class SavedFileBinder : SerializationBinder
    {
        private static readonly Type[] frameworkTypes = { typeof(string), typeof(Version), typeof(Bitmap), typeof(Metafile), typeof(Color), typeof(Rectangle),
            typeof(Point), typeof(Random),
            typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), Type.GetType("System.Collections.Generic.GenericEqualityComparer`1") };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (!Allowed(type))
                throw new SerializationException("Unexpected type in file: " + typeName);
            return type;
        }

        private static bool Allowed(Type type)
        {
            if (type == null)
                return false;
            if (type.IsArray)
                return Allowed(type.GetElementType());
            if (type.IsGenericType)
                return frameworkTypes.Contains(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(Allowed);
            return type.Assembly == typeof(SavedFileBinder).Assembly || type.IsPrimitive || frameworkTypes.Contains(type);
        }
    }
}
