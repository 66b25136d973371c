/*
 * Serializable holder for an ExtensionDataModel. Neither GetObjectData nor the deserialization
 * constructor touches SerializationInfo, so the model set by SetExtensionData is never written or
 * read back.
 */
using System;
using System.Runtime.Serialization;

namespace App.Serialization
{
	[Serializable]
	internal class ExtensionStateData : REX.Common.REXExtensionDataSerializable
	{
		protected ExtensionStateData(SerializationInfo info, StreamingContext ctx)
		{
		}

		public ExtensionStateData()
		{
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		public void SetExtensionData(ExtensionDataModel data)
		{
			extensionData = data;
		}

		private ExtensionDataModel extensionData;
	}
}
