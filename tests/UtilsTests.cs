/*
 * Utility tests check the string, color and float conversions, weighted random choice, id
 * generation and the multi-map's key behaviour.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UtilsTests : SceneTest
{
    [Fact]
    public void ConversionsFormatsAndParsing()
    {
        List<string> names = new List<string> { "a", "b" };
        Assert.Equal(new List<object> { "a", "b" }, Utils.ConvertList<object, string>(names));
        // Digits are grouped in threes from the right, with dots, and three or fewer digits stay
        // unchanged.
        Assert.Equal("1.234.567", Utils.FormatCurrency("1234567"));
        Assert.Equal("123.456", Utils.FormatCurrency("123456"));
        Assert.Equal("999", Utils.FormatCurrency("999"));
        Assert.Equal(3, Utils.GetXmlVersion("<?xml version=\"1.0\"?><data version=\"3\"/>"));
        // The version is read from the root element after skipping the declaration, comments and
        // DOCTYPE; a non-integer, a missing attribute or input that is not XML gives -1.
        Assert.Equal(4, Utils.GetXmlVersion("<?xml version=\"1.0\"?><!-- saved --><!DOCTYPE data><data version=\"4\"/>"));
        Assert.Equal(-1, Utils.GetXmlVersion("<data version=\"three\"/>"));
        Assert.Equal(-1, Utils.GetXmlVersion("<data/>"));
        Assert.Equal(-1, Utils.GetXmlVersion("not xml"));
        Assert.Equal(new Color(0.5f, 0.25f, 1f, 1f), Utils.String2Color(" 0.5; 0.25 ;1"));
        // Spaces around the values are trimmed and alpha is set to 1, while fewer than three
        // components give black.
        Assert.Equal(Color.black, Utils.String2Color("0.5; 0.25"));
        Assert.Equal("0.50; 0.25; 1.00", Utils.Color2String(new Color(0.5f, 0.25f, 1f, 1f)));
        Assert.Equal(new float[] { 1.5f, -2f }, Utils.ParseFloatArray("1.5; -2"));
        Assert.Throws<System.FormatException>(() => Utils.ParseFloatArray(""));
        // Colors are written with two decimals and float arrays with four, both joined by "; ".
        Assert.Equal("1.5000; -2.0000", Utils.FloatArrayToString(new float[] { 1.5f, -2f }));
    }

    [Fact]
    public void RandomIndexFollowsWeightsAndIdsDiffer()
    {
        // An index with zero weight is never picked, so a single nonzero weight decides the
        // result; an empty array throws.
        Assert.Equal(0, Utils.GetRandomIndex(new float[] { 1f, 0f }));
        Assert.Equal(2, Utils.GetRandomIndex(new float[] { 0f, 0f, 1f, 0f }));
        Assert.Throws<System.ArgumentException>(() => Utils.GetRandomIndex(new float[0]));
        string id = Utils.GenerateRandomId();
        ulong.Parse(id);
        Assert.NotEqual(id, Utils.GenerateRandomId());
    }

    [Fact]
    public void MultiMapKeepsDuplicatesAndAddsReadKeys()
    {
        MultiMap<string, int> map = new MultiMap<string, int>();
        map.Add("a", 1);
        map.Add("a", 1);
        map.Add("b", 2);

        Assert.Equal(new List<int> { 1, 1 }, map["a"]);
        // Reading a missing key returns an empty list and also adds that key, so "c" then appears
        // in Keys.
        Assert.Empty(map["c"]);
        Assert.Equal(new string[] { "a", "b", "c" }, map.Keys);
    }
}
