/*
 * Carries no fields: WriteTo writes nothing and CalculateSize is always 0, so the message body is
 * empty. The notice conveys its meaning through its opcode alone.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// Notice that the game gateway list changed. It has no fields.
	/// </summary>
	public sealed class MG_CL_NOTIFY_GAMEGATEWAY_CHANGE : IMessage
	{
		private static readonly MessageParser<MG_CL_NOTIFY_GAMEGATEWAY_CHANGE> _parser = new MessageParser<MG_CL_NOTIFY_GAMEGATEWAY_CHANGE>(() => new MG_CL_NOTIFY_GAMEGATEWAY_CHANGE());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_NOTIFY_GAMEGATEWAY_CHANGE> Parser
		{
			get
			{
				return MG_CL_NOTIFY_GAMEGATEWAY_CHANGE._parser;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// Reads tags until ReadTag returns 0 at the end of input and skips every field, so any
			// data sent with this notice is discarded without error.
			while ((num = input.ReadTag()) != 0u)
			{
				input.SkipLastField();
			}
		}
	}
	#endregion
}
