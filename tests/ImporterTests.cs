/*
 * Writes a small opcode XML file, runs the importer on it and checks which Name attributes reach a
 * generator, found either directly in the handle or through an Access whose DataAspect resolves
 * it.
 */
#:package xunit.v3@4.0.3
#:project ../src/Datahandler_Opcode_Information.csproj
using System.Xml;
using torneTec.EIF.Container;
using torneTec.EIF.Location;
using TorneTec.Hbc.Data;
using Xunit;

public class OpcodeInformationImporterTests
{
	const string Name = "torneTec_EIF_Datahandler_Opcode_Info";

	class Collector : IGenerator<IObjectBase>
	{
		public List<string> Names = [];
		public void Generate(Container handle, XmlElement element, Container flags) => Names.Add(element.GetAttribute("Name"));
	}

	class Accessor : IAccessorAccess
	{
		public object? Generator;
		/// <summary>
		/// Gives the generator only for the opcode information name, and null when it is unset or
		/// of another type.
		/// </summary>
		public IGenerator<T>? GetGenerator<T>(string name, object[] args) => name == Name ? Generator as IGenerator<T> : null;
	}

	static void Import(Container handle)
	{
		// Of these three elements, only the two OpcodeInformation entries should reach the
		// generator.
		File.WriteAllText("opcodes.xml", "<torneTec><EIF><OpcodeInformation Name='a'/><Version/><OpcodeInformation Name='b'/></EIF></torneTec>");
		new torneTec.EIF.Importer.Opcode.Information.Importer(null).ImportLocation(handle, new Location("opcodes.xml"), new Container());
	}

	[Fact]
	public void HandsEachEntryToTheHandlesGenerator()
	{
		Collector generator = new();
		Import(new Container { [Name] = generator });
		Assert.Equal(["a", "b"], generator.Names);
	}

	[Fact]
	public void TakesTheGeneratorFromTheDataAccessOrStops()
	{
		Accessor accessor = new();
		Container handle = new() { ["access"] = new Access { DataAspect = accessor } };
		// With Generator unset the accessor gives null, and this import must just return without
		// throwing.
		Import(handle);
		Collector generator = new();
		accessor.Generator = generator;
		Import(handle);
		Assert.Equal(["a", "b"], generator.Names);
	}
}
