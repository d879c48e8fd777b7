using System.Xml.Serialization;
using RALNEZO.FEW.FileProcessingService.Model.Loose;

namespace RALNEZO.FEW.FileProcessingService.Example;

/// <summary>
/// Reads a return file into the loose model.
/// </summary>
public static class ReturnReader
{
    public static Message Read(string path)
    {
        using FileStream stream = File.OpenRead(path);
        return (Message)new XmlSerializer(typeof(Message)).Deserialize(stream);
    }
}
