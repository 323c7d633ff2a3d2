/*
 * Writes a Dictionary with XmlSerializer to a MemoryStream and reads it back, checking the name,
 * theme and chapter and the word pairs in their order; fullFilePath and fileName are not checked,
 * since ReadDictionary sets them from the path after reading.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DictionaryGame;
using Xunit;

public class DictionaryFileTests
{
    [Fact]
    public void VclFile_WrittenAndReadBack_KeepsMetadataAndWordPairs()
    {
        Dictionary dict = new Dictionary { dictName = "Животные", dictTheme = "Природа", dictChapter = "1" };
        dict.dictNodeList.Add(new DictNode { First = "cat", Second = "кошка" });
        dict.dictNodeList.Add(new DictNode { First = "dog", Second = "собака" });
        XmlSerializer serializer = new XmlSerializer(typeof(Dictionary));
        MemoryStream file = new MemoryStream();

        serializer.Serialize(file, dict);
        // Serialize leaves the stream at its end, so without rewinding, Deserialize would find no
        // XML to read.
        file.Position = 0;
        Dictionary read = (Dictionary)serializer.Deserialize(file);

        Assert.Equal(new[] { dict.dictName, dict.dictTheme, dict.dictChapter }, new[] { read.dictName, read.dictTheme, read.dictChapter });
        // Each pair is joined as "First=Second", so a swapped word, a lost pair or a change of
        // order fails the test.
        Assert.Equal(new[] { "cat=кошка", "dog=собака" }, read.dictNodeList.Select(n => n.First + "=" + n.Second));
    }
}
