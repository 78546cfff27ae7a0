// Stand-in for the EIF host and its TorneTec.Hbc.Data data layer.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using torneTec.EIF.Container;

namespace torneTec.EIF.Container
{
	public class Container : Dictionary<string, object>
	{
		public T Get<T>() => Values.OfType<T>().FirstOrDefault();
		public T Get<T>(string name) => this.GetValueOrDefault(name) is T held ? held : default;
	}
}

namespace torneTec.EIF.Location
{
	public class Location(string path)
	{
		public StreamReader OpenStream(FileMode mode) => new(new FileStream(path, mode));
	}
}

namespace torneTec.EIF.Importer.Base
{
	public abstract class Importer
	{
		protected Importer(object baseObject) { }
		public abstract void ImportLocation(Container.Container handle, Location.Location location, Container.Container flags);
	}

	public class XMLImporter
	{
		public enum XMLNodeImportType { XMLNodePath }
		public record XMLImportSchema(string Name, XMLNodeImportType Type, string Default = null);
	}
}

namespace TorneTec.Hbc.Data
{
	public interface IObjectBase { }
	public interface IGenerator<T>
	{
		void Generate(Container handle, XmlElement element, Container flags);
	}
	public interface IAccessorAccess
	{
		IGenerator<T> GetGenerator<T>(string name, object[] args);
	}
	public class Access
	{
		public object DataAspect { get; set; }
	}
}
