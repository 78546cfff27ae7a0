using torneTec.EIF.Importer.Base;
using torneTec.EIF.Location;
using torneTec.EIF.Container;
using TorneTec.Hbc.Data;
using System.Xml;
using System.IO;

namespace torneTec.EIF.Importer.Opcode.Information
{
	/// <summary>
	/// Import of opcode information data
	/// </summary>
	public class Importer : torneTec.EIF.Importer.Base.Importer
	{
		/// <summary>
		/// Constructor for iniatializes the Importer class 
		/// </summary>
		/// <param name="baseObject"></param>
		public Importer(object baseObject) : base(baseObject)
		{
		}

		private static XMLImporter.XMLImportSchema[] torneTec_EIF_IncludeType = new XMLImporter.XMLImportSchema[] {
			new XMLImporter.XMLImportSchema("Location", XMLImporter.XMLNodeImportType.XMLNodePath),
			new XMLImporter.XMLImportSchema("Priority", XMLImporter.XMLNodeImportType.XMLNodePath, "")
		};

		/// <summary>
		/// Importer for OpcodeDataInformations. Parses the file and passes each entry to the generator
		/// </summary>
		/// <param name="handle">All available data</param>
		/// <param name="location">Information about the location of the current file to import</param>
		/// <param name="flags">Defined flags in the importer/implementation configuration file</param>
		public override void ImportLocation(Container.Container handle, Location.Location location, Container.Container flags)
		{
			//Generators
			IGenerator<IObjectBase> generator;

			// The using block disposes the stream on every exit, including the early return and
			// any XmlException thrown by Load on malformed input.
			using (StreamReader sr = location.OpenStream(FileMode.Open))
			{
				XmlDocument xmlDoc = new XmlDocument();

				//Load xml file
				xmlDoc.Load(sr);
				// The access object only serves as the fallback source for the generator when the
				// container does not hold one.
				Access access = handle.Get<Access>();

				//Targets
				generator = handle.Get<IGenerator<IObjectBase>>("torneTec_EIF_Datahandler_Opcode_Info")
					?? ((IAccessorAccess)access.DataAspect).GetGenerator<IObjectBase>("torneTec_EIF_Datahandler_Opcode_Info", new object[0]);
				//Exit not all generators available
				if (generator == null)
				{
					// If the generator is in neither the container nor the data aspect, the file
					// is parsed but nothing is generated.
					return;
				}


				//Select Datafile nodes
				foreach (XmlElement e in xmlDoc.SelectNodes("//torneTec/EIF/OpcodeInformation"))
				{
					// Each matching element gets its own call with the same handle and flags.
					generator.Generate(handle, e, flags);
				}
			}
		}
	}
}
