/*
 * Turns objects into XML text and back by reflection over their public writable properties.
 * Serialise writes one element per object, putting ISerialiseXml-valued properties in as child
 * elements and every other value in as an attribute produced by SerializeObject;
 * SetPropertiesFromXml reads such an element back through DeserializeObject and InitialiseFromXml.
 * A value of a plain class is nested as one attribute string built by GetPropertyValues and
 * ToAttributeString, then split by FromAttributeString and applied with SetPropertyValues.
 * SerializeObject and DeserializeObject must agree on the text format for each type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Lorvodex.Clip
{
    public class SerialisationHelper
    {
        /// <summary>
        /// Reads every public property but keeps only the writable ones, keyed by name, each
        /// converted by SerializeObject; the result feeds ToAttributeString.
        /// </summary>
        internal static Dictionary<string, string> GetPropertyValues(object o)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            PropertyInfo[] infos = o.GetType().GetProperties();
            foreach (var info in infos)
            {
                object val = info.GetValue(o, null);
                if (info.CanWrite)
                {
                    values.Add(info.Name, SerializeObject(val));
                }
            }
            return values;
        }

        /// <summary>
        /// Produces space-separated pairs such as X = "1" Y = "2" with a trailing space; values go
        /// in as given, so a null value becomes Key = "" and quotes inside strings rely on
        /// SerializeObject having escaped them.
        /// </summary>
        public static string ToAttributeString(Dictionary<string, string> list)
        {
            string result = "";
            foreach (var item in list)
            {
                result += item.Key + " = \"" + item.Value + "\" ";
            }
            return result;
        }

        /// <summary>
        /// The key is the text from endPos up to the next '=', trimmed, and the value lies between
        /// the next two double quotes. For X = "1" Y = "2" the first pass finds '=' at index 2, key
        /// "X", value "1", and resumes after the closing quote; the second gives "Y" and "2". When
        /// no further '=' or quote pair is found the loop jumps to the end, so a trailing space is
        /// ignored. A repeated key makes Add throw.
        /// </summary>
        public static Dictionary<string, string> FromAttributeString(string values)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            int endPos = 0;
            while (endPos < values.Length)
            {
                int nextKeyPos = values.IndexOf('=', endPos);
                int valueStart = values.IndexOf("\"", nextKeyPos + 1);
                int valueEnd = values.IndexOf("\"", valueStart + 1);
                if (valueStart >= 0 && valueEnd >= 0 && nextKeyPos >= 0)
                {
                    string key = values.Substring(endPos, nextKeyPos - endPos);
                    string value = values.Substring(valueStart + 1, valueEnd - valueStart - 1);
                    pairs.Add(key.Trim(), value);
                    endPos = valueEnd + 1;
                }
                else
                {
                    endPos = values.Length;
                }
            }

            return pairs;
        }

        /// <summary>
        /// Types are tested in order, and string, Font, the lists and PointF[] are all classes, so
        /// they must stay ahead of the IsClass branch or they would be written as property lists.
        /// Null returns null; any exception is traced and "" returned.
        /// </summary>
        public static string SerializeObject(object objectInstance)
        {
            try
            {
                if (objectInstance == null)
                    return null;
                else if (objectInstance is string)
                {
                    if (string.IsNullOrEmpty((string)objectInstance))
                        return "";
                    // "&" is replaced first so the ampersands introduced by the later replacements
                    // are not escaped a second time.
                    return ((string)objectInstance).Replace("&", "&amp;")
                        .Replace("<", "&lt;")
                        .Replace(">", "&gt;")
                        .Replace("\"", "&quot;")
                        .Replace("'", "&apos;");
                }
                else if (objectInstance is Color)
                {
                    // Named colours keep their name and other opaque colours become #RRGGBB.
                    // Semi-transparent ones become #AARRGGBB, which FromHtml reads back with the
                    // alpha.
                    Color colour = (Color)objectInstance;
                    if (colour.A != 255 && !colour.IsNamedColor && !colour.IsEmpty)
                        return "#" + colour.ToArgb().ToString("X8");
                    return ColorTranslator.ToHtml(colour);
                }
                else if (objectInstance is Font)
                {
                    // The converter's string form is the one DeserializeObject reads back with the
                    // same converter.
                    FontConverter converter = new FontConverter();
                    return converter.ConvertToString((Font)objectInstance);
                }
                else if (objectInstance is List<Color>)
                {
                    // Each colour goes through the Color branch and the results are comma-joined,
                    // e.g. "Red,#00FF00"; an empty list gives "".
                    string result = "";
                    foreach (Color item in (List<Color>)objectInstance)
                        result += SerializeObject(item) + ",";
                    if (result.Length > 0)
                        result = result.TrimEnd(',');

                    return result;
                }
                else if (objectInstance is List<PointF>)
                {
                    // Points are flattened to x,y pairs, so (1,2) and (3,4) become "1,2,3,4".
                    // Numbers use the invariant culture, so a decimal separator never adds
                    // extra commas.
                    string result = "";
                    foreach (PointF p in (List<PointF>)objectInstance)
                        result += p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture) + ",";
                    if (result.Length > 0)
                        result = result.TrimEnd(',');

                    return result;
                }
                else if (objectInstance is PointF[])
                {
                    // Same x,y flattening as the list branch, so both types share one text format.
                    string result = "";
                    foreach (PointF p in (PointF[])objectInstance)
                        result += p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture) + ",";
                    if (result.Length > 0)
                        result = result.TrimEnd(',');

                    return result;
                }
                else if (objectInstance.GetType().IsClass)
                {
                    // The nested object's attribute string is escaped like any string, so its
                    // quotes become &quot; and the whole fits inside one outer attribute value;
                    // reading the XML unescapes it before FromAttributeString splits it.
                    return SerializeObject(ToAttributeString(GetPropertyValues(objectInstance)));
                }
                else return objectInstance.ToString();
            }
            catch (Exception exc)
            {
                Trace.TraceError("Error in SerializeObject -" + exc.Message);
            }
            return "";
        }

        /// <summary>
        /// Keys with no public property of that name are skipped; each value is converted to the
        /// property's own type through DeserializeObject.
        /// </summary>
        internal static void SetPropertyValues(object obj, Dictionary<string, string> defaultValues)
        {
            foreach (var item in defaultValues)
            {
                PropertyInfo info = obj.GetType().GetProperty(item.Key);
                if (info != null)
                {
                    info.SetValue(obj, DeserializeObject(item.Value, info.PropertyType));
                }
            }
        }

        /// <summary>
        /// Exact types are tested before the broader IsEnum and IsClass checks; string must stay
        /// ahead of IsClass, or Activator would be asked to build it. Numbers parse with the
        /// current culture, as the plain ToString fallback in SerializeObject writes them.
        /// Unmatched types, and any parse that throws, yield null.
        /// </summary>
        public static object DeserializeObject(string objectData, Type type)
        {
            object result = null;
            try
            {
                if (type == typeof(Byte))
                {
                    result = Byte.Parse(objectData);
                }
                else if (type == typeof(SByte))
                {
                    result = SByte.Parse(objectData);
                }
                else if (type == typeof(Int16))
                {
                    result = Int16.Parse(objectData);
                }
                else if (type == typeof(UInt16))
                {
                    result = UInt16.Parse(objectData);
                }
                else if (type == typeof(Int32))
                {
                    result = Int32.Parse(objectData);
                }
                else if (type == typeof(UInt32))
                {
                    result = UInt32.Parse(objectData);
                }
                else if (type == typeof(Int64))
                {
                    result = Int64.Parse(objectData);
                }
                else if (type == typeof(UInt64))
                {
                    result = UInt64.Parse(objectData);
                }
                else if (type == typeof(Single))
                {
                    result = Single.Parse(objectData);
                }
                else if (type == typeof(double))
                {
                    result = double.Parse(objectData);
                }
                else if (type == typeof(decimal))
                {
                    result = decimal.Parse(objectData);
                }
                else if (type == typeof(bool))
                {
                    result = bool.Parse(objectData);
                }
                else if (type == typeof(Color))
                {
                    result = ColorTranslator.FromHtml(objectData);
                }
                else if (type == typeof(Font))
                {
                    FontConverter converter = new FontConverter();
                    return converter.ConvertFromString(objectData);
                }
                else if (type == typeof(List<Color>))
                {
                    List<Color> r = new List<Color>();
                    // Each part is read by FromHtml, so both the names and the # forms written by
                    // the Color branch come back.
                    foreach (string item in objectData.Split(','))
                        r.Add(ColorTranslator.FromHtml((string)item));

                    result = r;
                }
                else if (type == typeof(List<PointF>))
                {
                    string[] values = objectData.Split(',');
                    List<PointF> r = new List<PointF>();
                    // Numbers are taken two at a time and a final unpaired one is dropped:
                    // "1,2,3,4,5" gives (1,2) and (3,4); an empty string splits into one empty
                    // part and gives an empty list.
                    for (int i = 0; i < values.Length - 1; i += 2)
                        r.Add(new PointF(float.Parse(values[i], CultureInfo.InvariantCulture), float.Parse(values[i + 1], CultureInfo.InvariantCulture)));

                    result = r;
                }
                else if (type == typeof(PointF[]))
                {
                    string[] values = objectData.Split(',');
                    // The length is the number of whole pairs, e.g. five parts give 2 points.
                    PointF[] r = new PointF[values.Length / 2];
                    int pos = 0;
                    for (int i = 0; i < values.Length - 1; i += 2)
                        r[pos++] = new PointF(float.Parse(values[i], CultureInfo.InvariantCulture), float.Parse(values[i + 1], CultureInfo.InvariantCulture));

                    result = r;
                }
                else if (type == typeof(string))
                {
                    result = objectData;
                }
                else if (type.IsEnum)
                {
                    result = Enum.Parse(type, objectData);
                }
                else if (type.IsClass)
                {
                    // The type needs a public parameterless constructor; the new instance is
                    // filled from the attribute string written by the IsClass branch of
                    // SerializeObject.
                    result = Activator.CreateInstance(type);
                    SetPropertyValues(result, FromAttributeString(objectData));
                }

                else if (type == typeof(PointF))
                {
                    // Reads the "{X=1.5, Y=2}" text that PointF.ToString gives: splitting on ", "
                    // leaves "{X=1.5" and "Y=2}", the part after '=' is kept and the closing brace
                    // trimmed. If either number fails TryParse, result stays null.
                    string[] arr = objectData.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
                    string s1 = arr[0].Split(new char[] { '=' })[1];
                    string s2 = arr[1].Split(new char[] { '=' })[1].TrimEnd(new char[] { '}' });
                    float x, y;
                    if (float.TryParse(s1, out x) && float.TryParse(s2, out y))
                    {
                        result = new PointF(x, y);
                    }
                }
                else if (type == typeof(Point))
                {
                    // Point text has no space after the comma, "{X=3,Y=4}", so it splits on ","
                    // alone, giving 3 and "4}" trimmed to 4.
                    string[] arr = objectData.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    string s1 = arr[0].Split(new char[] { '=' })[1];
                    string s2 = arr[1].Split(new char[] { '=' })[1].TrimEnd(new char[] { '}' });
                    int x, y;
                    if (int.TryParse(s1, out x) && int.TryParse(s2, out y))
                    {
                        result = new Point(x, y);
                    }
                }

                return result;
            }
            catch (Exception exc)
            {
                Trace.TraceError("Error in DeserializeObject -" + exc.Message);
            }

            return null;
        }

        /// <summary>
        /// Serilaises all the properties (of primitive type) into an XML element of the name of 
        /// the object being serialised.  For example:
        /// <ClassName atrribute1="value" />
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string Serialise(object o, string additionalAttributes = null)
        {
            // Writable properties whose values implement ISerialiseXml become child elements; all
            // others, null ones included, become attributes.
            Dictionary<string, string> values = new Dictionary<string, string>();
            string subValues = "";
            PropertyInfo[] infos = o.GetType().GetProperties();
            foreach (var info in infos)
            {
                object val = info.GetValue(o, null);
                if (info.CanWrite)
                {
                    if (val is ISerialiseXml)
                    {
                        subValues += ((ISerialiseXml)val).toXml();
                    }
                    else
                    {
                        values.Add(info.Name, SerializeObject(val));
                    }
                }
            }
            string result = "";
            result += "<" + o.GetType().Name + " ";
            result += ToAttributeString(values);
            if (additionalAttributes != null)
            {
                result += additionalAttributes + " ";
            }

            // With no child elements the element closes itself, e.g. <Circle X = "1" ... />;
            // otherwise the children are wrapped in a matching end tag.
            if (subValues == "")
                result += "/>" + Environment.NewLine;
            else
                result += "> " + Environment.NewLine + subValues + "</" + o.GetType().Name + ">" + Environment.NewLine;

            return result;
        }

        /// <summary>
        /// Read XML node created by Serilaise to assign values to the properties of the object
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="node"></param>
        internal static void SetPropertiesFromXml(object obj, System.Xml.XmlNode node)
        {
            // check object and node names match
            if (node.Name != obj.GetType().Name)
            {
                throw new Exception("Invalid file format");
            }

            // first deserialise the attributes...
            foreach (var xmlAttr in node.Attributes)
            {
                if (xmlAttr is XmlAttribute)
                {
                    XmlAttribute attr = (XmlAttribute)xmlAttr;
                    // Attributes with no matching public property are ignored.
                    PropertyInfo prop = obj.GetType().GetProperty(attr.Name);
                    if (prop != null)
                    {
                        prop.SetValue(obj, SerialisationHelper.DeserializeObject(attr.Value.ToString(), prop.PropertyType));
                    }
                }
            }

            // now deal with nodes...
            foreach (var nd in node.ChildNodes)
            {
                if (nd is XmlNode)
                {
                    XmlNode n = (XmlNode)nd;
                    PropertyInfo prop = obj.GetType().GetProperty(n.Name);
                    // if its a property of the object, and it implements ISeriailiseXml, create it...
                    if (prop != null && prop.PropertyType.GetInterfaces().Contains(typeof(ISerialiseXml)))
                    {
                        // The property type needs a public parameterless constructor; child nodes
                        // whose name matches no property, or whose property type lacks the
                        // interface, are skipped.
                        ISerialiseXml p = Activator.CreateInstance(prop.PropertyType) as ISerialiseXml;
                        p.InitialiseFromXml(n);
                        prop.SetValue(obj, p);
                    }
                }
            }
        }
    }
}
