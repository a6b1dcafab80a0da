using System;

namespace App
{
	[Flags]
	internal enum PowerShellConnectionState : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Append = 4,
		All = 7,
		Reserved = 8,
		OnPremiseExchange = 16,
		RemoteExchange = 32,
		OnlineExchange = 64,
		Msonline = 128,
		Exchange = OnPremiseExchange | RemoteExchange | OnlineExchange,
	}
}
