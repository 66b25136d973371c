// Does the host's part for the extension: creates it as a host does, hands it the settings file
// and saves its state.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using REX.Common;

namespace Host
{
	internal class Program
	{
		private static int Main(string[] args)
		{
			// args[0] is the settings XML and args[1] the state file; with fewer than two
			// arguments the usage line is printed and the exit code is 1.
			if (args.Length < 2)
			{
				Console.WriteLine("usage: Host.exe <settings.xml> <state file>");
				return 1;
			}
			// First throws when the assembly named App holds no REXExtension subclass, and the
			// type it finds must have a public parameterless constructor for Activator.
			Type type = Assembly.Load("App").GetTypes().First(t => t.IsSubclassOf(typeof(REXExtension)));
			REXExtension extension = (REXExtension)Activator.CreateInstance(type);

			XmlDocument settings = new XmlDocument();
			settings.Load(args[0]);
			foreach (XmlNode node in settings.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				Console.WriteLine(node.Name + ": " + extension.Settings.OnParse(node));
			}

			BinaryFormatter formatter = new BinaryFormatter();
			// This stream is closed before the length is read and the file is reopened, so both of
			// those see every byte written.
			using (FileStream stream = File.Create(args[1]))
			{
				formatter.Serialize(stream, extension.Data);
			}
			Console.WriteLine("state: " + new FileInfo(args[1]).Length + " bytes written");
			using (FileStream stream = File.OpenRead(args[1]))
			{
				Console.WriteLine("state read back: " + formatter.Deserialize(stream).GetType().FullName);
			}
			return 0;
		}
	}
}
