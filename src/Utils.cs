/*
 * Static helpers with no shared state: upcasting lists, dot-grouping digit strings, reading a root
 * element's version from XML, converting colors and float arrays to and from semicolon-separated
 * text, weighted index picking and random ids. Most parse failures log or return a fallback, but
 * ParseFloatArray lets float.Parse throw.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using UnityEngine;

public class Utils
{
#region generic
    /// <summary>
    /// The constraint T2 : T1 makes each element convert to T1 without a cast; the result is a new
    /// list and the input is left unchanged.
    /// </summary>
    public static List<T1> ConvertList<T1, T2>(List<T2> list) where T2: T1
    {
        List<T1> res = new List<T1>();
        foreach(T2 val in list)
        {
            res.Add(val);
        }

        return res;
    }
#endregion

#region currency
    /// <summary>
    /// Inserts a dot every three characters from the right, moving leftward so earlier inserts
    /// don't shift later positions: "1234567" gets dots at 4 then 1, giving "1.234.567". Strings
    /// under four characters come back unchanged.
    /// </summary>
    public static string FormatCurrency(string currency)
    {
        if(currency.Length < 4)
        {
            return currency;
        }

        for(int index = currency.Length - 3; index > 0; index -= 3)
        {
            currency = currency.Insert(index, ".");
        }

        return currency;
    }
#endregion
    
#region xml
    /// <summary>
    /// Returns the root element's integer "version" attribute, or -1 when the XML fails to load,
    /// there is no root, or the attribute is absent or not an integer.
    /// </summary>
    public static int GetXmlVersion(string xml)
    {
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, loading does not fetch external entities or DTDs.
        xmlDoc.XmlResolver = null;
        try
        {
            xmlDoc.LoadXml(xml);
        }
        catch(Exception exception)
        {
            Debug.LogError(exception.ToString());

            return -1;
        }

        XmlNode node = xmlDoc.FirstChild;

        if(node == null)
        {
            return -1;
        }

        // A leading XML declaration, comment or document type is skipped so that the version is read
        // from the root element.
        while(node.NodeType != XmlNodeType.Element)
        {
            node = node.NextSibling;
            
            if(node == null)
            {
                return -1;
            }
        }

        if(node.Attributes == null)
        {
            return -1;
        }

        XmlNode versionAttribute = node.Attributes.GetNamedItem("version");

        if(versionAttribute == null)
        {
            return -1;
        }

        int version;

        if(int.TryParse(versionAttribute.Value, out version))
        {
            return version;
        }

        return -1;
    }
#endregion
    
#region string conversion
    /// <summary>
    /// Expects three semicolon-separated parts: "1; 0.5; 0" gives r 1, g 0.5, b 0 with alpha 1 from
    /// Color.white. Any other input logs an error and returns black.
    /// </summary>
    public static Color String2Color(string txtColor)
    {
        string[] rgbList = txtColor.Split(';');

        if(rgbList.Length == 3)
        {
            Color res = Color.white;

            if(float.TryParse(rgbList[0].Trim(), out res.r)
                && float.TryParse(rgbList[1].Trim(), out res.g)
                && float.TryParse(rgbList[2].Trim(), out res.b))
            {
                return res;
            }
        }

        Debug.LogError("Couldn't parse string to Color. String has wrong format");
        return Color.black;
    }
    
    public static string Color2String(Color color)
    {
        // Produces the text String2Color reads; alpha is not written, so reading it back gives
        // alpha 1.
        return color.r.ToString("0.00") + "; " + color.g.ToString("0.00") + "; " + color.b.ToString("0.00");
    }

    /// <summary>
    /// An empty string splits into one empty element, so float.Parse throws instead of returning an
    /// empty array.
    /// </summary>
    public static float[] ParseFloatArray(string floatArray)
    {
        string[] sList = floatArray.Split(';');

        float[] res = new float[sList.Length];

        for(int index = 0; index < sList.Length; ++index)
        {
            res[index] = float.Parse(sList[index].Trim());
        }

        return res;
    }

    /// <summary>
    /// Joins four-decimal values with "; ", a format ParseFloatArray accepts; an empty array gives
    /// an empty string.
    /// </summary>
    public static string FloatArrayToString(float[] floats)
    {
        string result = string.Empty;

        foreach(float val in floats)
        {
            if(result.Length > 0)
            {
                result += "; ";
            }

            result += val.ToString("0.0000");
        }

        return result;
    }
#endregion

#region probability
    /// <summary>
    /// Weights need not sum to 1: it draws from zero to their total and returns the first index
    /// whose cumulative interval holds the draw. Weights 1 and 3 give [0,1] and [1,4], so index 1
    /// wins about three times in four; a draw of exactly 1 goes to index 0.
    /// </summary>
    public static int GetRandomIndex(float[] probabilityDistribution)
    {
        if(probabilityDistribution.Length == 0)
        {
            throw new ArgumentException("probabilityDistribution cannot be zero length");
        }

        float maxRange = 0;

        foreach(float val in probabilityDistribution)
        {
            maxRange += val;
        }

        float value = UnityEngine.Random.Range(0f, maxRange);
        float currentMin = 0;
        float currentMax = 0;

        for(int index = 0; index < probabilityDistribution.Length; ++index)
        {
            currentMin = currentMax;
            currentMax += probabilityDistribution[index];

            if(value >= currentMin && value <= currentMax)
            {
                return index;
            }
        }
        
        // Should never reach this point
        throw new Exception("Impossibruu!!");
    }

#endregion

#region random
    /// <summary>
    /// Eight random bytes read as an unsigned 64-bit integer give a decimal string of up to 20
    /// digits.
    /// </summary>
    public static string GenerateRandomId()
    {
        var randomGenerator = new System.Random();
        var buffer = new byte[8];
        randomGenerator.NextBytes(buffer);
        var result = BitConverter.ToUInt64(buffer, 0);

        return result.ToString();
    }
#endregion
}
