/*
 * Describes one timed change to an animation: its start in milliseconds, its kind from ChangeType,
 * and a Value whose type depends on the kind (an int speed or a Pattern). Description turns the
 * change into a display label. toXml writes it as a Change element with time and type attributes,
 * plus a speed value attribute or a nested Pattern element. InitialiseFromXml reads such an
 * element back into an existing instance, so the two methods round-trip.
 */
using System;
using System.ComponentModel;
using System.Xml;

using LorvoDex.RGB;

namespace LorvoDex.Show
{
    [Serializable()]
    public class AnimationChange
    {
        /// <summary>
        /// Numbering starts at 1, so a default-constructed change has the value 0, which matches no
        /// named type.
        /// </summary>
        public enum ChangeType { CHANGE_DIRECTION = 1, FADE_IN, FADE_OUT, CHANGE_SPEED, CHANGE_PATTERN, PAUSE, STEP };
        public ChangeType changeType;
        public int StartMs
        {
            get; set;
        }

        /// <summary>
        /// Must hold an int for CHANGE_SPEED and a Pattern for CHANGE_PATTERN, because Description
        /// and toXml cast it directly and any other type throws.
        /// </summary>
        public object Value
        {
            get; set;
        }

        public string Description
        {
            get
            {
                switch(changeType)
                {
                    case ChangeType.CHANGE_DIRECTION:
                        return "Change Direction";
                    case ChangeType.FADE_IN:
                        return "Fade In";
                        
                    case ChangeType.FADE_OUT:
                        return "Fade Out";
                    case ChangeType.CHANGE_SPEED:
                        if (Value == null) return "Change Speed to <Unknown>";

                        return "Change Speed to " + ((int)Value).ToString();
                    case ChangeType.CHANGE_PATTERN:
                        if (Value == null) return "Change Pattern to <Unknown>";

                        return "Change Pattern to " + ((Pattern)Value).Name;

                    case ChangeType.PAUSE:
                        return "Pause Animation";
                    case ChangeType.STEP:
                        return "Step";
                }

                // Reached only for a changeType outside the named values, such as the default 0.
                return "";
            }
        }

        public string toXml()
        {
            string xmlStr ="<Change ";
            xmlStr += " time=\"" + StartMs.ToString() + "\"";
            // The enum is written by name, for example FADE_IN, which the TypeConverter in
            // InitialiseFromXml parses back.
            xmlStr += " type=\"" + changeType.ToString() + "\"";

            // Only a speed change writes a value attribute; a pattern change writes its pattern as
            // a child element.
            if (changeType == ChangeType.CHANGE_SPEED && Value != null)
            {
                xmlStr += " value=\"" + ((int)Value).ToString() + "\"";
            }
            // A separate end tag is always written, even when no Pattern child follows.
            xmlStr += ">\r\n";

            if (changeType == ChangeType.CHANGE_PATTERN && Value != null)
            {
                xmlStr += ((Pattern)Value).toXml();
            }

            xmlStr += "</Change>";

            return xmlStr;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // The element name must match exactly, including its case.
            if (node.Name != "Change") throw new Exception("Invalid file format - Change Expected");

            // first the element specific attributes
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "time":
                        // Int32.Parse throws on text that is not a whole number; attributes with
                        // other names are ignored.
                        StartMs = Int32.Parse(attr.Value);
                        break;
                    case "type":
                        TypeConverter conv1 = TypeDescriptor.GetConverter(typeof(ChangeType));
                        // Text that is neither a ChangeType name nor a number makes the converter
                        // throw.
                        changeType = (ChangeType)conv1.ConvertFromString(attr.Value);                        
                        break;
                    case "value":
                        // Any value attribute is read as an int, whatever the type; a nested
                        // Pattern child then replaces it.
                        Value = Convert.ToInt32(attr.Value);
                        break;
                }
            }

            if (node.HasChildNodes)
            {
                // Only Pattern children are read and other nodes are skipped; if there are
                // several, the last one wins.
                for (XmlNode n = node.FirstChild; n != null; n = n.NextSibling)
                {
                    switch (n.Name)
                    {
                        case "Pattern":
                            Value = Pattern.PatternFromXML(n);
                            break;
                    }
                }
            }
        }
    }


}
