using System;
using System.Text;
using App;


namespace LordeTro.Shared.Domain.Models
{
	public sealed class MarshalBuffer
	{
		private readonly byte[] buffer;

		public MarshalBuffer(uint size)
		{
			this.buffer = new byte[size];
		}

		public MarshalBuffer(byte[] buffer)
		{
			this.buffer = buffer;
		}

		public int ReadInt(uint offset)
		{
			return BitConverter.ToInt32(this.buffer, (int)offset);
		}

		public long ReadChar(uint offset)
		{
			return BitConverter.ToChar(this.buffer, (int)offset);
		}

		public string ReadString(uint offset)
		{
			StringBuilder text = new StringBuilder();
			var position = (uint)ConstantPool.ReadInt32(17840);
			while (this.ReadChar(offset + position) != ConstantPool.ReadInt32(17848))
			{
				text.Append((char)this.ReadChar(offset + position));
				position += (uint)ConstantPool.ReadInt32(17844);
			}

			return text.ToString();
		}
	}
}
