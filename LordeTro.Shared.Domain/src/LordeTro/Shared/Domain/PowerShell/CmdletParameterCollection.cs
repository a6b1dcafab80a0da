using System.Collections;
using System.Collections.Generic;
using App;

namespace LordeTro.Shared.Domain.PowerShell
{
    /// <summary>
    /// The parameters of a cmdlet command by name; reading a parameter that is not there adds it.
    /// </summary>
    public sealed class CmdletParameterCollection : IEnumerable<KeyValuePair<string, CmdletParameter>>
    {
        /// <summary>
        /// The name of the parameter that holds the object server version, as the executor reads it.
        /// </summary>
        internal static readonly string VersionParameterName = StringTable.ReadString(4375);

        private readonly CmdletCommand command;

        internal CmdletParameterCollection(CmdletCommand command)
        {
            this.command = command;
        }

        public CmdletParameter this[string name]
        {
            get
            {
                CmdletParameter parameter;
                if (!command.CmdletParameters.TryGetValue(name, out parameter))
                {
                    parameter = new CmdletParameter(name, null, command.CmdletName, false, false,
                        command.CmdletMinSupportedVersion, command.CmdletMaxSupportedVersion);
                    command.CmdletParameters.Add(name, parameter);
                }

                return parameter;
            }
        }

        public IEnumerator<KeyValuePair<string, CmdletParameter>> GetEnumerator()
        {
            return command.CmdletParameters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
