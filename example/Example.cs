/*
 * Runs the opcode information importer on the file given as the first argument; the handle's
 * generator entry prints each element it receives as XML.
 */
#:project ../src/Datahandler_Opcode_Information.csproj
using System.Xml;
using torneTec.EIF.Container;
using torneTec.EIF.Location;
using TorneTec.Hbc.Data;

Container handle = new() { ["torneTec_EIF_Datahandler_Opcode_Info"] = new Printer() };
new torneTec.EIF.Importer.Opcode.Information.Importer(null).ImportLocation(handle, new Location(args[0]), new Container());

class Printer : IGenerator<IObjectBase>
{
	public void Generate(Container handle, XmlElement element, Container flags) => Console.WriteLine(element.OuterXml);
}
