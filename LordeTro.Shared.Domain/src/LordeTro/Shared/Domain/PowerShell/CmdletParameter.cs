/*
 * Holds one PowerShell command parameter as a data-contract object: its name, its value, the
 * command it belongs to, whether it is required, whether it can apply to all, an Exchange version
 * range and an ignore-for-common flag. Callers either fill every property through the full
 * constructor or start from the empty constructor and set properties one by one. ToString gives
 * only the parameter name.
 */
using System.Runtime.Serialization;

namespace LordeTro.Shared.Domain.PowerShell
{
	/// <summary>
	/// The value property is typed object, so these known types let the data-contract serializer
	/// write and read string arrays, ExchangeVersions values and ArrayLists stored in it.
	/// </summary>
	[DataContract]
	[KnownType(typeof(string[]))]
    [KnownType(typeof(ExchangeVersions))]
    [KnownType(typeof(System.Collections.ArrayList))]
	public sealed class CmdletParameter
	{
		private string parameterName;

		/// <summary>
		/// Typed object so it can hold a single value or a collection such as a string array or
		/// ArrayList.
		/// </summary>
		private object parameterValue;

		private string commandName;

		private bool isRequired;

		private bool canApplyToAll;

		private ExchangeVersions minSupportedVersion;

		private ExchangeVersions maxSupportedVersion;

		private bool ignoreForCommon;

		/// <summary>
		/// Leaves every field at its default: null strings and value, false flags and the default
		/// ExchangeVersions value.
		/// </summary>
		public CmdletParameter()
		{
		}

        /// <summary>
        /// ignoreForCommon defaults to false, so callers can leave it out.
        /// </summary>
        public CmdletParameter(string cmdletParameterName, object cmdletParameterValue, string cmdletCommandName,
			bool cmdletParameterIsRequired, bool cmdletParameterCanApplyToAll, ExchangeVersions cmdletParameterMinSupportedVersion,
			ExchangeVersions cmdletParameterMaxSupportedVersion, bool ignoreForCommon=false)
		{
			this.CmdletParameterName = cmdletParameterName;
			this.CmdletParameterIsRequired = cmdletParameterIsRequired;
			this.CmdletParameterValue = cmdletParameterValue;
			this.CmdletCommandName = cmdletCommandName;
			this.CmdletParameterCanApplyToAll = cmdletParameterCanApplyToAll;
			this.CmdletParameterMinSupportedVersion = cmdletParameterMinSupportedVersion;
			this.CmdletParameterMaxSupportedVersion = cmdletParameterMaxSupportedVersion;
			this.CmdletParameterIgnoreForCommon = ignoreForCommon;
		}

		[DataMember]
		public bool CmdletParameterIgnoreForCommon
		{
			get
			{
				return this.ignoreForCommon;
			}
			set
			{
				this.ignoreForCommon = value;
			}
		}

		[DataMember]
		public string CmdletParameterName
		{
			get
			{
				return this.parameterName;
			}
			set
			{
				this.parameterName = value;
			}
		}

		[DataMember]
		public object CmdletParameterValue
		{
			get
			{
				return this.parameterValue;
			}
			set
			{
				this.parameterValue = value;
			}
		}

		[DataMember]
		public string CmdletCommandName
		{
			get
			{
				return this.commandName;
			}
			set
			{
				this.commandName = value;
			}
		}

		[DataMember]
		public bool CmdletParameterIsRequired
		{
			get
			{
				return this.isRequired;
			}
			set
			{
				this.isRequired = value;
			}
		}

		[DataMember]
		public bool CmdletParameterCanApplyToAll
		{
			get
			{
				return this.canApplyToAll;
			}
			set
			{
				this.canApplyToAll = value;
			}
		}

		[DataMember]
		public ExchangeVersions CmdletParameterMinSupportedVersion
		{
			get
			{
				return this.minSupportedVersion;
			}
			set
			{
				this.minSupportedVersion = value;
			}
		}

		[DataMember]
		public ExchangeVersions CmdletParameterMaxSupportedVersion
		{
			get
			{
				return this.maxSupportedVersion;
			}
			set
			{
				this.maxSupportedVersion = value;
			}
		}

		/// <summary>
		/// Returns null when no parameter name has been set.
		/// </summary>
		public override string ToString()
		{
			return this.parameterName;
		}
	}
}
