// Stand-in for the host framework REX.Common, which cannot be had here: only the members that
// src/ and the host example call. The progress window is a plain one that writes each change
// to the console.
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace REX.Common
{
	public class REXExtension
	{
		public REXSystem System { get; } = new REXSystem();

		/// <summary>
		/// What the host reads from the extension; set by the extension.
		/// </summary>
		public REXExtensionSettings Settings { get; protected set; }

		public REXExtensionDataSerializable Data { get; protected set; }

		/// <summary>
		/// The extension's main window; this host has none.
		/// </summary>
		public virtual Form GetForm()
		{
			return null;
		}
	}

	public class REXSystem
	{
		public REXSystemBase SystemBase { get; } = new REXSystemBase();
	}

	public class REXSystemBase
	{
		public REXTools Tools { get; } = new REXTools();
	}

	public class REXTools
	{
		public REXProgress Progress { get; } = new REXProgress();
	}

	public class REXProgress
	{
		private int steps;

		private string header;

		private string text;

		public int Position { get; private set; }

		public bool Visible { get; private set; }

		public int Steps
		{
			get { return this.steps; }
			set { this.steps = value; this.Position = 0; Console.WriteLine("progress: steps " + value); }
		}

		public string Header
		{
			get { return this.header; }
			set { this.header = value; Console.WriteLine("progress: header " + value); }
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; Console.WriteLine("progress: text " + value); }
		}

		public void Show(IWin32Window owner)
		{
			this.Visible = true;
			Console.WriteLine("progress: shown");
		}

		public void Step()
		{
			this.Position++;
			Console.WriteLine("progress: step " + this.Position + " of " + this.steps);
		}

		public void Hide()
		{
			this.Visible = false;
			Console.WriteLine("progress: hidden");
		}
	}

	public class REXExtensionObject
	{
		public REXExtensionObject(REXExtension ext)
		{
			this.ThisExtension = ext;
		}

		public REXExtension ThisExtension { get; }
	}

	public class REXExtensionSettings : REXExtensionObject
	{
		public REXExtensionSettings(REXExtension ext) : base(ext)
		{
		}

		/// <summary>
		/// Returns whether the node was taken; the base knows no settings.
		/// </summary>
		public virtual bool OnParse(XmlNode node)
		{
			return false;
		}
	}

	[Serializable]
	public class REXExtensionDataSerializable : ISerializable
	{
		public REXExtensionDataSerializable()
		{
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
	}
}
